-- Part 004 (DA/ A-M): customs offices, currencies, sale conditions, establishments, channels, goods, field values
-- Tables and their generated CRUD procedures (XInsert, XUpdate, XDelete, XLoadByPrimaryKey, XLoadAll,
-- XLoadDynamically where a NULL parameter means no filter, XLoadSearch matching text with LIKE '%x%').

CREATE TABLE Aduanas (
    ID nvarchar(100) PRIMARY KEY,
    Descripcion nvarchar(500)
)
GO

CREATE PROCEDURE sp_AduanasInsert
    @ID nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Aduanas (ID, Descripcion)
    VALUES (@ID, @Descripcion)
    RETURN 0
END
GO

CREATE PROCEDURE sp_AduanasUpdate
    @ID nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    UPDATE Aduanas SET
        Descripcion = @Descripcion
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_AduanasDelete
    @ID nvarchar(100) = NULL
AS
BEGIN
    DELETE FROM Aduanas WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_AduanasLoadByPrimaryKey
    @ID nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Descripcion
    FROM Aduanas
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_AduanasLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Descripcion
    FROM Aduanas
END
GO

CREATE PROCEDURE sp_AduanasLoadDynamically
    @ID nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Descripcion
    FROM Aduanas
    WHERE (@ID IS NULL OR ID = @ID)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
END
GO

CREATE PROCEDURE sp_AduanasLoadSearch
    @ID nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Descripcion
    FROM Aduanas
    WHERE (@ID IS NULL OR ID LIKE '%' + @ID + '%')
      AND (@Descripcion IS NULL OR Descripcion LIKE '%' + @Descripcion + '%')
END
GO

CREATE TABLE Divisas (
    ID nvarchar(100) PRIMARY KEY,
    Descripcion nvarchar(500),
    Cambio decimal(18,4),
    SimboloMoneda nvarchar(100),
    ReferenciaCultural nvarchar(100),
    ISOMoneda nvarchar(100)
)
GO

CREATE PROCEDURE sp_DivisasInsert
    @ID nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Cambio decimal(18,4) = NULL,
    @SimboloMoneda nvarchar(100) = NULL,
    @ReferenciaCultural nvarchar(100) = NULL,
    @ISOMoneda nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Divisas (ID, Descripcion, Cambio, SimboloMoneda, ReferenciaCultural, ISOMoneda)
    VALUES (@ID, @Descripcion, @Cambio, @SimboloMoneda, @ReferenciaCultural, @ISOMoneda)
    RETURN 0
END
GO

CREATE PROCEDURE sp_DivisasUpdate
    @ID nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Cambio decimal(18,4) = NULL,
    @SimboloMoneda nvarchar(100) = NULL,
    @ReferenciaCultural nvarchar(100) = NULL,
    @ISOMoneda nvarchar(100) = NULL
AS
BEGIN
    UPDATE Divisas SET
        Descripcion = @Descripcion,
        Cambio = @Cambio,
        SimboloMoneda = @SimboloMoneda,
        ReferenciaCultural = @ReferenciaCultural,
        ISOMoneda = @ISOMoneda
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_DivisasDelete
    @ID nvarchar(100) = NULL
AS
BEGIN
    DELETE FROM Divisas WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_DivisasLoadByPrimaryKey
    @ID nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Descripcion, Cambio, SimboloMoneda, ReferenciaCultural, ISOMoneda
    FROM Divisas
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_DivisasLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Descripcion, Cambio, SimboloMoneda, ReferenciaCultural, ISOMoneda
    FROM Divisas
END
GO

CREATE PROCEDURE sp_DivisasLoadDynamically
    @ID nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Cambio decimal(18,4) = NULL,
    @SimboloMoneda nvarchar(100) = NULL,
    @ReferenciaCultural nvarchar(100) = NULL,
    @ISOMoneda nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Descripcion, Cambio, SimboloMoneda, ReferenciaCultural, ISOMoneda
    FROM Divisas
    WHERE (@ID IS NULL OR ID = @ID)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@Cambio IS NULL OR Cambio = @Cambio)
      AND (@SimboloMoneda IS NULL OR SimboloMoneda = @SimboloMoneda)
      AND (@ReferenciaCultural IS NULL OR ReferenciaCultural = @ReferenciaCultural)
      AND (@ISOMoneda IS NULL OR ISOMoneda = @ISOMoneda)
END
GO

