-- Part 004 (DA/ A-M): state catalogs: task states, DJAI/LNA states, guarantee, operation and refund states
-- Tables and their generated CRUD procedures (a NULL parameter of XLoadDynamically means no filter).

CREATE TABLE Estados (
    Id int PRIMARY KEY,
    Nombre nvarchar(100),
    Descripcion nvarchar(500),
    AplicaTemplate int
)
GO

CREATE PROCEDURE sp_EstadosInsert
    @Id int = NULL,
    @Nombre nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @AplicaTemplate int = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Estados (Id, Nombre, Descripcion, AplicaTemplate)
    VALUES (@Id, @Nombre, @Descripcion, @AplicaTemplate)
    RETURN 0
END
GO

CREATE PROCEDURE sp_EstadosUpdate
    @Id int = NULL,
    @Nombre nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @AplicaTemplate int = NULL
AS
BEGIN
    UPDATE Estados SET
        Nombre = @Nombre,
        Descripcion = @Descripcion,
        AplicaTemplate = @AplicaTemplate
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_EstadosDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM Estados WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_EstadosLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Descripcion, AplicaTemplate
    FROM Estados
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_EstadosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Descripcion, AplicaTemplate
    FROM Estados
END
GO

CREATE PROCEDURE sp_EstadosLoadDynamically
    @Id int = NULL,
    @Nombre nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @AplicaTemplate int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Descripcion, AplicaTemplate
    FROM Estados
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@AplicaTemplate IS NULL OR AplicaTemplate = @AplicaTemplate)
END
GO

CREATE TABLE EstadosDjai (
    Id int PRIMARY KEY,
    Nombre nvarchar(100),
    Descripcion nvarchar(500),
    PermiteNuevaDjai int,
    IdEstadoProcesoRet decimal(18,0),
    Equivalencia nvarchar(100)
)
GO

CREATE PROCEDURE sp_EstadosDjaiInsert
    @Id int = NULL,
    @Nombre nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @PermiteNuevaDjai int = NULL,
    @IdEstadoProcesoRet decimal(18,0) = NULL,
    @Equivalencia nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO EstadosDjai (Id, Nombre, Descripcion, PermiteNuevaDjai, IdEstadoProcesoRet, Equivalencia)
    VALUES (@Id, @Nombre, @Descripcion, @PermiteNuevaDjai, @IdEstadoProcesoRet, @Equivalencia)
    RETURN 0
END
GO

CREATE PROCEDURE sp_EstadosDjaiUpdate
    @Id int = NULL,
    @Nombre nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @PermiteNuevaDjai int = NULL,
    @IdEstadoProcesoRet decimal(18,0) = NULL,
    @Equivalencia nvarchar(100) = NULL
AS
BEGIN
    UPDATE EstadosDjai SET
        Nombre = @Nombre,
        Descripcion = @Descripcion,
        PermiteNuevaDjai = @PermiteNuevaDjai,
        IdEstadoProcesoRet = @IdEstadoProcesoRet,
        Equivalencia = @Equivalencia
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_EstadosDjaiDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM EstadosDjai WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_EstadosDjaiLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Descripcion, PermiteNuevaDjai, IdEstadoProcesoRet, Equivalencia
    FROM EstadosDjai
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_EstadosDjaiLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Descripcion, PermiteNuevaDjai, IdEstadoProcesoRet, Equivalencia
    FROM EstadosDjai
END
GO

CREATE PROCEDURE sp_EstadosDjaiLoadDynamically
    @Id int = NULL,
    @Nombre nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @PermiteNuevaDjai int = NULL,
    @IdEstadoProcesoRet decimal(18,0) = NULL,
    @Equivalencia nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Descripcion, PermiteNuevaDjai, IdEstadoProcesoRet, Equivalencia
    FROM EstadosDjai
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@PermiteNuevaDjai IS NULL OR PermiteNuevaDjai = @PermiteNuevaDjai)
      AND (@IdEstadoProcesoRet IS NULL OR IdEstadoProcesoRet = @IdEstadoProcesoRet)
      AND (@Equivalencia IS NULL OR Equivalencia = @Equivalencia)
END
GO

CREATE TABLE EstadosLna (
    Id int PRIMARY KEY,
    Nombre nvarchar(100),
    Descripcion nvarchar(500),
    PermiteNuevaLna int
)
GO

CREATE PROCEDURE sp_EstadosLnaInsert
    @Id int = NULL,
    @Nombre nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @PermiteNuevaLna int = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO EstadosLna (Id, Nombre, Descripcion, PermiteNuevaLna)
    VALUES (@Id, @Nombre, @Descripcion, @PermiteNuevaLna)
    RETURN 0
END
GO

CREATE PROCEDURE sp_EstadosLnaUpdate
    @Id int = NULL,
    @Nombre nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @PermiteNuevaLna int = NULL
AS
BEGIN
    UPDATE EstadosLna SET
        Nombre = @Nombre,
        Descripcion = @Descripcion,
        PermiteNuevaLna = @PermiteNuevaLna
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_EstadosLnaDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM EstadosLna WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_EstadosLnaLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Descripcion, PermiteNuevaLna
    FROM EstadosLna
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_EstadosLnaLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Descripcion, PermiteNuevaLna
    FROM EstadosLna
