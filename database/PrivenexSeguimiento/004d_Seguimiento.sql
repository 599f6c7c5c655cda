-- Part 004 (Privenex.DAO.Seguimiento, src/DA N-Z and src/DAL):
-- folder stages (DJAI, LNA, certificates), services 1-5, relations, pending operations, SIMUP queue, uploaded files.
-- Tables and the procedures these DA classes call. Generated CRUD shape: XInsert (RETURN 0, new id in
-- the OUTPUT parameter where the caller reads one), XUpdate and XDelete (row count), XLoadAll,
-- XLoadByPrimaryKey, XLoadDynamically (a NULL parameter means no filter), XLoadSearch (text columns
-- match as LIKE '%value%'). Parameters the caller does not send take their NULL default.

CREATE TABLE SeguimientoEstadoDjai (
    Id int,
    Carpeta nvarchar(200),
    DJAI nvarchar(200),
    EstadoDjai int,
    Descripcion nvarchar(500),
    FechaCreacion datetime,
    UsuarioIdCreacion decimal(18,2),
    FechaModificacion datetime,
    UsuarioIdModificacion decimal(18,2),
    GrupoId decimal(18,2),
    Block int,
    UserBlock decimal(18,2),
    FechaOficializacion datetime,
    FechaAprobacion datetime,
    PRIMARY KEY (Id)
)
GO

CREATE PROCEDURE sp_SeguimientoEstadoDjaiInsert
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @DJAI nvarchar(200) = NULL,
    @EstadoDjai int = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,2) = NULL,
    @FechaOficializacion datetime = NULL,
    @FechaAprobacion datetime = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoEstadoDjai (Id, Carpeta, DJAI, EstadoDjai, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion,
        UsuarioIdModificacion, GrupoId, Block, UserBlock, FechaOficializacion, FechaAprobacion)
    VALUES (@Id, @Carpeta, @DJAI, @EstadoDjai, @Descripcion, @FechaCreacion, @UsuarioIdCreacion,
        @FechaModificacion, @UsuarioIdModificacion, @GrupoId, @Block, @UserBlock, @FechaOficializacion,
        @FechaAprobacion)
    RETURN 0
END
GO

CREATE PROCEDURE sp_SeguimientoEstadoDjaiUpdate
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @DJAI nvarchar(200) = NULL,
    @EstadoDjai int = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,2) = NULL,
    @FechaOficializacion datetime = NULL,
    @FechaAprobacion datetime = NULL
AS
BEGIN
    UPDATE SeguimientoEstadoDjai SET
        Carpeta = @Carpeta,
        DJAI = @DJAI,
        EstadoDjai = @EstadoDjai,
        Descripcion = @Descripcion,
        FechaCreacion = @FechaCreacion,
        UsuarioIdCreacion = @UsuarioIdCreacion,
        FechaModificacion = @FechaModificacion,
        UsuarioIdModificacion = @UsuarioIdModificacion,
        GrupoId = @GrupoId,
        Block = @Block,
        UserBlock = @UserBlock,
        FechaOficializacion = @FechaOficializacion,
        FechaAprobacion = @FechaAprobacion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoEstadoDjaiDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoEstadoDjai WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoEstadoDjaiLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, DJAI, EstadoDjai, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion,
        UsuarioIdModificacion, GrupoId, Block, UserBlock, FechaOficializacion, FechaAprobacion
    FROM SeguimientoEstadoDjai
END
GO

CREATE PROCEDURE sp_SeguimientoEstadoDjaiLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, DJAI, EstadoDjai, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion,
        UsuarioIdModificacion, GrupoId, Block, UserBlock, FechaOficializacion, FechaAprobacion
    FROM SeguimientoEstadoDjai
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoEstadoDjaiLoadDynamically
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @DJAI nvarchar(200) = NULL,
    @EstadoDjai int = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,2) = NULL,
    @FechaOficializacion datetime = NULL,
    @FechaAprobacion datetime = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, DJAI, EstadoDjai, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion,
        UsuarioIdModificacion, GrupoId, Block, UserBlock, FechaOficializacion, FechaAprobacion
    FROM SeguimientoEstadoDjai
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@DJAI IS NULL OR DJAI = @DJAI)
      AND (@EstadoDjai IS NULL OR EstadoDjai = @EstadoDjai)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@UsuarioIdCreacion IS NULL OR UsuarioIdCreacion = @UsuarioIdCreacion)
      AND (@FechaModificacion IS NULL OR FechaModificacion = @FechaModificacion)
      AND (@UsuarioIdModificacion IS NULL OR UsuarioIdModificacion = @UsuarioIdModificacion)
      AND (@GrupoId IS NULL OR GrupoId = @GrupoId)
      AND (@Block IS NULL OR Block = @Block)
      AND (@UserBlock IS NULL OR UserBlock = @UserBlock)
      AND (@FechaOficializacion IS NULL OR FechaOficializacion = @FechaOficializacion)
      AND (@FechaAprobacion IS NULL OR FechaAprobacion = @FechaAprobacion)
END
GO

-- DJAI rows of the folders whose parent folder (SeguimientoEstado1.ParentId) is @IdParent.
CREATE PROCEDURE sp_SeguimientoEstadoDjaiLoadByParent
    @IdParent int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT d.Id, d.Carpeta, d.DJAI, d.EstadoDjai, d.Descripcion, d.FechaCreacion, d.UsuarioIdCreacion,
        d.FechaModificacion, d.UsuarioIdModificacion, d.GrupoId, d.Block, d.UserBlock,
        d.FechaOficializacion, d.FechaAprobacion
    FROM SeguimientoEstadoDjai d
    WHERE d.Id IN (SELECT s1.Id FROM SeguimientoEstado1 s1 WHERE s1.ParentId = @IdParent)
END
GO

