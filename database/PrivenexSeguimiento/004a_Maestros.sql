-- Part 004 (Privenex.DAO.Seguimiento, files CodigosExternosDA ... ReferenciasDA): master tables
-- Generated CRUD families: proc_<T>Insert (output id / @Return), Update (rows affected), Delete,
-- LoadByPrimaryKey, LoadAll, LoadDynamically (a parameter filters only when not NULL).

CREATE TABLE CodigosExternos (
    ID nvarchar(200),
    IDTablaExterna int,
    IDExterno nvarchar(200),
    PRIMARY KEY (ID, IDTablaExterna)
)
GO

CREATE PROCEDURE proc_CodigosExternosInsert
    @ID nvarchar(200) = NULL,
    @IDTablaExterna int = NULL,
    @IDExterno nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO CodigosExternos (ID, IDTablaExterna, IDExterno)
    VALUES (@ID, @IDTablaExterna, @IDExterno)
    RETURN 0
END
GO

CREATE PROCEDURE proc_CodigosExternosUpdate
    @ID nvarchar(200) = NULL,
    @IDTablaExterna int = NULL,
    @IDExterno nvarchar(200) = NULL
AS
BEGIN
    UPDATE CodigosExternos SET
        IDExterno = @IDExterno
    WHERE ID = @ID AND IDTablaExterna = @IDTablaExterna
END
GO

CREATE PROCEDURE proc_CodigosExternosDelete
    @ID nvarchar(200) = NULL,
    @IDTablaExterna int = NULL
AS
BEGIN
    DELETE FROM CodigosExternos WHERE ID = @ID AND IDTablaExterna = @IDTablaExterna
END
GO

CREATE PROCEDURE proc_CodigosExternosLoadByPrimaryKey
    @ID nvarchar(200) = NULL,
    @IDTablaExterna int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, IDTablaExterna, IDExterno
    FROM CodigosExternos
    WHERE ID = @ID AND IDTablaExterna = @IDTablaExterna
END
GO

CREATE PROCEDURE proc_CodigosExternosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, IDTablaExterna, IDExterno
    FROM CodigosExternos
END
GO

CREATE PROCEDURE proc_CodigosExternosLoadDynamically
    @ID nvarchar(200) = NULL,
    @IDTablaExterna int = NULL,
    @IDExterno nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, IDTablaExterna, IDExterno
    FROM CodigosExternos
    WHERE (@ID IS NULL OR ID = @ID)
      AND (@IDTablaExterna IS NULL OR IDTablaExterna = @IDTablaExterna)
      AND (@IDExterno IS NULL OR IDExterno = @IDExterno)
END
GO

CREATE TABLE CompaniaAseguradora (
    Id int,
    Compania nvarchar(200),
    PRIMARY KEY (Id)
)
GO

CREATE PROCEDURE proc_CompaniaAseguradoraInsert
    @Id int = NULL,
    @Compania nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO CompaniaAseguradora (Id, Compania)
    VALUES (@Id, @Compania)
    RETURN 0
END
GO

CREATE PROCEDURE proc_CompaniaAseguradoraUpdate
    @Id int = NULL,
    @Compania nvarchar(200) = NULL
AS
BEGIN
    UPDATE CompaniaAseguradora SET
        Compania = @Compania
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_CompaniaAseguradoraDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM CompaniaAseguradora WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_CompaniaAseguradoraLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Compania
    FROM CompaniaAseguradora
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_CompaniaAseguradoraLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Compania
    FROM CompaniaAseguradora
END
GO

CREATE PROCEDURE proc_CompaniaAseguradoraLoadDynamically
    @Id int = NULL,
    @Compania nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Compania
    FROM CompaniaAseguradora
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Compania IS NULL OR Compania = @Compania)
END
GO

CREATE TABLE Conceptos (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Concepto nvarchar(200),
    Gravado int,
    Iva decimal(18,2),
    IdTipoDeCambio int
)
GO

CREATE PROCEDURE proc_ConceptosInsert
    @Concepto nvarchar(200) = NULL,
    @Gravado int = NULL,
    @Iva decimal(18,2) = NULL,
    @IdTipoDeCambio int = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Conceptos (Concepto, Gravado, Iva, IdTipoDeCambio)
    VALUES (@Concepto, @Gravado, @Iva, @IdTipoDeCambio)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_ConceptosUpdate
    @Id int = NULL,
    @Concepto nvarchar(200) = NULL,
    @Gravado int = NULL,
    @Iva decimal(18,2) = NULL,
    @IdTipoDeCambio int = NULL
