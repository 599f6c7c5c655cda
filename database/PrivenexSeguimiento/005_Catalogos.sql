-- Part 005 (TalsaNia.Dao): catalogs: countries, provinces, ID document types, IVA conditions, carriers, operatives, sellers, customs brokers, sub-regimes
-- Tables and the procedures 005 calls (generated CRUD shape: XInsert, XUpdate, XDelete,
-- XLoadByPrimaryKey, XLoadAll, XLoadDynamically where a NULL parameter means no filter).

CREATE TABLE Paises (
    Generadorid int IDENTITY(1,1) PRIMARY KEY,
    Creadopor decimal(18,0),
    Creadoel datetime,
    Modificadopor decimal(18,0),
    Modificadoel datetime,
    Pais nvarchar(100)
)
GO

CREATE PROCEDURE proc_PaisesInsert
    @Generadorid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @Pais nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Paises (Creadopor, Creadoel, Modificadopor, Modificadoel, Pais)
    VALUES (@Creadopor, @Creadoel, @Modificadopor, @Modificadoel, @Pais)
    RETURN 0
END
GO

CREATE PROCEDURE proc_PaisesUpdate
    @Generadorid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @Pais nvarchar(100) = NULL
AS
BEGIN
    UPDATE Paises SET
        Creadopor = @Creadopor,
        Creadoel = @Creadoel,
        Modificadopor = @Modificadopor,
        Modificadoel = @Modificadoel,
        Pais = @Pais
    WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE proc_PaisesDelete
    @Generadorid decimal(18,0) = NULL
AS
BEGIN
    DELETE FROM Paises WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE proc_PaisesLoadByPrimaryKey
    @Generadorid decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Pais
    FROM Paises
    WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE proc_PaisesLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Pais
    FROM Paises
END
GO

CREATE PROCEDURE proc_PaisesLoadDynamically
    @Generadorid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @Pais nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Pais
    FROM Paises
    WHERE (@Generadorid IS NULL OR Generadorid = @Generadorid)
      AND (@Creadopor IS NULL OR Creadopor = @Creadopor)
      AND (@Creadoel IS NULL OR Creadoel = @Creadoel)
      AND (@Modificadopor IS NULL OR Modificadopor = @Modificadopor)
      AND (@Modificadoel IS NULL OR Modificadoel = @Modificadoel)
      AND (@Pais IS NULL OR Pais = @Pais)
END
GO

CREATE TABLE Provincias (
    Generadorid int IDENTITY(1,1) PRIMARY KEY,
    Creadopor decimal(18,0),
    Creadoel datetime,
    Modificadopor decimal(18,0),
    Modificadoel datetime,
    Provincia nvarchar(100)
)
GO

CREATE PROCEDURE proc_ProvinciasInsert
    @Generadorid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @Provincia nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia)
    VALUES (@Creadopor, @Creadoel, @Modificadopor, @Modificadoel, @Provincia)
    RETURN 0
END
GO

CREATE PROCEDURE proc_ProvinciasUpdate
    @Generadorid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @Provincia nvarchar(100) = NULL
AS
BEGIN
    UPDATE Provincias SET
        Creadopor = @Creadopor,
        Creadoel = @Creadoel,
        Modificadopor = @Modificadopor,
        Modificadoel = @Modificadoel,
        Provincia = @Provincia
    WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE proc_ProvinciasDelete
    @Generadorid decimal(18,0) = NULL
AS
BEGIN
    DELETE FROM Provincias WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE proc_ProvinciasLoadByPrimaryKey
    @Generadorid decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia
    FROM Provincias
    WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE proc_ProvinciasLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia
    FROM Provincias
END
GO