CREATE TABLE SeguimientoEstadoLna (
    Id int IDENTITY(1,1) PRIMARY KEY,
    IdSeguimiento int,
    Carpeta nvarchar(200),
    LNA nvarchar(200),
    EstadoLna int,
    FechaEstado datetime,
    Descripcion nvarchar(500),
    FechaCreacion datetime,
    UsuarioIdCreacion decimal(18,2),
    FechaModificacion datetime,
    UsuarioIdModificacion decimal(18,2),
    GrupoId decimal(18,2),
    Block int,
    UserBlock decimal(18,2),
    NroTramite nvarchar(200),
    NroLicencia nvarchar(200),
    FechaPresentacion datetime,
    FechaAprobacion datetime
)
GO

CREATE PROCEDURE sp_SeguimientoEstadoLnaInsert
    @Id int = NULL OUTPUT,
    @IdSeguimiento int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @LNA nvarchar(200) = NULL,
    @EstadoLna int = NULL,
    @FechaEstado datetime = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,2) = NULL,
    @NroTramite nvarchar(200) = NULL,
    @NroLicencia nvarchar(200) = NULL,
    @FechaPresentacion datetime = NULL,
    @FechaAprobacion datetime = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoEstadoLna (IdSeguimiento, Carpeta, LNA, EstadoLna, FechaEstado, Descripcion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock, NroTramite, NroLicencia,
        FechaPresentacion, FechaAprobacion)
    VALUES (@IdSeguimiento, @Carpeta, @LNA, @EstadoLna, @FechaEstado, @Descripcion, @FechaCreacion,
        @UsuarioIdCreacion, @FechaModificacion, @UsuarioIdModificacion, @GrupoId, @Block, @UserBlock,
        @NroTramite, @NroLicencia, @FechaPresentacion, @FechaAprobacion)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_SeguimientoEstadoLnaUpdate
    @Id int = NULL,
    @IdSeguimiento int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @LNA nvarchar(200) = NULL,
    @EstadoLna int = NULL,
    @FechaEstado datetime = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,2) = NULL,
    @NroTramite nvarchar(200) = NULL,
    @NroLicencia nvarchar(200) = NULL,
    @FechaPresentacion datetime = NULL,
    @FechaAprobacion datetime = NULL
AS
BEGIN
    UPDATE SeguimientoEstadoLna SET
        IdSeguimiento = @IdSeguimiento,
        Carpeta = @Carpeta,
        LNA = @LNA,
        EstadoLna = @EstadoLna,
        FechaEstado = @FechaEstado,
        Descripcion = @Descripcion,
        FechaCreacion = @FechaCreacion,
        UsuarioIdCreacion = @UsuarioIdCreacion,
        FechaModificacion = @FechaModificacion,
        UsuarioIdModificacion = @UsuarioIdModificacion,
        GrupoId = @GrupoId,
        Block = @Block,
        UserBlock = @UserBlock,
        NroTramite = @NroTramite,
        NroLicencia = @NroLicencia,
        FechaPresentacion = @FechaPresentacion,
        FechaAprobacion = @FechaAprobacion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoEstadoLnaDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoEstadoLna WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoEstadoLnaLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdSeguimiento, Carpeta, LNA, EstadoLna, FechaEstado, Descripcion, FechaCreacion,
        UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock, NroTramite,
        NroLicencia, FechaPresentacion, FechaAprobacion
    FROM SeguimientoEstadoLna
END
GO

CREATE PROCEDURE sp_SeguimientoEstadoLnaLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdSeguimiento, Carpeta, LNA, EstadoLna, FechaEstado, Descripcion, FechaCreacion,
        UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock, NroTramite,
        NroLicencia, FechaPresentacion, FechaAprobacion
    FROM SeguimientoEstadoLna
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoEstadoLnaLoadDynamically
    @Id int = NULL,
    @IdSeguimiento int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @LNA nvarchar(200) = NULL,
    @EstadoLna int = NULL,
    @FechaEstado datetime = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,2) = NULL,
    @NroTramite nvarchar(200) = NULL,
    @NroLicencia nvarchar(200) = NULL,
    @FechaPresentacion datetime = NULL,
    @FechaAprobacion datetime = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdSeguimiento, Carpeta, LNA, EstadoLna, FechaEstado, Descripcion, FechaCreacion,
        UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock, NroTramite,
        NroLicencia, FechaPresentacion, FechaAprobacion
    FROM SeguimientoEstadoLna
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@IdSeguimiento IS NULL OR IdSeguimiento = @IdSeguimiento)
      AND (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@LNA IS NULL OR LNA = @LNA)
      AND (@EstadoLna IS NULL OR EstadoLna = @EstadoLna)
      AND (@FechaEstado IS NULL OR FechaEstado = @FechaEstado)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@UsuarioIdCreacion IS NULL OR UsuarioIdCreacion = @UsuarioIdCreacion)
      AND (@FechaModificacion IS NULL OR FechaModificacion = @FechaModificacion)
      AND (@UsuarioIdModificacion IS NULL OR UsuarioIdModificacion = @UsuarioIdModificacion)
      AND (@GrupoId IS NULL OR GrupoId = @GrupoId)
      AND (@Block IS NULL OR Block = @Block)
      AND (@UserBlock IS NULL OR UserBlock = @UserBlock)
      AND (@NroTramite IS NULL OR NroTramite = @NroTramite)
      AND (@NroLicencia IS NULL OR NroLicencia = @NroLicencia)
      AND (@FechaPresentacion IS NULL OR FechaPresentacion = @FechaPresentacion)
      AND (@FechaAprobacion IS NULL OR FechaAprobacion = @FechaAprobacion)
END
GO

-- LNA rows of a folder (IdSeguimiento).
CREATE PROCEDURE sp_SeguimientoEstadoLnaLoadByParent
    @IdParent int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdSeguimiento, Carpeta, LNA, EstadoLna, FechaEstado, Descripcion, FechaCreacion,
        UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock, NroTramite,
        NroLicencia, FechaPresentacion, FechaAprobacion
    FROM SeguimientoEstadoLna
    WHERE IdSeguimiento = @IdParent
END
GO

CREATE TABLE SeguimientoEstadoDjaiLna (
    Id int IDENTITY(1,1) PRIMARY KEY,
    ParentIdDjai int,
    IdLna int
)
GO