AS
BEGIN
    UPDATE Conceptos SET
        Concepto = @Concepto,
        Gravado = @Gravado,
        Iva = @Iva,
        IdTipoDeCambio = @IdTipoDeCambio
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ConceptosDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM Conceptos WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ConceptosLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Concepto, Gravado, Iva, IdTipoDeCambio
    FROM Conceptos
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ConceptosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Concepto, Gravado, Iva, IdTipoDeCambio
    FROM Conceptos
END
GO

CREATE PROCEDURE proc_ConceptosLoadDynamically
    @Id int = NULL,
    @Concepto nvarchar(200) = NULL,
    @Gravado int = NULL,
    @Iva decimal(18,2) = NULL,
    @IdTipoDeCambio int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Concepto, Gravado, Iva, IdTipoDeCambio
    FROM Conceptos
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Concepto IS NULL OR Concepto = @Concepto)
      AND (@Gravado IS NULL OR Gravado = @Gravado)
      AND (@Iva IS NULL OR Iva = @Iva)
      AND (@IdTipoDeCambio IS NULL OR IdTipoDeCambio = @IdTipoDeCambio)
END
GO

CREATE TABLE CondicionIva (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Descripcion nvarchar(500)
)
GO

CREATE PROCEDURE proc_CondicionIvaInsert
    @Descripcion nvarchar(500) = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO CondicionIva (Descripcion)
    VALUES (@Descripcion)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_CondicionIvaUpdate
    @Id int = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    UPDATE CondicionIva SET
        Descripcion = @Descripcion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_CondicionIvaDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM CondicionIva WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_CondicionIvaLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Descripcion
    FROM CondicionIva
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_CondicionIvaLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Descripcion
    FROM CondicionIva
END
GO

CREATE PROCEDURE proc_CondicionIvaLoadDynamically
    @Id int = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Descripcion
    FROM CondicionIva
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
END
GO

CREATE TABLE Imagenes (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Tag nvarchar(200),
    Nombre nvarchar(200),
    Descripcion nvarchar(500),
    Imagen varbinary(max)
)
GO

CREATE PROCEDURE proc_ImagenesInsert
    @Tag nvarchar(200) = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Imagen varbinary(max) = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Imagenes (Tag, Nombre, Descripcion, Imagen)
    VALUES (@Tag, @Nombre, @Descripcion, @Imagen)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_ImagenesUpdate
    @Id int = NULL,
    @Tag nvarchar(200) = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Imagen varbinary(max) = NULL
AS
BEGIN
    UPDATE Imagenes SET
        Tag = @Tag,
        Nombre = @Nombre,
        Descripcion = @Descripcion,
        Imagen = @Imagen
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ImagenesDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM Imagenes WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ImagenesLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Tag, Nombre, Descripcion, Imagen
    FROM Imagenes
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ImagenesLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Tag, Nombre, Descripcion, Imagen
    FROM Imagenes
END
GO

CREATE PROCEDURE proc_ImagenesLoadDynamically
    @Id int = NULL,
    @Tag nvarchar(200) = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Imagen varbinary(max) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Tag, Nombre, Descripcion, Imagen
    FROM Imagenes
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Tag IS NULL OR Tag = @Tag)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@Imagen IS NULL OR Imagen = @Imagen)
END
GO

CREATE TABLE Liquidacion (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Codigo nvarchar(200),
    Descripcion nvarchar(500),
    TipoLiquidacion nvarchar(200)
)
GO

CREATE PROCEDURE proc_LiquidacionInsert
    @Codigo nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @TipoLiquidacion nvarchar(200) = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Liquidacion (Codigo, Descripcion, TipoLiquidacion)
    VALUES (@Codigo, @Descripcion, @TipoLiquidacion)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_LiquidacionUpdate
    @Id int = NULL,
    @Codigo nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @TipoLiquidacion nvarchar(200) = NULL
AS
BEGIN
    UPDATE Liquidacion SET
        Codigo = @Codigo,
        Descripcion = @Descripcion,
        TipoLiquidacion = @TipoLiquidacion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_LiquidacionDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM Liquidacion WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_LiquidacionLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Codigo, Descripcion, TipoLiquidacion
    FROM Liquidacion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_LiquidacionLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Codigo, Descripcion, TipoLiquidacion
    FROM Liquidacion