CREATE PROCEDURE proc_ProvinciasLoadDynamically
    @Generadorid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @Provincia nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia
    FROM Provincias
    WHERE (@Generadorid IS NULL OR Generadorid = @Generadorid)
      AND (@Creadopor IS NULL OR Creadopor = @Creadopor)
      AND (@Creadoel IS NULL OR Creadoel = @Creadoel)
      AND (@Modificadopor IS NULL OR Modificadopor = @Modificadopor)
      AND (@Modificadoel IS NULL OR Modificadoel = @Modificadoel)
      AND (@Provincia IS NULL OR Provincia = @Provincia)
END
GO

CREATE TABLE TiposDocumentosdeIdentidad (
    Generadorid int IDENTITY(1,1) PRIMARY KEY,
    Creadopor nvarchar(50),
    Creadoel datetime,
    Modificadopor nvarchar(50),
    Modificadoel datetime,
    Documentoid decimal(18,0),
    DocumentoNombre nvarchar(100),
    CodigoAfip decimal(18,0),
    CodigoFE int
)
GO

CREATE PROCEDURE proc_TiposDocumentosdeIdentidadInsert
    @Generadorid decimal(18,0) = NULL,
    @Creadopor nvarchar(50) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor nvarchar(50) = NULL,
    @Modificadoel datetime = NULL,
    @Documentoid decimal(18,0) = NULL,
    @DocumentoNombre nvarchar(100) = NULL,
    @CodigoAfip decimal(18,0) = NULL,
    @CodigoFE int = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO TiposDocumentosdeIdentidad (Creadopor, Creadoel, Modificadopor, Modificadoel, Documentoid, DocumentoNombre, CodigoAfip, CodigoFE)
    VALUES (@Creadopor, @Creadoel, @Modificadopor, @Modificadoel, @Documentoid, @DocumentoNombre, @CodigoAfip, @CodigoFE)
    RETURN 0
END
GO

CREATE PROCEDURE proc_TiposDocumentosdeIdentidadUpdate
    @Generadorid decimal(18,0) = NULL,
    @Creadopor nvarchar(50) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor nvarchar(50) = NULL,
    @Modificadoel datetime = NULL,
    @Documentoid decimal(18,0) = NULL,
    @DocumentoNombre nvarchar(100) = NULL,
    @CodigoAfip decimal(18,0) = NULL,
    @CodigoFE int = NULL
AS
BEGIN
    UPDATE TiposDocumentosdeIdentidad SET
        Creadopor = @Creadopor,
        Creadoel = @Creadoel,
        Modificadopor = @Modificadopor,
        Modificadoel = @Modificadoel,
        Documentoid = @Documentoid,
        DocumentoNombre = @DocumentoNombre,
        CodigoAfip = @CodigoAfip,
        CodigoFE = @CodigoFE
    WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE proc_TiposDocumentosdeIdentidadDelete
    @Generadorid decimal(18,0) = NULL
AS
BEGIN
    DELETE FROM TiposDocumentosdeIdentidad WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE proc_TiposDocumentosdeIdentidadLoadByPrimaryKey
    @Generadorid decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Documentoid, DocumentoNombre, CodigoAfip, CodigoFE
    FROM TiposDocumentosdeIdentidad
    WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE proc_TiposDocumentosdeIdentidadLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Documentoid, DocumentoNombre, CodigoAfip, CodigoFE
    FROM TiposDocumentosdeIdentidad
END
GO

CREATE PROCEDURE proc_TiposDocumentosdeIdentidadLoadDynamically
    @Generadorid decimal(18,0) = NULL,
    @Creadopor nvarchar(50) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor nvarchar(50) = NULL,
    @Modificadoel datetime = NULL,
    @Documentoid decimal(18,0) = NULL,
    @DocumentoNombre nvarchar(100) = NULL,
    @CodigoAfip decimal(18,0) = NULL,
    @CodigoFE int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Documentoid, DocumentoNombre, CodigoAfip, CodigoFE
    FROM TiposDocumentosdeIdentidad
    WHERE (@Generadorid IS NULL OR Generadorid = @Generadorid)
      AND (@Creadopor IS NULL OR Creadopor = @Creadopor)
      AND (@Creadoel IS NULL OR Creadoel = @Creadoel)
      AND (@Modificadopor IS NULL OR Modificadopor = @Modificadopor)
      AND (@Modificadoel IS NULL OR Modificadoel = @Modificadoel)
      AND (@Documentoid IS NULL OR Documentoid = @Documentoid)
      AND (@DocumentoNombre IS NULL OR DocumentoNombre = @DocumentoNombre)
      AND (@CodigoAfip IS NULL OR CodigoAfip = @CodigoAfip)
      AND (@CodigoFE IS NULL OR CodigoFE = @CodigoFE)