END
GO

CREATE PROCEDURE sp_EstadosLnaLoadDynamically
    @Id int = NULL,
    @Nombre nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @PermiteNuevaLna int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Descripcion, PermiteNuevaLna
    FROM EstadosLna
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@PermiteNuevaLna IS NULL OR PermiteNuevaLna = @PermiteNuevaLna)
END
GO

CREATE TABLE EstadoGarantia (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Nombre nvarchar(100),
    Descripcion nvarchar(500),
    EstadoAfip nvarchar(100)
)
GO

CREATE PROCEDURE sp_EstadoGarantiaInsert
    @Nombre nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @EstadoAfip nvarchar(100) = NULL,
    @ID int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO EstadoGarantia (Nombre, Descripcion, EstadoAfip)
    VALUES (@Nombre, @Descripcion, @EstadoAfip)
    SET @ID = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_EstadoGarantiaUpdate
    @ID int = NULL,
    @Nombre nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @EstadoAfip nvarchar(100) = NULL
AS
BEGIN
    UPDATE EstadoGarantia SET
        Nombre = @Nombre,
        Descripcion = @Descripcion,
        EstadoAfip = @EstadoAfip
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_EstadoGarantiaDelete
    @ID int = NULL
AS
BEGIN
    DELETE FROM EstadoGarantia WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_EstadoGarantiaLoadByPrimaryKey
    @ID int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Nombre, Descripcion, EstadoAfip
    FROM EstadoGarantia
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_EstadoGarantiaLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Nombre, Descripcion, EstadoAfip
    FROM EstadoGarantia
END
GO

CREATE PROCEDURE sp_EstadoGarantiaLoadDynamically
    @ID int = NULL,
    @Nombre nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @EstadoAfip nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Nombre, Descripcion, EstadoAfip
    FROM EstadoGarantia
    WHERE (@ID IS NULL OR ID = @ID)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@EstadoAfip IS NULL OR EstadoAfip = @EstadoAfip)
END
GO

CREATE TABLE EstadoOperacion (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Estado int,
    Nombre nvarchar(100),
    Enable int
)
GO

CREATE PROCEDURE sp_EstadoOperacionInsert
    @Estado int = NULL,
    @Nombre nvarchar(100) = NULL,
    @Enable int = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO EstadoOperacion (Estado, Nombre, Enable)
    VALUES (@Estado, @Nombre, @Enable)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_EstadoOperacionUpdate
    @Id int = NULL,
    @Estado int = NULL,
    @Nombre nvarchar(100) = NULL,
    @Enable int = NULL
AS
BEGIN
    UPDATE EstadoOperacion SET
        Estado = @Estado,
        Nombre = @Nombre,
        Enable = @Enable
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_EstadoOperacionDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM EstadoOperacion WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_EstadoOperacionLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Estado, Nombre, Enable
    FROM EstadoOperacion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_EstadoOperacionLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Estado, Nombre, Enable
    FROM EstadoOperacion
END
GO

CREATE PROCEDURE sp_EstadoOperacionLoadDynamically
    @Id int = NULL,
    @Estado int = NULL,
    @Nombre nvarchar(100) = NULL,
    @Enable int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Estado, Nombre, Enable
    FROM EstadoOperacion
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Estado IS NULL OR Estado = @Estado)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
      AND (@Enable IS NULL OR Enable = @Enable)
END
GO

CREATE TABLE EstadoReintegro (
    ID int PRIMARY KEY,
    Nombre nvarchar(100),
    Descripcion nvarchar(500),
    EstadoAfip nvarchar(100)
)
GO

CREATE PROCEDURE sp_EstadoReintegroInsert
    @ID int = NULL,
    @Nombre nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @EstadoAfip nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO EstadoReintegro (ID, Nombre, Descripcion, EstadoAfip)
    VALUES (@ID, @Nombre, @Descripcion, @EstadoAfip)
    RETURN 0
END
GO

CREATE PROCEDURE sp_EstadoReintegroUpdate
    @ID int = NULL,
    @Nombre nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @EstadoAfip nvarchar(100) = NULL
AS
BEGIN
    UPDATE EstadoReintegro SET
        Nombre = @Nombre,
        Descripcion = @Descripcion,
        EstadoAfip = @EstadoAfip
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_EstadoReintegroDelete
    @ID int = NULL
AS
BEGIN
    DELETE FROM EstadoReintegro WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_EstadoReintegroLoadByPrimaryKey
    @ID int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Nombre, Descripcion, EstadoAfip
    FROM EstadoReintegro
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_EstadoReintegroLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Nombre, Descripcion, EstadoAfip
    FROM EstadoReintegro
END
GO

CREATE PROCEDURE sp_EstadoReintegroLoadDynamically
    @ID int = NULL,
    @Nombre nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @EstadoAfip nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Nombre, Descripcion, EstadoAfip
    FROM EstadoReintegro
    WHERE (@ID IS NULL OR ID = @ID)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@EstadoAfip IS NULL OR EstadoAfip = @EstadoAfip)
END
GO