CREATE PROCEDURE sp_SeguimientoEstadoDjaiLnaInsert
    @Id int = NULL OUTPUT,
    @ParentIdDjai int = NULL,
    @IdLna int = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoEstadoDjaiLna (ParentIdDjai, IdLna)
    VALUES (@ParentIdDjai, @IdLna)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_SeguimientoEstadoDjaiLnaUpdate
    @Id int = NULL,
    @ParentIdDjai int = NULL,
    @IdLna int = NULL
AS
BEGIN
    UPDATE SeguimientoEstadoDjaiLna SET
        ParentIdDjai = @ParentIdDjai,
        IdLna = @IdLna
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoEstadoDjaiLnaDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoEstadoDjaiLna WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoEstadoDjaiLnaLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, ParentIdDjai, IdLna
    FROM SeguimientoEstadoDjaiLna
END
GO

CREATE PROCEDURE sp_SeguimientoEstadoDjaiLnaLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, ParentIdDjai, IdLna
    FROM SeguimientoEstadoDjaiLna
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoEstadoDjaiLnaLoadDynamically
    @Id int = NULL,
    @ParentIdDjai int = NULL,
    @IdLna int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, ParentIdDjai, IdLna
    FROM SeguimientoEstadoDjaiLna
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@ParentIdDjai IS NULL OR ParentIdDjai = @ParentIdDjai)
      AND (@IdLna IS NULL OR IdLna = @IdLna)
END
GO

CREATE TABLE SeguimientoEstadoCertificados (
    Id int,
    Carpeta nvarchar(200),
    EstadoCertificados int,
    FechaEstado datetime,
    Descripcion nvarchar(500),
    FechaCreacion datetime,
    UsuarioIdCreacion decimal(18,2),
    FechaModificacion datetime,
    UsuarioIdModificacion decimal(18,2),
    GrupoId decimal(18,2),
    Block int,
    UserBlock decimal(18,2),
    PRIMARY KEY (Id)
)
GO

CREATE PROCEDURE sp_SeguimientoEstadoCertificadosInsert
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @EstadoCertificados int = NULL,
    @FechaEstado datetime = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,2) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoEstadoCertificados (Id, Carpeta, EstadoCertificados, FechaEstado, Descripcion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock)
    VALUES (@Id, @Carpeta, @EstadoCertificados, @FechaEstado, @Descripcion, @FechaCreacion, @UsuarioIdCreacion,
        @FechaModificacion, @UsuarioIdModificacion, @GrupoId, @Block, @UserBlock)
    RETURN 0
END
GO

CREATE PROCEDURE sp_SeguimientoEstadoCertificadosUpdate
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @EstadoCertificados int = NULL,
    @FechaEstado datetime = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,2) = NULL
AS
BEGIN
    UPDATE SeguimientoEstadoCertificados SET
        Carpeta = @Carpeta,
        EstadoCertificados = @EstadoCertificados,
        FechaEstado = @FechaEstado,
        Descripcion = @Descripcion,
        FechaCreacion = @FechaCreacion,
        UsuarioIdCreacion = @UsuarioIdCreacion,
        FechaModificacion = @FechaModificacion,
        UsuarioIdModificacion = @UsuarioIdModificacion,
        GrupoId = @GrupoId,
        Block = @Block,
        UserBlock = @UserBlock
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoEstadoCertificadosDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoEstadoCertificados WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoEstadoCertificadosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, EstadoCertificados, FechaEstado, Descripcion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoEstadoCertificados
END
GO

CREATE PROCEDURE sp_SeguimientoEstadoCertificadosLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, EstadoCertificados, FechaEstado, Descripcion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoEstadoCertificados
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoEstadoCertificadosLoadDynamically
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @EstadoCertificados int = NULL,
    @FechaEstado datetime = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,2) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, EstadoCertificados, FechaEstado, Descripcion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoEstadoCertificados
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@EstadoCertificados IS NULL OR EstadoCertificados = @EstadoCertificados)
      AND (@FechaEstado IS NULL OR FechaEstado = @FechaEstado)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@UsuarioIdCreacion IS NULL OR UsuarioIdCreacion = @UsuarioIdCreacion)
      AND (@FechaModificacion IS NULL OR FechaModificacion = @FechaModificacion)
      AND (@UsuarioIdModificacion IS NULL OR UsuarioIdModificacion = @UsuarioIdModificacion)
      AND (@GrupoId IS NULL OR GrupoId = @GrupoId)
      AND (@Block IS NULL OR Block = @Block)
      AND (@UserBlock IS NULL OR UserBlock = @UserBlock)
END
GO

CREATE TABLE SeguimientoServicio1 (
    Id int,
    Carpeta nvarchar(200),
    NumeroOficializacion nvarchar(200),
    FechaOficializacion datetime,
    FechaCreacion datetime,
    UsuarioIdCreacion decimal(18,2),
    FechaModificacion datetime,
    UsuarioIdModificacion decimal(18,2),
    GrupoId decimal(18,2),
    Block int,
    UserBlock decimal(18,2),
    PRIMARY KEY (Id)
)
GO

CREATE PROCEDURE sp_SeguimientoServicio1Insert
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,2) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoServicio1 (Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock)
    VALUES (@Id, @Carpeta, @NumeroOficializacion, @FechaOficializacion, @FechaCreacion, @UsuarioIdCreacion,
        @FechaModificacion, @UsuarioIdModificacion, @GrupoId, @Block, @UserBlock)
    RETURN 0
END
GO

CREATE PROCEDURE sp_SeguimientoServicio1Update
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,2) = NULL
AS
BEGIN
    UPDATE SeguimientoServicio1 SET
        Carpeta = @Carpeta,
        NumeroOficializacion = @NumeroOficializacion,
        FechaOficializacion = @FechaOficializacion,
        FechaCreacion = @FechaCreacion,
        UsuarioIdCreacion = @UsuarioIdCreacion,
        FechaModificacion = @FechaModificacion,
        UsuarioIdModificacion = @UsuarioIdModificacion,
        GrupoId = @GrupoId,
        Block = @Block,
        UserBlock = @UserBlock
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoServicio1Delete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoServicio1 WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoServicio1LoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoServicio1
END
GO