END
GO

CREATE TABLE IVACondiciones (
    Generadorid int IDENTITY(1,1) PRIMARY KEY,
    Creadopor decimal(18,0),
    Creadoel datetime,
    Modificadopor decimal(18,0),
    Modificadoel datetime,
    CodigoId decimal(18,0),
    Condicion nvarchar(100),
    Comprobante_Prov nvarchar(100),
    Comprobante_Cli nvarchar(100),
    CodigoAfip decimal(18,0),
    Condicion_Print nvarchar(100)
)
GO

CREATE PROCEDURE proc_IVACondicionesInsert
    @Generadorid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @CodigoId decimal(18,0) = NULL,
    @Condicion nvarchar(100) = NULL,
    @Comprobante_Prov nvarchar(100) = NULL,
    @Comprobante_Cli nvarchar(100) = NULL,
    @CodigoAfip decimal(18,0) = NULL,
    @Condicion_Print nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO IVACondiciones (Creadopor, Creadoel, Modificadopor, Modificadoel, CodigoId, Condicion, Comprobante_Prov, Comprobante_Cli, CodigoAfip, Condicion_Print)
    VALUES (@Creadopor, @Creadoel, @Modificadopor, @Modificadoel, @CodigoId, @Condicion, @Comprobante_Prov, @Comprobante_Cli, @CodigoAfip, @Condicion_Print)
    RETURN 0
END
GO

CREATE PROCEDURE proc_IVACondicionesUpdate
    @Generadorid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @CodigoId decimal(18,0) = NULL,
    @Condicion nvarchar(100) = NULL,
    @Comprobante_Prov nvarchar(100) = NULL,
    @Comprobante_Cli nvarchar(100) = NULL,
    @CodigoAfip decimal(18,0) = NULL,
    @Condicion_Print nvarchar(100) = NULL
AS
BEGIN
    UPDATE IVACondiciones SET
        Creadopor = @Creadopor,
        Creadoel = @Creadoel,
        Modificadopor = @Modificadopor,
        Modificadoel = @Modificadoel,
        CodigoId = @CodigoId,
        Condicion = @Condicion,
        Comprobante_Prov = @Comprobante_Prov,
        Comprobante_Cli = @Comprobante_Cli,
        CodigoAfip = @CodigoAfip,
        Condicion_Print = @Condicion_Print
    WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE proc_IVACondicionesDelete
    @Generadorid decimal(18,0) = NULL
AS
BEGIN
    DELETE FROM IVACondiciones WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE proc_IVACondicionesLoadByPrimaryKey
    @Generadorid decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, CodigoId, Condicion, Comprobante_Prov, Comprobante_Cli, CodigoAfip, Condicion_Print
    FROM IVACondiciones
    WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE proc_IVACondicionesLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, CodigoId, Condicion, Comprobante_Prov, Comprobante_Cli, CodigoAfip, Condicion_Print
    FROM IVACondiciones
END
GO