END
GO

CREATE PROCEDURE proc_LiquidacionLoadDynamically
    @Id int = NULL,
    @Codigo nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @TipoLiquidacion nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Codigo, Descripcion, TipoLiquidacion
    FROM Liquidacion
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Codigo IS NULL OR Codigo = @Codigo)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@TipoLiquidacion IS NULL OR TipoLiquidacion = @TipoLiquidacion)
END
GO

CREATE TABLE ListaNuevasCarpetas (
    Id int,
    NroCarpeta nvarchar(200),
    Cuit nvarchar(200),
    FechaCreacion datetime,
    Estado int,
    PRIMARY KEY (Id)
)
GO

CREATE PROCEDURE proc_ListaNuevasCarpetasInsert
    @Id int = NULL,
    @NroCarpeta nvarchar(200) = NULL,
    @Cuit nvarchar(200) = NULL,
    @FechaCreacion datetime = NULL,
    @Estado int = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO ListaNuevasCarpetas (Id, NroCarpeta, Cuit, FechaCreacion, Estado)
    VALUES (@Id, @NroCarpeta, @Cuit, @FechaCreacion, @Estado)
    RETURN 0
END
GO

CREATE PROCEDURE proc_ListaNuevasCarpetasUpdate
    @Id int = NULL,
    @NroCarpeta nvarchar(200) = NULL,
    @Cuit nvarchar(200) = NULL,
    @FechaCreacion datetime = NULL,
    @Estado int = NULL
AS
BEGIN
    UPDATE ListaNuevasCarpetas SET
        NroCarpeta = @NroCarpeta,
        Cuit = @Cuit,
        FechaCreacion = @FechaCreacion,
        Estado = @Estado
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ListaNuevasCarpetasDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM ListaNuevasCarpetas WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ListaNuevasCarpetasLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, NroCarpeta, Cuit, FechaCreacion, Estado
    FROM ListaNuevasCarpetas
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ListaNuevasCarpetasLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, NroCarpeta, Cuit, FechaCreacion, Estado
    FROM ListaNuevasCarpetas
END
GO

CREATE PROCEDURE proc_ListaNuevasCarpetasLoadDynamically
    @Id int = NULL,
    @NroCarpeta nvarchar(200) = NULL,
    @Cuit nvarchar(200) = NULL,
    @FechaCreacion datetime = NULL,
    @Estado int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, NroCarpeta, Cuit, FechaCreacion, Estado
    FROM ListaNuevasCarpetas
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@NroCarpeta IS NULL OR NroCarpeta = @NroCarpeta)
      AND (@Cuit IS NULL OR Cuit = @Cuit)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@Estado IS NULL OR Estado = @Estado)
END
GO

CREATE TABLE MedioTransporte (
    Id int,
    Descripcion nvarchar(500),
    CodigoMaria nvarchar(200),
    IdVia nvarchar(200),
    PRIMARY KEY (Id)
)
GO

CREATE PROCEDURE proc_MedioTransporteInsert
    @Id int = NULL,
    @Descripcion nvarchar(500) = NULL,
    @CodigoMaria nvarchar(200) = NULL,
    @IdVia nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO MedioTransporte (Id, Descripcion, CodigoMaria, IdVia)
    VALUES (@Id, @Descripcion, @CodigoMaria, @IdVia)
    RETURN 0
END
GO

CREATE PROCEDURE proc_MedioTransporteUpdate
    @Id int = NULL,
    @Descripcion nvarchar(500) = NULL,
    @CodigoMaria nvarchar(200) = NULL,
    @IdVia nvarchar(200) = NULL
AS
BEGIN
    UPDATE MedioTransporte SET
        Descripcion = @Descripcion,
        CodigoMaria = @CodigoMaria,
        IdVia = @IdVia
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_MedioTransporteDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM MedioTransporte WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_MedioTransporteLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Descripcion, CodigoMaria, IdVia
    FROM MedioTransporte
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_MedioTransporteLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Descripcion, CodigoMaria, IdVia
    FROM MedioTransporte
END
GO

CREATE PROCEDURE proc_MedioTransporteLoadDynamically
    @Id int = NULL,
    @Descripcion nvarchar(500) = NULL,
    @CodigoMaria nvarchar(200) = NULL,
    @IdVia nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Descripcion, CodigoMaria, IdVia
    FROM MedioTransporte
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@CodigoMaria IS NULL OR CodigoMaria = @CodigoMaria)
      AND (@IdVia IS NULL OR IdVia = @IdVia)