CREATE PROCEDURE sp_SeguimientoServicio1LoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoServicio1
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoServicio1LoadDynamically
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,2) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoServicio1
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@NumeroOficializacion IS NULL OR NumeroOficializacion = @NumeroOficializacion)
      AND (@FechaOficializacion IS NULL OR FechaOficializacion = @FechaOficializacion)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@UsuarioIdCreacion IS NULL OR UsuarioIdCreacion = @UsuarioIdCreacion)
      AND (@FechaModificacion IS NULL OR FechaModificacion = @FechaModificacion)
      AND (@UsuarioIdModificacion IS NULL OR UsuarioIdModificacion = @UsuarioIdModificacion)
      AND (@GrupoId IS NULL OR GrupoId = @GrupoId)
      AND (@Block IS NULL OR Block = @Block)
      AND (@UserBlock IS NULL OR UserBlock = @UserBlock)
END
GO

CREATE TABLE SeguimientoServicio2 (
    Id int,
    Carpeta nvarchar(200),
    NumeroOficializacion nvarchar(200),
    FechaOficializacion datetime,
    FechaCreacion datetime,
    UsuarioIdCreacion decimal(18,2),
    FechaModificacion datetime,
    UsuarioIdModificacion decimal(18,2),
    GrupoId decimal(18,2),
    Block int,
    UserBlock decimal(18,2),
    PRIMARY KEY (Id)
)
GO

CREATE PROCEDURE sp_SeguimientoServicio2Insert
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,2) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoServicio2 (Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock)
    VALUES (@Id, @Carpeta, @NumeroOficializacion, @FechaOficializacion, @FechaCreacion, @UsuarioIdCreacion,
        @FechaModificacion, @UsuarioIdModificacion, @GrupoId, @Block, @UserBlock)
    RETURN 0
END
GO

CREATE PROCEDURE sp_SeguimientoServicio2Update
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,2) = NULL
AS
BEGIN
    UPDATE SeguimientoServicio2 SET
        Carpeta = @Carpeta,
        NumeroOficializacion = @NumeroOficializacion,
        FechaOficializacion = @FechaOficializacion,
        FechaCreacion = @FechaCreacion,
        UsuarioIdCreacion = @UsuarioIdCreacion,
        FechaModificacion = @FechaModificacion,
        UsuarioIdModificacion = @UsuarioIdModificacion,
        GrupoId = @GrupoId,
        Block = @Block,
        UserBlock = @UserBlock
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoServicio2Delete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoServicio2 WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoServicio2LoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoServicio2
END
GO

CREATE PROCEDURE sp_SeguimientoServicio2LoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoServicio2
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoServicio2LoadDynamically
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,2) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoServicio2
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@NumeroOficializacion IS NULL OR NumeroOficializacion = @NumeroOficializacion)
      AND (@FechaOficializacion IS NULL OR FechaOficializacion = @FechaOficializacion)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@UsuarioIdCreacion IS NULL OR UsuarioIdCreacion = @UsuarioIdCreacion)
      AND (@FechaModificacion IS NULL OR FechaModificacion = @FechaModificacion)
      AND (@UsuarioIdModificacion IS NULL OR UsuarioIdModificacion = @UsuarioIdModificacion)
      AND (@GrupoId IS NULL OR GrupoId = @GrupoId)
      AND (@Block IS NULL OR Block = @Block)
      AND (@UserBlock IS NULL OR UserBlock = @UserBlock)
END
GO

CREATE TABLE SeguimientoServicio3 (
    Id int,
    Carpeta nvarchar(200),
    NumeroOficializacion nvarchar(200),
    FechaOficializacion datetime,
    FechaCreacion datetime,
    UsuarioIdCreacion decimal(18,2),
    FechaModificacion datetime,
    UsuarioIdModificacion decimal(18,2),
    GrupoId decimal(18,2),
    Block int,
    UserBlock decimal(18,2),
    PRIMARY KEY (Id)
)
GO

CREATE PROCEDURE sp_SeguimientoServicio3Insert
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,2) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoServicio3 (Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock)
    VALUES (@Id, @Carpeta, @NumeroOficializacion, @FechaOficializacion, @FechaCreacion, @UsuarioIdCreacion,
        @FechaModificacion, @UsuarioIdModificacion, @GrupoId, @Block, @UserBlock)
    RETURN 0
END
GO

CREATE PROCEDURE sp_SeguimientoServicio3Update
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,2) = NULL
AS
BEGIN
    UPDATE SeguimientoServicio3 SET
        Carpeta = @Carpeta,
        NumeroOficializacion = @NumeroOficializacion,
        FechaOficializacion = @FechaOficializacion,
        FechaCreacion = @FechaCreacion,
        UsuarioIdCreacion = @UsuarioIdCreacion,
        FechaModificacion = @FechaModificacion,
        UsuarioIdModificacion = @UsuarioIdModificacion,
        GrupoId = @GrupoId,
        Block = @Block,
        UserBlock = @UserBlock
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoServicio3Delete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoServicio3 WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoServicio3LoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoServicio3
END
GO

CREATE PROCEDURE sp_SeguimientoServicio3LoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoServicio3
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoServicio3LoadDynamically
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,2) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoServicio3
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@NumeroOficializacion IS NULL OR NumeroOficializacion = @NumeroOficializacion)
      AND (@FechaOficializacion IS NULL OR FechaOficializacion = @FechaOficializacion)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@UsuarioIdCreacion IS NULL OR UsuarioIdCreacion = @UsuarioIdCreacion)
      AND (@FechaModificacion IS NULL OR FechaModificacion = @FechaModificacion)
      AND (@UsuarioIdModificacion IS NULL OR UsuarioIdModificacion = @UsuarioIdModificacion)
      AND (@GrupoId IS NULL OR GrupoId = @GrupoId)
      AND (@Block IS NULL OR Block = @Block)
      AND (@UserBlock IS NULL OR UserBlock = @UserBlock)