CREATE PROCEDURE proc_IVACondicionesLoadDynamically
    @Generadorid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @CodigoId decimal(18,0) = NULL,
    @Condicion nvarchar(100) = NULL,
    @Comprobante_Prov nvarchar(100) = NULL,
    @Comprobante_Cli nvarchar(100) = NULL,
    @CodigoAfip decimal(18,0) = NULL,
    @Condicion_Print nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, CodigoId, Condicion, Comprobante_Prov, Comprobante_Cli, CodigoAfip, Condicion_Print
    FROM IVACondiciones
    WHERE (@Generadorid IS NULL OR Generadorid = @Generadorid)
      AND (@Creadopor IS NULL OR Creadopor = @Creadopor)
      AND (@Creadoel IS NULL OR Creadoel = @Creadoel)
      AND (@Modificadopor IS NULL OR Modificadopor = @Modificadopor)
      AND (@Modificadoel IS NULL OR Modificadoel = @Modificadoel)
      AND (@CodigoId IS NULL OR CodigoId = @CodigoId)
      AND (@Condicion IS NULL OR Condicion = @Condicion)
      AND (@Comprobante_Prov IS NULL OR Comprobante_Prov = @Comprobante_Prov)
      AND (@Comprobante_Cli IS NULL OR Comprobante_Cli = @Comprobante_Cli)
      AND (@CodigoAfip IS NULL OR CodigoAfip = @CodigoAfip)
      AND (@Condicion_Print IS NULL OR Condicion_Print = @Condicion_Print)
END
GO

CREATE TABLE Transporte (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Cuit nvarchar(20),
    Nombre nvarchar(200)
)
GO

CREATE PROCEDURE proc_TransporteInsert
    @Cuit nvarchar(20) = NULL,
    @Nombre nvarchar(200) = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Transporte (Cuit, Nombre)
    VALUES (@Cuit, @Nombre)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_TransporteUpdate
    @Id int = NULL,
    @Cuit nvarchar(20) = NULL,
    @Nombre nvarchar(200) = NULL
AS
BEGIN
    UPDATE Transporte SET
        Cuit = @Cuit,
        Nombre = @Nombre
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_TransporteDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM Transporte WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_TransporteLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Cuit, Nombre
    FROM Transporte
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_TransporteLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Cuit, Nombre
    FROM Transporte
END
GO

CREATE PROCEDURE proc_TransporteLoadDynamically
    @Id int = NULL,
    @Cuit nvarchar(20) = NULL,
    @Nombre nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Cuit, Nombre
    FROM Transporte
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Cuit IS NULL OR Cuit = @Cuit)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
END
GO

CREATE TABLE Operativos (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Nombre nvarchar(200)
)
GO

CREATE PROCEDURE proc_OperativosInsert
    @Nombre nvarchar(200) = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Operativos (Nombre)
    VALUES (@Nombre)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_OperativosUpdate
    @Id int = NULL,
    @Nombre nvarchar(200) = NULL
AS
BEGIN
    UPDATE Operativos SET
        Nombre = @Nombre
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_OperativosDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM Operativos WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_OperativosLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre
    FROM Operativos
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_OperativosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre
    FROM Operativos
END
GO

CREATE PROCEDURE proc_OperativosLoadDynamically
    @Id int = NULL,
    @Nombre nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre
    FROM Operativos
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
END
GO

CREATE TABLE Vendedor (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Codigo nvarchar(100),
    Nombre nvarchar(200),
    Domicilio nvarchar(100),
    Nivel nvarchar(100),
    IdentificadorTributario nvarchar(100),
    NombreCorto nvarchar(100)
)
GO

CREATE PROCEDURE proc_VendedorInsert
    @Codigo nvarchar(100) = NULL,
    @Nombre nvarchar(200) = NULL,
    @Domicilio nvarchar(100) = NULL,
    @Nivel nvarchar(100) = NULL,
    @IdentificadorTributario nvarchar(100) = NULL,
    @NombreCorto nvarchar(100) = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Vendedor (Codigo, Nombre, Domicilio, Nivel, IdentificadorTributario, NombreCorto)
    VALUES (@Codigo, @Nombre, @Domicilio, @Nivel, @IdentificadorTributario, @NombreCorto)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_VendedorUpdate
    @Id int = NULL,
    @Codigo nvarchar(100) = NULL,
    @Nombre nvarchar(200) = NULL,
    @Domicilio nvarchar(100) = NULL,
    @Nivel nvarchar(100) = NULL,
    @IdentificadorTributario nvarchar(100) = NULL,
    @NombreCorto nvarchar(100) = NULL