CREATE PROCEDURE sp_DivisasLoadSearch
    @ID nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Cambio decimal(18,4) = NULL,
    @SimboloMoneda nvarchar(100) = NULL,
    @ReferenciaCultural nvarchar(100) = NULL,
    @ISOMoneda nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Descripcion, Cambio, SimboloMoneda, ReferenciaCultural, ISOMoneda
    FROM Divisas
    WHERE (@ID IS NULL OR ID LIKE '%' + @ID + '%')
      AND (@Descripcion IS NULL OR Descripcion LIKE '%' + @Descripcion + '%')
      AND (@Cambio IS NULL OR Cambio = @Cambio)
      AND (@SimboloMoneda IS NULL OR SimboloMoneda LIKE '%' + @SimboloMoneda + '%')
      AND (@ReferenciaCultural IS NULL OR ReferenciaCultural LIKE '%' + @ReferenciaCultural + '%')
      AND (@ISOMoneda IS NULL OR ISOMoneda LIKE '%' + @ISOMoneda + '%')
END
GO

CREATE TABLE CondicionVenta (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Codigo nvarchar(100),
    Descripcion nvarchar(500)
)
GO

CREATE PROCEDURE sp_CondicionVentaInsert
    @Codigo nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO CondicionVenta (Codigo, Descripcion)
    VALUES (@Codigo, @Descripcion)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_CondicionVentaUpdate
    @Id int = NULL,
    @Codigo nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    UPDATE CondicionVenta SET
        Codigo = @Codigo,
        Descripcion = @Descripcion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_CondicionVentaDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM CondicionVenta WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_CondicionVentaLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Codigo, Descripcion
    FROM CondicionVenta
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_CondicionVentaLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Codigo, Descripcion
    FROM CondicionVenta
END
GO

CREATE PROCEDURE sp_CondicionVentaLoadDynamically
    @Id int = NULL,
    @Codigo nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Codigo, Descripcion
    FROM CondicionVenta
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Codigo IS NULL OR Codigo = @Codigo)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
END
GO

CREATE PROCEDURE sp_CondicionVentaLoadSearch
    @Id int = NULL,
    @Codigo nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Codigo, Descripcion
    FROM CondicionVenta
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Codigo IS NULL OR Codigo LIKE '%' + @Codigo + '%')
      AND (@Descripcion IS NULL OR Descripcion LIKE '%' + @Descripcion + '%')
END
GO

CREATE TABLE Establecimientos (
    Generadorid int IDENTITY(1,1) PRIMARY KEY,
    Creadopor decimal(18,0),
    Creadoel datetime,
    Modificadopor decimal(18,0),
    Modificadoel datetime,
    Codigo int,
    Razon_Social nvarchar(200),
    Prefijo nvarchar(10),
    Cuit nvarchar(20)
)
GO

CREATE PROCEDURE sp_EstablecimientosInsert
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @Codigo int = NULL,
    @Razon_Social nvarchar(200) = NULL,
    @Prefijo nvarchar(10) = NULL,
    @Cuit nvarchar(20) = NULL,
    @Generadorid int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Establecimientos (Creadopor, Creadoel, Modificadopor, Modificadoel, Codigo, Razon_Social, Prefijo, Cuit)
    VALUES (@Creadopor, @Creadoel, @Modificadopor, @Modificadoel, @Codigo, @Razon_Social, @Prefijo, @Cuit)
    SET @Generadorid = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_EstablecimientosUpdate
    @Generadorid int = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @Codigo int = NULL,
    @Razon_Social nvarchar(200) = NULL,
    @Prefijo nvarchar(10) = NULL,
    @Cuit nvarchar(20) = NULL
AS
BEGIN
    UPDATE Establecimientos SET
        Creadopor = @Creadopor,
        Creadoel = @Creadoel,
        Modificadopor = @Modificadopor,
        Modificadoel = @Modificadoel,
        Codigo = @Codigo,
        Razon_Social = @Razon_Social,
        Prefijo = @Prefijo,
        Cuit = @Cuit
    WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE sp_EstablecimientosDelete
    @Generadorid int = NULL
AS
BEGIN
    DELETE FROM Establecimientos WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE sp_EstablecimientosLoadByPrimaryKey
    @Generadorid int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Codigo, Razon_Social, Prefijo, Cuit
    FROM Establecimientos
    WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE sp_EstablecimientosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Codigo, Razon_Social, Prefijo, Cuit
    FROM Establecimientos
END
GO