END
GO

CREATE TABLE SeguimientoServicio4 (
    Id int,
    Carpeta nvarchar(200),
    NumeroOficializacion nvarchar(200),
    FechaOficializacion datetime,
    FechaCreacion datetime,
    UsuarioIdCreacion decimal(18,2),
    FechaModificacion datetime,
    UsuarioIdModificacion decimal(18,2),
    GrupoId decimal(18,2),
    Block int,
    UserBlock decimal(18,2),
    PRIMARY KEY (Id)
)
GO

CREATE PROCEDURE sp_SeguimientoServicio4Insert
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,2) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoServicio4 (Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock)
    VALUES (@Id, @Carpeta, @NumeroOficializacion, @FechaOficializacion, @FechaCreacion, @UsuarioIdCreacion,
        @FechaModificacion, @UsuarioIdModificacion, @GrupoId, @Block, @UserBlock)
    RETURN 0
END
GO

CREATE PROCEDURE sp_SeguimientoServicio4Update
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,2) = NULL
AS
BEGIN
    UPDATE SeguimientoServicio4 SET
        Carpeta = @Carpeta,
        NumeroOficializacion = @NumeroOficializacion,
        FechaOficializacion = @FechaOficializacion,
        FechaCreacion = @FechaCreacion,
        UsuarioIdCreacion = @UsuarioIdCreacion,
        FechaModificacion = @FechaModificacion,
        UsuarioIdModificacion = @UsuarioIdModificacion,
        GrupoId = @GrupoId,
        Block = @Block,
        UserBlock = @UserBlock
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoServicio4Delete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoServicio4 WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoServicio4LoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoServicio4
END
GO

CREATE PROCEDURE sp_SeguimientoServicio4LoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoServicio4
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoServicio4LoadDynamically
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,2) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoServicio4
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@NumeroOficializacion IS NULL OR NumeroOficializacion = @NumeroOficializacion)
      AND (@FechaOficializacion IS NULL OR FechaOficializacion = @FechaOficializacion)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@UsuarioIdCreacion IS NULL OR UsuarioIdCreacion = @UsuarioIdCreacion)
      AND (@FechaModificacion IS NULL OR FechaModificacion = @FechaModificacion)
      AND (@UsuarioIdModificacion IS NULL OR UsuarioIdModificacion = @UsuarioIdModificacion)
      AND (@GrupoId IS NULL OR GrupoId = @GrupoId)
      AND (@Block IS NULL OR Block = @Block)
      AND (@UserBlock IS NULL OR UserBlock = @UserBlock)
END
GO

CREATE TABLE SeguimientoServicio5 (
    Id int,
    Carpeta nvarchar(200),
    NumeroOficializacion nvarchar(200),
    FechaOficializacion datetime,
    FechaCreacion datetime,
    UsuarioIdCreacion decimal(18,2),
    FechaModificacion datetime,
    UsuarioIdModificacion decimal(18,2),
    GrupoId decimal(18,2),
    Block int,
    UserBlock decimal(18,2),
    PRIMARY KEY (Id)
)
GO

CREATE PROCEDURE sp_SeguimientoServicio5Insert
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,2) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoServicio5 (Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock)
    VALUES (@Id, @Carpeta, @NumeroOficializacion, @FechaOficializacion, @FechaCreacion, @UsuarioIdCreacion,
        @FechaModificacion, @UsuarioIdModificacion, @GrupoId, @Block, @UserBlock)
    RETURN 0
END
GO

CREATE PROCEDURE sp_SeguimientoServicio5Update
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,2) = NULL
AS
BEGIN
    UPDATE SeguimientoServicio5 SET
        Carpeta = @Carpeta,
        NumeroOficializacion = @NumeroOficializacion,
        FechaOficializacion = @FechaOficializacion,
        FechaCreacion = @FechaCreacion,
        UsuarioIdCreacion = @UsuarioIdCreacion,
        FechaModificacion = @FechaModificacion,
        UsuarioIdModificacion = @UsuarioIdModificacion,
        GrupoId = @GrupoId,
        Block = @Block,
        UserBlock = @UserBlock
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoServicio5Delete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoServicio5 WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoServicio5LoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoServicio5
END
GO

CREATE PROCEDURE sp_SeguimientoServicio5LoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoServicio5
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoServicio5LoadDynamically
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,2) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion,
        FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoServicio5
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@NumeroOficializacion IS NULL OR NumeroOficializacion = @NumeroOficializacion)
      AND (@FechaOficializacion IS NULL OR FechaOficializacion = @FechaOficializacion)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@UsuarioIdCreacion IS NULL OR UsuarioIdCreacion = @UsuarioIdCreacion)
      AND (@FechaModificacion IS NULL OR FechaModificacion = @FechaModificacion)
      AND (@UsuarioIdModificacion IS NULL OR UsuarioIdModificacion = @UsuarioIdModificacion)
      AND (@GrupoId IS NULL OR GrupoId = @GrupoId)
      AND (@Block IS NULL OR Block = @Block)
      AND (@UserBlock IS NULL OR UserBlock = @UserBlock)
END
GO

CREATE TABLE SeguimientoRelaciones (
    ParentId int,
    IdSeguimiento int,
    PRIMARY KEY (ParentId, IdSeguimiento)
)
GO

CREATE PROCEDURE sp_SeguimientoRelacionesInsert
    @ParentId int = NULL,
    @IdSeguimiento int = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoRelaciones (ParentId, IdSeguimiento)
    VALUES (@ParentId, @IdSeguimiento)
    RETURN 0
END
GO

CREATE PROCEDURE sp_SeguimientoRelacionesUpdate
    @ParentId int = NULL,
    @IdSeguimiento int = NULL
AS
BEGIN
    UPDATE SeguimientoRelaciones SET

    WHERE ParentId = @ParentId AND IdSeguimiento = @IdSeguimiento