AS
BEGIN
    UPDATE Vendedor SET
        Codigo = @Codigo,
        Nombre = @Nombre,
        Domicilio = @Domicilio,
        Nivel = @Nivel,
        IdentificadorTributario = @IdentificadorTributario,
        NombreCorto = @NombreCorto
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_VendedorDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM Vendedor WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_VendedorLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Codigo, Nombre, Domicilio, Nivel, IdentificadorTributario, NombreCorto
    FROM Vendedor
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_VendedorLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Codigo, Nombre, Domicilio, Nivel, IdentificadorTributario, NombreCorto
    FROM Vendedor
END
GO

CREATE PROCEDURE proc_VendedorLoadDynamically
    @Id int = NULL,
    @Codigo nvarchar(100) = NULL,
    @Nombre nvarchar(200) = NULL,
    @Domicilio nvarchar(100) = NULL,
    @Nivel nvarchar(100) = NULL,
    @IdentificadorTributario nvarchar(100) = NULL,
    @NombreCorto nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Codigo, Nombre, Domicilio, Nivel, IdentificadorTributario, NombreCorto
    FROM Vendedor
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Codigo IS NULL OR Codigo = @Codigo)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
      AND (@Domicilio IS NULL OR Domicilio = @Domicilio)
      AND (@Nivel IS NULL OR Nivel = @Nivel)
      AND (@IdentificadorTributario IS NULL OR IdentificadorTributario = @IdentificadorTributario)
      AND (@NombreCorto IS NULL OR NombreCorto = @NombreCorto)
END
GO

CREATE TABLE Despadu (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Cuit nvarchar(20),
    Nombre nvarchar(200)
)
GO

CREATE PROCEDURE proc_DespaduInsert
    @Cuit nvarchar(20) = NULL,
    @Nombre nvarchar(200) = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Despadu (Cuit, Nombre)
    VALUES (@Cuit, @Nombre)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_DespaduUpdate
    @Id int = NULL,
    @Cuit nvarchar(20) = NULL,
    @Nombre nvarchar(200) = NULL
AS
BEGIN
    UPDATE Despadu SET
        Cuit = @Cuit,
        Nombre = @Nombre
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_DespaduDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM Despadu WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_DespaduLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Cuit, Nombre
    FROM Despadu
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_DespaduLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Cuit, Nombre
    FROM Despadu
END
GO

CREATE PROCEDURE proc_DespaduLoadDynamically
    @Id int = NULL,
    @Cuit nvarchar(20) = NULL,
    @Nombre nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Cuit, Nombre
    FROM Despadu
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Cuit IS NULL OR Cuit = @Cuit)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
END
GO

CREATE TABLE subregimen (
    id nvarchar(10) PRIMARY KEY,
    descripcion nvarchar(100),
    tipo nvarchar(100),
    cstaregara nvarchar(100),
    extipo nvarchar(100)
)
GO

CREATE PROCEDURE proc_subregimenInsert
    @id nvarchar(10) = NULL,
    @descripcion nvarchar(100) = NULL,
    @tipo nvarchar(100) = NULL,
    @cstaregara nvarchar(100) = NULL,
    @extipo nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO subregimen (id, descripcion, tipo, cstaregara, extipo)
    VALUES (@id, @descripcion, @tipo, @cstaregara, @extipo)
    RETURN 0
END
GO

CREATE PROCEDURE proc_subregimenUpdate
    @id nvarchar(10) = NULL,
    @descripcion nvarchar(100) = NULL,
    @tipo nvarchar(100) = NULL,
    @cstaregara nvarchar(100) = NULL,
    @extipo nvarchar(100) = NULL