CREATE PROCEDURE sp_EstablecimientosLoadDynamically
    @Generadorid int = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @Codigo int = NULL,
    @Razon_Social nvarchar(200) = NULL,
    @Prefijo nvarchar(10) = NULL,
    @Cuit nvarchar(20) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Codigo, Razon_Social, Prefijo, Cuit
    FROM Establecimientos
    WHERE (@Generadorid IS NULL OR Generadorid = @Generadorid)
      AND (@Creadopor IS NULL OR Creadopor = @Creadopor)
      AND (@Creadoel IS NULL OR Creadoel = @Creadoel)
      AND (@Modificadopor IS NULL OR Modificadopor = @Modificadopor)
      AND (@Modificadoel IS NULL OR Modificadoel = @Modificadoel)
      AND (@Codigo IS NULL OR Codigo = @Codigo)
      AND (@Razon_Social IS NULL OR Razon_Social = @Razon_Social)
      AND (@Prefijo IS NULL OR Prefijo = @Prefijo)
      AND (@Cuit IS NULL OR Cuit = @Cuit)
END
GO

CREATE TABLE Canal (
    Codigo nvarchar(100) PRIMARY KEY,
    Descripcion nvarchar(500)
)
GO

CREATE PROCEDURE sp_CanalInsert
    @Codigo nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Canal (Codigo, Descripcion)
    VALUES (@Codigo, @Descripcion)
    RETURN 0
END
GO

CREATE PROCEDURE sp_CanalUpdate
    @Codigo nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    UPDATE Canal SET
        Descripcion = @Descripcion
    WHERE Codigo = @Codigo
END
GO

CREATE PROCEDURE sp_CanalDelete
    @Codigo nvarchar(100) = NULL
AS
BEGIN
    DELETE FROM Canal WHERE Codigo = @Codigo
END
GO

CREATE PROCEDURE sp_CanalLoadByPrimaryKey
    @Codigo nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Codigo, Descripcion
    FROM Canal
    WHERE Codigo = @Codigo
END
GO

CREATE PROCEDURE sp_CanalLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Codigo, Descripcion
    FROM Canal
END
GO

CREATE PROCEDURE sp_CanalLoadDynamically
    @Codigo nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Codigo, Descripcion
    FROM Canal
    WHERE (@Codigo IS NULL OR Codigo = @Codigo)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
END
GO

CREATE TABLE Mercaderias (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Mercaderia nvarchar(100)
)
GO

CREATE PROCEDURE sp_MercaderiasInsert
    @Mercaderia nvarchar(100) = NULL,
    @ID int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Mercaderias (Mercaderia)
    VALUES (@Mercaderia)
    SET @ID = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_MercaderiasUpdate
    @ID int = NULL,
    @Mercaderia nvarchar(100) = NULL
AS
BEGIN
    UPDATE Mercaderias SET
        Mercaderia = @Mercaderia
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_MercaderiasDelete
    @ID int = NULL
AS
BEGIN
    DELETE FROM Mercaderias WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_MercaderiasLoadByPrimaryKey
    @ID int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Mercaderia
    FROM Mercaderias
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_MercaderiasLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Mercaderia
    FROM Mercaderias
END
GO

CREATE PROCEDURE sp_MercaderiasLoadDynamically
    @ID int = NULL,
    @Mercaderia nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Mercaderia
    FROM Mercaderias
    WHERE (@ID IS NULL OR ID = @ID)
      AND (@Mercaderia IS NULL OR Mercaderia = @Mercaderia)
END
GO

CREATE TABLE CamposValores (
    Id int IDENTITY(1,1) PRIMARY KEY,
    IdCampo int,
    Codigo nvarchar(100),
    Descripcion nvarchar(500)
)
GO

CREATE PROCEDURE sp_CamposValoresInsert
    @IdCampo int = NULL,
    @Codigo nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO CamposValores (IdCampo, Codigo, Descripcion)
    VALUES (@IdCampo, @Codigo, @Descripcion)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_CamposValoresUpdate
    @Id int = NULL,
    @IdCampo int = NULL,
    @Codigo nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    UPDATE CamposValores SET
        IdCampo = @IdCampo,
        Codigo = @Codigo,
        Descripcion = @Descripcion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_CamposValoresDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM CamposValores WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_CamposValoresLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdCampo, Codigo, Descripcion
    FROM CamposValores
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_CamposValoresLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdCampo, Codigo, Descripcion
    FROM CamposValores
END
GO

CREATE PROCEDURE sp_CamposValoresLoadDynamically
    @Id int = NULL,
    @IdCampo int = NULL,
    @Codigo nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdCampo, Codigo, Descripcion
    FROM CamposValores
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@IdCampo IS NULL OR IdCampo = @IdCampo)
      AND (@Codigo IS NULL OR Codigo = @Codigo)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
END
GO