END
GO

CREATE PROCEDURE sp_SeguimientoRelacionesDelete
    @ParentId int = NULL,
    @IdSeguimiento int = NULL
AS
BEGIN
    DELETE FROM SeguimientoRelaciones WHERE ParentId = @ParentId AND IdSeguimiento = @IdSeguimiento
END
GO

CREATE PROCEDURE sp_SeguimientoRelacionesLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT ParentId, IdSeguimiento
    FROM SeguimientoRelaciones
END
GO

CREATE PROCEDURE sp_SeguimientoRelacionesLoadByPrimaryKey
    @ParentId int = NULL,
    @IdSeguimiento int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ParentId, IdSeguimiento
    FROM SeguimientoRelaciones
    WHERE ParentId = @ParentId AND IdSeguimiento = @IdSeguimiento
END
GO

CREATE PROCEDURE sp_SeguimientoRelacionesLoadDynamically
    @ParentId int = NULL,
    @IdSeguimiento int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ParentId, IdSeguimiento
    FROM SeguimientoRelaciones
    WHERE (@ParentId IS NULL OR ParentId = @ParentId)
      AND (@IdSeguimiento IS NULL OR IdSeguimiento = @IdSeguimiento)
END
GO

CREATE TABLE SeguimientoOperPendientes (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Despacho nvarchar(200),
    Destinacion nvarchar(200),
    DeclaracionACancelar nvarchar(200),
    IntencionRoot int,
    IntencionPadre int,
    Procesado int,
    FechaCreacion datetime,
    FechaProcesado datetime,
    UsuarioIdModificacion decimal(18,2),
    Interno nvarchar(200)
)
GO

CREATE PROCEDURE sp_SeguimientoOperPendientesInsert
    @Id int = NULL OUTPUT,
    @Despacho nvarchar(200) = NULL,
    @Destinacion nvarchar(200) = NULL,
    @DeclaracionACancelar nvarchar(200) = NULL,
    @IntencionRoot int = NULL,
    @IntencionPadre int = NULL,
    @Procesado int = NULL,
    @FechaCreacion datetime = NULL,
    @FechaProcesado datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @Interno nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoOperPendientes (Despacho, Destinacion, DeclaracionACancelar, IntencionRoot, IntencionPadre, Procesado,
        FechaCreacion, FechaProcesado, UsuarioIdModificacion, Interno)
    VALUES (@Despacho, @Destinacion, @DeclaracionACancelar, @IntencionRoot, @IntencionPadre, @Procesado,
        @FechaCreacion, @FechaProcesado, @UsuarioIdModificacion, @Interno)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_SeguimientoOperPendientesUpdate
    @Id int = NULL,
    @Despacho nvarchar(200) = NULL,
    @Destinacion nvarchar(200) = NULL,
    @DeclaracionACancelar nvarchar(200) = NULL,
    @IntencionRoot int = NULL,
    @IntencionPadre int = NULL,
    @Procesado int = NULL,
    @FechaCreacion datetime = NULL,
    @FechaProcesado datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @Interno nvarchar(200) = NULL
AS
BEGIN
    UPDATE SeguimientoOperPendientes SET
        Despacho = @Despacho,
        Destinacion = @Destinacion,
        DeclaracionACancelar = @DeclaracionACancelar,
        IntencionRoot = @IntencionRoot,
        IntencionPadre = @IntencionPadre,
        Procesado = @Procesado,
        FechaCreacion = @FechaCreacion,
        FechaProcesado = @FechaProcesado,
        UsuarioIdModificacion = @UsuarioIdModificacion,
        Interno = @Interno
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoOperPendientesDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoOperPendientes WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoOperPendientesLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Despacho, Destinacion, DeclaracionACancelar, IntencionRoot, IntencionPadre, Procesado,
        FechaCreacion, FechaProcesado, UsuarioIdModificacion, Interno
    FROM SeguimientoOperPendientes
END
GO

CREATE PROCEDURE sp_SeguimientoOperPendientesLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Despacho, Destinacion, DeclaracionACancelar, IntencionRoot, IntencionPadre, Procesado,
        FechaCreacion, FechaProcesado, UsuarioIdModificacion, Interno
    FROM SeguimientoOperPendientes
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoOperPendientesLoadDynamically
    @Id int = NULL,
    @Despacho nvarchar(200) = NULL,
    @Destinacion nvarchar(200) = NULL,
    @DeclaracionACancelar nvarchar(200) = NULL,
    @IntencionRoot int = NULL,
    @IntencionPadre int = NULL,
    @Procesado int = NULL,
    @FechaCreacion datetime = NULL,
    @FechaProcesado datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @Interno nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Despacho, Destinacion, DeclaracionACancelar, IntencionRoot, IntencionPadre, Procesado,
        FechaCreacion, FechaProcesado, UsuarioIdModificacion, Interno
    FROM SeguimientoOperPendientes
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Despacho IS NULL OR Despacho = @Despacho)
      AND (@Destinacion IS NULL OR Destinacion = @Destinacion)
      AND (@DeclaracionACancelar IS NULL OR DeclaracionACancelar = @DeclaracionACancelar)
      AND (@IntencionRoot IS NULL OR IntencionRoot = @IntencionRoot)
      AND (@IntencionPadre IS NULL OR IntencionPadre = @IntencionPadre)
      AND (@Procesado IS NULL OR Procesado = @Procesado)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@FechaProcesado IS NULL OR FechaProcesado = @FechaProcesado)
      AND (@UsuarioIdModificacion IS NULL OR UsuarioIdModificacion = @UsuarioIdModificacion)
      AND (@Interno IS NULL OR Interno = @Interno)
END
GO