AS
BEGIN
    UPDATE subregimen SET
        descripcion = @descripcion,
        tipo = @tipo,
        cstaregara = @cstaregara,
        extipo = @extipo
    WHERE id = @id
END
GO

CREATE PROCEDURE proc_subregimenDelete
    @id nvarchar(10) = NULL
AS
BEGIN
    DELETE FROM subregimen WHERE id = @id
END
GO

CREATE PROCEDURE proc_subregimenLoadByPrimaryKey
    @id nvarchar(10) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT id, descripcion, tipo, cstaregara, extipo
    FROM subregimen
    WHERE id = @id
END
GO

CREATE PROCEDURE proc_subregimenLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT id, descripcion, tipo, cstaregara, extipo
    FROM subregimen
END
GO

CREATE PROCEDURE proc_subregimenLoadDynamically
    @id nvarchar(10) = NULL,
    @descripcion nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT id, descripcion, tipo, cstaregara, extipo
    FROM subregimen
    WHERE (@id IS NULL OR id = @id)
      AND (@descripcion IS NULL OR descripcion = @descripcion)
END
GO

-- Seed: lookup rows the agent screens offer (ids follow insert order).
INSERT INTO Paises (Creadopor, Creadoel, Modificadopor, Modificadoel, Pais) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Argentina')
INSERT INTO Paises (Creadopor, Creadoel, Modificadopor, Modificadoel, Pais) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Brasil')
INSERT INTO Paises (Creadopor, Creadoel, Modificadopor, Modificadoel, Pais) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Chile')
INSERT INTO Paises (Creadopor, Creadoel, Modificadopor, Modificadoel, Pais) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Uruguay')
INSERT INTO Paises (Creadopor, Creadoel, Modificadopor, Modificadoel, Pais) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Paraguay')
INSERT INTO Paises (Creadopor, Creadoel, Modificadopor, Modificadoel, Pais) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Bolivia')
INSERT INTO Paises (Creadopor, Creadoel, Modificadopor, Modificadoel, Pais) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Estados Unidos')
INSERT INTO Paises (Creadopor, Creadoel, Modificadopor, Modificadoel, Pais) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'China')
INSERT INTO Paises (Creadopor, Creadoel, Modificadopor, Modificadoel, Pais) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Alemania')
INSERT INTO Paises (Creadopor, Creadoel, Modificadopor, Modificadoel, Pais) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Espana')
GO
INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Buenos Aires')
INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Ciudad Autonoma de Buenos Aires')
INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Catamarca')
INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Chaco')
INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Chubut')
INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Cordoba')
INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Corrientes')
INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Entre Rios')
INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Formosa')
INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Jujuy')
INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'La Pampa')
INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'La Rioja')
INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Mendoza')
INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Misiones')
INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Neuquen')
INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Rio Negro')
INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Salta')
INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'San Juan')
INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'San Luis')
INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Santa Cruz')
INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Santa Fe')
INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Santiago del Estero')
INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Tierra del Fuego')
INSERT INTO Provincias (Creadopor, Creadoel, Modificadopor, Modificadoel, Provincia) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Tucuman')
GO
INSERT INTO TiposDocumentosdeIdentidad (Creadopor, Creadoel, Modificadopor, Modificadoel, Documentoid, DocumentoNombre, CodigoAfip, CodigoFE) VALUES ('1', '2020-01-01 00:00:00', '1', '2020-01-01 00:00:00', 1, 'CUIT', 80, 80)
INSERT INTO TiposDocumentosdeIdentidad (Creadopor, Creadoel, Modificadopor, Modificadoel, Documentoid, DocumentoNombre, CodigoAfip, CodigoFE) VALUES ('1', '2020-01-01 00:00:00', '1', '2020-01-01 00:00:00', 2, 'CUIL', 86, 86)
INSERT INTO TiposDocumentosdeIdentidad (Creadopor, Creadoel, Modificadopor, Modificadoel, Documentoid, DocumentoNombre, CodigoAfip, CodigoFE) VALUES ('1', '2020-01-01 00:00:00', '1', '2020-01-01 00:00:00', 3, 'DNI', 96, 96)
INSERT INTO TiposDocumentosdeIdentidad (Creadopor, Creadoel, Modificadopor, Modificadoel, Documentoid, DocumentoNombre, CodigoAfip, CodigoFE) VALUES ('1', '2020-01-01 00:00:00', '1', '2020-01-01 00:00:00', 4, 'Pasaporte', 94, 94)
GO
INSERT INTO IVACondiciones (Creadopor, Creadoel, Modificadopor, Modificadoel, CodigoId, Condicion, Comprobante_Prov, Comprobante_Cli, CodigoAfip, Condicion_Print) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 1, 'Responsable Inscripto', 'A', 'A', 1, 'IVA Responsable Inscripto')
INSERT INTO IVACondiciones (Creadopor, Creadoel, Modificadopor, Modificadoel, CodigoId, Condicion, Comprobante_Prov, Comprobante_Cli, CodigoAfip, Condicion_Print) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 2, 'Monotributo', 'C', 'B', 6, 'Responsable Monotributo')
INSERT INTO IVACondiciones (Creadopor, Creadoel, Modificadopor, Modificadoel, CodigoId, Condicion, Comprobante_Prov, Comprobante_Cli, CodigoAfip, Condicion_Print) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 3, 'Exento', 'C', 'B', 4, 'IVA Sujeto Exento')
INSERT INTO IVACondiciones (Creadopor, Creadoel, Modificadopor, Modificadoel, CodigoId, Condicion, Comprobante_Prov, Comprobante_Cli, CodigoAfip, Condicion_Print) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 4, 'Consumidor Final', 'C', 'B', 5, 'Consumidor Final')
GO
INSERT INTO subregimen (id, descripcion, tipo, cstaregara, extipo) VALUES ('IC04', 'IMPORTACION A CONSUMO', 'I', NULL, 'IC')
INSERT INTO subregimen (id, descripcion, tipo, cstaregara, extipo) VALUES ('IC05', 'IMPORTACION A CONSUMO CON FRANQUICIA', 'I', NULL, 'IC')
INSERT INTO subregimen (id, descripcion, tipo, cstaregara, extipo) VALUES ('IC06', 'IMPORTACION A CONSUMO DE MERCADERIA EN ZONA FRANCA', 'I', NULL, 'IC')
INSERT INTO subregimen (id, descripcion, tipo, cstaregara, extipo) VALUES ('IDA4', 'IMPORTACION DESTINACION SUSPENSIVA DE DEPOSITO DE ALMACENAMIENTO', 'I', NULL, 'ID')
INSERT INTO subregimen (id, descripcion, tipo, cstaregara, extipo) VALUES ('IT04', 'IMPORTACION TEMPORARIA', 'I', NULL, 'IT')
INSERT INTO subregimen (id, descripcion, tipo, cstaregara, extipo) VALUES ('EC01', 'EXPORTACION A CONSUMO', 'E', NULL, 'EC')
INSERT INTO subregimen (id, descripcion, tipo, cstaregara, extipo) VALUES ('ET01', 'EXPORTACION TEMPORARIA', 'E', NULL, 'ET')
GO
INSERT INTO Despadu (Cuit, Nombre) VALUES ('20123456786', 'Despachante de Ejemplo')
INSERT INTO Vendedor (Codigo, Nombre, Domicilio, Nivel, IdentificadorTributario, NombreCorto) VALUES ('1', 'Vendedor de Ejemplo', 'Av. Siempre Viva 742', '1', '20123456786', 'VENDEDOR')
INSERT INTO Transporte (Cuit, Nombre) VALUES ('30700000016', 'Transporte de Ejemplo')
INSERT INTO Operativos (Nombre) VALUES ('Operativo de Ejemplo')
GO