END
GO

CREATE TABLE OrigenDestino (
    ID nvarchar(200),
    Descripcion nvarchar(500),
    PRIMARY KEY (ID)
)
GO

CREATE PROCEDURE proc_OrigenDestinoInsert
    @ID nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO OrigenDestino (ID, Descripcion)
    VALUES (@ID, @Descripcion)
    RETURN 0
END
GO

CREATE PROCEDURE proc_OrigenDestinoUpdate
    @ID nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    UPDATE OrigenDestino SET
        Descripcion = @Descripcion
    WHERE ID = @ID
END
GO

CREATE PROCEDURE proc_OrigenDestinoDelete
    @Id nvarchar(200) = NULL
AS
BEGIN
    DELETE FROM OrigenDestino WHERE ID = @Id
END
GO

CREATE PROCEDURE proc_OrigenDestinoLoadByPrimaryKey
    @ID nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Descripcion
    FROM OrigenDestino
    WHERE ID = @ID
END
GO

CREATE PROCEDURE proc_OrigenDestinoLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Descripcion
    FROM OrigenDestino
END
GO

CREATE PROCEDURE proc_OrigenDestinoLoadDynamically
    @ID nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Descripcion
    FROM OrigenDestino
    WHERE (@ID IS NULL OR ID = @ID)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
END
GO

CREATE TABLE Personas (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Nombre nvarchar(200),
    Apellido nvarchar(200),
    Domicilio nvarchar(200),
    Localidad nvarchar(200),
    CodigoPostal nvarchar(200),
    Email nvarchar(200),
    IdCondicionIva int,
    Contacto nvarchar(200),
    EmailContacto nvarchar(200),
    Cuit nvarchar(200),
    Telefonos nvarchar(200),
    InicioActividades datetime,
    FechaCreacion datetime,
    IdTipoPersona int,
    Baja int
)
GO

CREATE PROCEDURE proc_PersonasInsert
    @Nombre nvarchar(200) = NULL,
    @Apellido nvarchar(200) = NULL,
    @Domicilio nvarchar(200) = NULL,
    @Localidad nvarchar(200) = NULL,
    @CodigoPostal nvarchar(200) = NULL,
    @Email nvarchar(200) = NULL,
    @IdCondicionIva int = NULL,
    @Contacto nvarchar(200) = NULL,
    @EmailContacto nvarchar(200) = NULL,
    @Cuit nvarchar(200) = NULL,
    @Telefonos nvarchar(200) = NULL,
    @InicioActividades datetime = NULL,
    @FechaCreacion datetime = NULL,
    @IdTipoPersona int = NULL,
    @Baja int = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Personas (Nombre, Apellido, Domicilio, Localidad, CodigoPostal, Email, IdCondicionIva, Contacto, EmailContacto, Cuit, Telefonos, InicioActividades, FechaCreacion, IdTipoPersona, Baja)
    VALUES (@Nombre, @Apellido, @Domicilio, @Localidad, @CodigoPostal, @Email, @IdCondicionIva, @Contacto, @EmailContacto, @Cuit, @Telefonos, @InicioActividades, @FechaCreacion, @IdTipoPersona, @Baja)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_PersonasUpdate
    @Id int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Apellido nvarchar(200) = NULL,
    @Domicilio nvarchar(200) = NULL,
    @Localidad nvarchar(200) = NULL,
    @CodigoPostal nvarchar(200) = NULL,
    @Email nvarchar(200) = NULL,
    @IdCondicionIva int = NULL,
    @Contacto nvarchar(200) = NULL,
    @EmailContacto nvarchar(200) = NULL,
    @Cuit nvarchar(200) = NULL,
    @Telefonos nvarchar(200) = NULL,
    @InicioActividades datetime = NULL,
    @FechaCreacion datetime = NULL,
    @IdTipoPersona int = NULL,
    @Baja int = NULL