-- Pending operations whose id, dispatch, destination or cancelled declaration match the search
-- text (the caller sends the same text in each), or whose root/parent intention is that number.
CREATE PROCEDURE sp_SeguimientoOperPendientesLoadSearch
    @Id int = NULL,
    @Despacho nvarchar(200) = NULL,
    @Destinacion nvarchar(200) = NULL,
    @DeclaracionACancelar nvarchar(200) = NULL,
    @IntencionRoot int = NULL,
    @IntencionPadre int = NULL,
    @Procesado int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Despacho, Destinacion, DeclaracionACancelar, IntencionRoot, IntencionPadre, Procesado,
        FechaCreacion, FechaProcesado, UsuarioIdModificacion, Interno
    FROM SeguimientoOperPendientes
    WHERE (Id = @Id
           OR Despacho LIKE '%' + @Despacho + '%'
           OR Destinacion LIKE '%' + @Destinacion + '%'
           OR DeclaracionACancelar LIKE '%' + @DeclaracionACancelar + '%'
           OR IntencionRoot = @IntencionRoot
           OR IntencionPadre = @IntencionPadre)
      AND (@Procesado IS NULL OR Procesado = @Procesado)
END
GO

CREATE TABLE SimupOficializaciones (
    ID int IDENTITY(1,1) PRIMARY KEY,
    IdSeguimiento int,
    Carpeta nvarchar(200),
    NumeroDespacho nvarchar(200),
    VuestraReferencia nvarchar(200),
    CuitDespachante nvarchar(200),
    CuitImpoExpo nvarchar(200),
    Creacion datetime,
    Procesado int,
    FechaProceso datetime,
    CarpetaBase nvarchar(200),
    FechaOficializacion datetime,
    TipoImpoExpo nvarchar(200)
)
GO

CREATE PROCEDURE sp_SimupOficializacionesInsert
    @ID int = NULL OUTPUT,
    @IdSeguimiento int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroDespacho nvarchar(200) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @CuitDespachante nvarchar(200) = NULL,
    @CuitImpoExpo nvarchar(200) = NULL,
    @Creacion datetime = NULL,
    @Procesado int = NULL,
    @FechaProceso datetime = NULL,
    @CarpetaBase nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @TipoImpoExpo nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SimupOficializaciones (IdSeguimiento, Carpeta, NumeroDespacho, VuestraReferencia, CuitDespachante, CuitImpoExpo, Creacion,
        Procesado, FechaProceso, CarpetaBase, FechaOficializacion, TipoImpoExpo)
    VALUES (@IdSeguimiento, @Carpeta, @NumeroDespacho, @VuestraReferencia, @CuitDespachante, @CuitImpoExpo,
        @Creacion, @Procesado, @FechaProceso, @CarpetaBase, @FechaOficializacion, @TipoImpoExpo)
    SET @ID = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_SimupOficializacionesUpdate
    @ID int = NULL,
    @IdSeguimiento int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroDespacho nvarchar(200) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @CuitDespachante nvarchar(200) = NULL,
    @CuitImpoExpo nvarchar(200) = NULL,
    @Creacion datetime = NULL,
    @Procesado int = NULL,
    @FechaProceso datetime = NULL,
    @CarpetaBase nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @TipoImpoExpo nvarchar(200) = NULL
AS
BEGIN
    UPDATE SimupOficializaciones SET
        IdSeguimiento = @IdSeguimiento,
        Carpeta = @Carpeta,
        NumeroDespacho = @NumeroDespacho,
        VuestraReferencia = @VuestraReferencia,
        CuitDespachante = @CuitDespachante,
        CuitImpoExpo = @CuitImpoExpo,
        Creacion = @Creacion,
        Procesado = @Procesado,
        FechaProceso = @FechaProceso,
        CarpetaBase = @CarpetaBase,
        FechaOficializacion = @FechaOficializacion,
        TipoImpoExpo = @TipoImpoExpo
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_SimupOficializacionesDelete
    @ID int = NULL
AS
BEGIN
    DELETE FROM SimupOficializaciones WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_SimupOficializacionesLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, IdSeguimiento, Carpeta, NumeroDespacho, VuestraReferencia, CuitDespachante, CuitImpoExpo,
        Creacion, Procesado, FechaProceso, CarpetaBase, FechaOficializacion, TipoImpoExpo
    FROM SimupOficializaciones
END
GO

CREATE PROCEDURE sp_SimupOficializacionesLoadByPrimaryKey
    @ID int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, IdSeguimiento, Carpeta, NumeroDespacho, VuestraReferencia, CuitDespachante, CuitImpoExpo,
        Creacion, Procesado, FechaProceso, CarpetaBase, FechaOficializacion, TipoImpoExpo
    FROM SimupOficializaciones
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_SimupOficializacionesLoadDynamically
    @ID int = NULL,
    @IdSeguimiento int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroDespacho nvarchar(200) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @CuitDespachante nvarchar(200) = NULL,
    @CuitImpoExpo nvarchar(200) = NULL,
    @Creacion datetime = NULL,
    @Procesado int = NULL,
    @FechaProceso datetime = NULL,
    @CarpetaBase nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @TipoImpoExpo nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, IdSeguimiento, Carpeta, NumeroDespacho, VuestraReferencia, CuitDespachante, CuitImpoExpo,
        Creacion, Procesado, FechaProceso, CarpetaBase, FechaOficializacion, TipoImpoExpo
    FROM SimupOficializaciones
    WHERE (@ID IS NULL OR ID = @ID)
      AND (@IdSeguimiento IS NULL OR IdSeguimiento = @IdSeguimiento)
      AND (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@NumeroDespacho IS NULL OR NumeroDespacho = @NumeroDespacho)
      AND (@VuestraReferencia IS NULL OR VuestraReferencia = @VuestraReferencia)
      AND (@CuitDespachante IS NULL OR CuitDespachante = @CuitDespachante)
      AND (@CuitImpoExpo IS NULL OR CuitImpoExpo = @CuitImpoExpo)
      AND (@Creacion IS NULL OR Creacion = @Creacion)
      AND (@Procesado IS NULL OR Procesado = @Procesado)
      AND (@FechaProceso IS NULL OR FechaProceso = @FechaProceso)
      AND (@CarpetaBase IS NULL OR CarpetaBase = @CarpetaBase)
      AND (@FechaOficializacion IS NULL OR FechaOficializacion = @FechaOficializacion)
      AND (@TipoImpoExpo IS NULL OR TipoImpoExpo = @TipoImpoExpo)
