-- Part 004 (DA/ A-M): delay catalog and delay remarks
-- Tables and their generated CRUD procedures (a NULL parameter of XLoadDynamically means no filter).

CREATE TABLE Demoras (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Demora nvarchar(100),
    Descripcion nvarchar(500),
    PostOficializacion int,
    AplicaIntervencion int
)
GO

CREATE PROCEDURE sp_DemorasInsert
    @Demora nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @PostOficializacion int = NULL,
    @AplicaIntervencion int = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Demoras (Demora, Descripcion, PostOficializacion, AplicaIntervencion)
    VALUES (@Demora, @Descripcion, @PostOficializacion, @AplicaIntervencion)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_DemorasUpdate
    @Id int = NULL,
    @Demora nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @PostOficializacion int = NULL,
    @AplicaIntervencion int = NULL
AS
BEGIN
    UPDATE Demoras SET
        Demora = @Demora,
        Descripcion = @Descripcion,
        PostOficializacion = @PostOficializacion,
        AplicaIntervencion = @AplicaIntervencion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_DemorasDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM Demoras WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_DemorasLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Demora, Descripcion, PostOficializacion, AplicaIntervencion
    FROM Demoras
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_DemorasLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Demora, Descripcion, PostOficializacion, AplicaIntervencion
    FROM Demoras
END
GO

CREATE PROCEDURE sp_DemorasLoadDynamically
    @Id int = NULL,
    @Demora nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @PostOficializacion int = NULL,
    @AplicaIntervencion int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Demora, Descripcion, PostOficializacion, AplicaIntervencion
    FROM Demoras
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Demora IS NULL OR Demora = @Demora)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@PostOficializacion IS NULL OR PostOficializacion = @PostOficializacion)
      AND (@AplicaIntervencion IS NULL OR AplicaIntervencion = @AplicaIntervencion)
END
GO

CREATE TABLE DemorasObservaciones (
    Id int PRIMARY KEY,
    IdDemora int,
    Observaciones nvarchar(1000)
)
GO

CREATE PROCEDURE sp_DemorasObservacionesInsert
    @Id int = NULL,
    @IdDemora int = NULL,
    @Observaciones nvarchar(1000) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO DemorasObservaciones (Id, IdDemora, Observaciones)
    VALUES (@Id, @IdDemora, @Observaciones)
    RETURN 0
END
GO

CREATE PROCEDURE sp_DemorasObservacionesUpdate
    @Id int = NULL,
    @IdDemora int = NULL,
    @Observaciones nvarchar(1000) = NULL
AS
BEGIN
    UPDATE DemorasObservaciones SET
        IdDemora = @IdDemora,
        Observaciones = @Observaciones
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_DemorasObservacionesDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM DemorasObservaciones WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_DemorasObservacionesLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdDemora, Observaciones
    FROM DemorasObservaciones
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_DemorasObservacionesLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdDemora, Observaciones
    FROM DemorasObservaciones
END
GO

CREATE PROCEDURE sp_DemorasObservacionesLoadDynamically
    @Id int = NULL,
    @IdDemora int = NULL,
    @Observaciones nvarchar(1000) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdDemora, Observaciones
    FROM DemorasObservaciones
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@IdDemora IS NULL OR IdDemora = @IdDemora)
      AND (@Observaciones IS NULL OR Observaciones = @Observaciones)
END
GO