AS
BEGIN
    UPDATE Personas SET
        Nombre = @Nombre,
        Apellido = @Apellido,
        Domicilio = @Domicilio,
        Localidad = @Localidad,
        CodigoPostal = @CodigoPostal,
        Email = @Email,
        IdCondicionIva = @IdCondicionIva,
        Contacto = @Contacto,
        EmailContacto = @EmailContacto,
        Cuit = @Cuit,
        Telefonos = @Telefonos,
        InicioActividades = @InicioActividades,
        FechaCreacion = @FechaCreacion,
        IdTipoPersona = @IdTipoPersona,
        Baja = @Baja
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_PersonasDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM Personas WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_PersonasLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Apellido, Domicilio, Localidad, CodigoPostal, Email, IdCondicionIva, Contacto, EmailContacto, Cuit, Telefonos, InicioActividades, FechaCreacion, IdTipoPersona, Baja
    FROM Personas
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_PersonasLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Apellido, Domicilio, Localidad, CodigoPostal, Email, IdCondicionIva, Contacto, EmailContacto, Cuit, Telefonos, InicioActividades, FechaCreacion, IdTipoPersona, Baja
    FROM Personas
END
GO

CREATE PROCEDURE proc_PersonasLoadDynamically
    @Id int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Apellido nvarchar(200) = NULL,
    @Domicilio nvarchar(200) = NULL,
    @Localidad nvarchar(200) = NULL,
    @CodigoPostal nvarchar(200) = NULL,
    @Email nvarchar(200) = NULL,
    @IdCondicionIva int = NULL,
    @Contacto nvarchar(200) = NULL,
    @EmailContacto nvarchar(200) = NULL,
    @Cuit nvarchar(200) = NULL,
    @Telefonos nvarchar(200) = NULL,
    @InicioActividades datetime = NULL,
    @FechaCreacion datetime = NULL,
    @IdTipoPersona int = NULL,
    @Baja int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Apellido, Domicilio, Localidad, CodigoPostal, Email, IdCondicionIva, Contacto, EmailContacto, Cuit, Telefonos, InicioActividades, FechaCreacion, IdTipoPersona, Baja
    FROM Personas
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
      AND (@Apellido IS NULL OR Apellido = @Apellido)
      AND (@Domicilio IS NULL OR Domicilio = @Domicilio)
      AND (@Localidad IS NULL OR Localidad = @Localidad)
      AND (@CodigoPostal IS NULL OR CodigoPostal = @CodigoPostal)
      AND (@Email IS NULL OR Email = @Email)
      AND (@IdCondicionIva IS NULL OR IdCondicionIva = @IdCondicionIva)
      AND (@Contacto IS NULL OR Contacto = @Contacto)
      AND (@EmailContacto IS NULL OR EmailContacto = @EmailContacto)
      AND (@Cuit IS NULL OR Cuit = @Cuit)
      AND (@Telefonos IS NULL OR Telefonos = @Telefonos)
      AND (@InicioActividades IS NULL OR InicioActividades = @InicioActividades)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@IdTipoPersona IS NULL OR IdTipoPersona = @IdTipoPersona)
      AND (@Baja IS NULL OR Baja = @Baja)
END
GO

CREATE TABLE Referencias (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Referencia nvarchar(200)
)
GO

CREATE PROCEDURE proc_ReferenciasInsert
    @Referencia nvarchar(200) = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Referencias (Referencia)
    VALUES (@Referencia)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_ReferenciasUpdate
    @Id int = NULL,
    @Referencia nvarchar(200) = NULL
AS
BEGIN
    UPDATE Referencias SET
        Referencia = @Referencia
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ReferenciasDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM Referencias WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ReferenciasLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Referencia
    FROM Referencias
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ReferenciasLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Referencia
    FROM Referencias
END
GO

CREATE PROCEDURE proc_ReferenciasLoadDynamically
    @Id int = NULL,
    @Referencia nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Referencia
    FROM Referencias
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Referencia IS NULL OR Referencia = @Referencia)
END
GO

-- ListaNuevasCarpetasDA.SelectDisponible: the folder numbers still free (Estado 0).
CREATE PROCEDURE Bo_ListaNuevasCarpetasLoadDisponible
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, NroCarpeta, Cuit, FechaCreacion, Estado
    FROM ListaNuevasCarpetas
    WHERE Estado = 0
    ORDER BY Id
END
GO

-- OrigenDestinoDA.SearchBy: the same columns as LoadDynamically, matching parts of the text.
CREATE PROCEDURE proc_OrigenDestinoSearch
    @ID nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Descripcion
    FROM OrigenDestino
    WHERE (@ID IS NULL OR ID LIKE '%' + @ID + '%')
      AND (@Descripcion IS NULL OR Descripcion LIKE '%' + @Descripcion + '%')
    ORDER BY Descripcion
END
GO