END
GO

CREATE TABLE SimupOficializacones (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Carpeta nvarchar(200),
    NumeroDespacho nvarchar(200),
    VuestraReferencia nvarchar(200),
    CuitDespachante nvarchar(200),
    CuitImpoExpo nvarchar(200),
    Creacion datetime,
    Procesado int,
    FechaProceso datetime
)
GO

CREATE PROCEDURE sp_SimupOficializaconesInsert
    @ID int = NULL OUTPUT,
    @Carpeta nvarchar(200) = NULL,
    @NumeroDespacho nvarchar(200) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @CuitDespachante nvarchar(200) = NULL,
    @CuitImpoExpo nvarchar(200) = NULL,
    @Creacion datetime = NULL,
    @Procesado int = NULL,
    @FechaProceso datetime = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SimupOficializacones (Carpeta, NumeroDespacho, VuestraReferencia, CuitDespachante, CuitImpoExpo, Creacion, Procesado,
        FechaProceso)
    VALUES (@Carpeta, @NumeroDespacho, @VuestraReferencia, @CuitDespachante, @CuitImpoExpo, @Creacion,
        @Procesado, @FechaProceso)
    SET @ID = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_SimupOficializaconesUpdate
    @ID int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroDespacho nvarchar(200) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @CuitDespachante nvarchar(200) = NULL,
    @CuitImpoExpo nvarchar(200) = NULL,
    @Creacion datetime = NULL,
    @Procesado int = NULL,
    @FechaProceso datetime = NULL
AS
BEGIN
    UPDATE SimupOficializacones SET
        Carpeta = @Carpeta,
        NumeroDespacho = @NumeroDespacho,
        VuestraReferencia = @VuestraReferencia,
        CuitDespachante = @CuitDespachante,
        CuitImpoExpo = @CuitImpoExpo,
        Creacion = @Creacion,
        Procesado = @Procesado,
        FechaProceso = @FechaProceso
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_SimupOficializaconesDelete
    @ID int = NULL
AS
BEGIN
    DELETE FROM SimupOficializacones WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_SimupOficializaconesLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Carpeta, NumeroDespacho, VuestraReferencia, CuitDespachante, CuitImpoExpo, Creacion, Procesado,
        FechaProceso
    FROM SimupOficializacones
END
GO

CREATE PROCEDURE sp_SimupOficializaconesLoadByPrimaryKey
    @ID int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Carpeta, NumeroDespacho, VuestraReferencia, CuitDespachante, CuitImpoExpo, Creacion, Procesado,
        FechaProceso
    FROM SimupOficializacones
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_SimupOficializaconesLoadDynamically
    @ID int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroDespacho nvarchar(200) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @CuitDespachante nvarchar(200) = NULL,
    @CuitImpoExpo nvarchar(200) = NULL,
    @Creacion datetime = NULL,
    @Procesado int = NULL,
    @FechaProceso datetime = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Carpeta, NumeroDespacho, VuestraReferencia, CuitDespachante, CuitImpoExpo, Creacion, Procesado,
        FechaProceso
    FROM SimupOficializacones
    WHERE (@ID IS NULL OR ID = @ID)
      AND (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@NumeroDespacho IS NULL OR NumeroDespacho = @NumeroDespacho)
      AND (@VuestraReferencia IS NULL OR VuestraReferencia = @VuestraReferencia)
      AND (@CuitDespachante IS NULL OR CuitDespachante = @CuitDespachante)
      AND (@CuitImpoExpo IS NULL OR CuitImpoExpo = @CuitImpoExpo)
      AND (@Creacion IS NULL OR Creacion = @Creacion)
      AND (@Procesado IS NULL OR Procesado = @Procesado)
      AND (@FechaProceso IS NULL OR FechaProceso = @FechaProceso)
END
GO

CREATE TABLE SeguimientoUploadFile (
    ID int IDENTITY(1,1) PRIMARY KEY,
    FileName nvarchar(500),
    Fecha datetime,
    UsuarioId decimal(18,2),
    GrupoId decimal(18,2),
    Observacion nvarchar(1000),
    IdSeguimiento int
)
GO

CREATE PROCEDURE sp_SeguimientoUploadFileInsert
    @ID int = NULL OUTPUT,
    @FileName nvarchar(500) = NULL,
    @Fecha datetime = NULL,
    @UsuarioId decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Observacion nvarchar(1000) = NULL,
    @IdSeguimiento int = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoUploadFile (FileName, Fecha, UsuarioId, GrupoId, Observacion, IdSeguimiento)
    VALUES (@FileName, @Fecha, @UsuarioId, @GrupoId, @Observacion, @IdSeguimiento)
    SET @ID = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_SeguimientoUploadFileUpdate
    @ID int = NULL,
    @FileName nvarchar(500) = NULL,
    @Fecha datetime = NULL,
    @UsuarioId decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Observacion nvarchar(1000) = NULL,
    @IdSeguimiento int = NULL
AS
BEGIN
    UPDATE SeguimientoUploadFile SET
        FileName = @FileName,
        Fecha = @Fecha,
        UsuarioId = @UsuarioId,
        GrupoId = @GrupoId,
        Observacion = @Observacion,
        IdSeguimiento = @IdSeguimiento
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_SeguimientoUploadFileDelete
    @ID int = NULL
AS
BEGIN
    DELETE FROM SeguimientoUploadFile WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_SeguimientoUploadFileLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, FileName, Fecha, UsuarioId, GrupoId, Observacion, IdSeguimiento
    FROM SeguimientoUploadFile
END
GO

CREATE PROCEDURE sp_SeguimientoUploadFileLoadByPrimaryKey
    @ID int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, FileName, Fecha, UsuarioId, GrupoId, Observacion, IdSeguimiento
    FROM SeguimientoUploadFile
    WHERE ID = @ID
END
GO
