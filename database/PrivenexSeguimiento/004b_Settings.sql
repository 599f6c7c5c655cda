-- Part 004 (root files S-Z): per-PC settings and grid layouts, folder documents and references, document types, person types, vias
-- Tables and the procedures these classes call. Generated CRUD shape: XInsert (RETURN 0, @Id OUTPUT
-- where the caller reads it), XUpdate (rows affected), XDelete, XLoadByPrimaryKey, XLoadAll,
-- XLoadDynamically (a NULL parameter means no filter). Every parameter defaults to NULL.

CREATE TABLE Settings (
    Id int IDENTITY(1,1) PRIMARY KEY,
    NameComputer nvarchar(200),
    FormName nvarchar(200),
    Key nvarchar(200),
    Value nvarchar(4000)
)
GO

CREATE PROCEDURE proc_SettingsInsert
    @NameComputer nvarchar(200) = NULL,
    @FormName nvarchar(200) = NULL,
    @Key nvarchar(200) = NULL,
    @Value nvarchar(4000) = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Settings (NameComputer, FormName, Key, Value)
    VALUES (@NameComputer, @FormName, @Key, @Value)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_SettingsUpdate
    @Id int = NULL,
    @NameComputer nvarchar(200) = NULL,
    @FormName nvarchar(200) = NULL,
    @Key nvarchar(200) = NULL,
    @Value nvarchar(4000) = NULL
AS
BEGIN
    UPDATE Settings SET
        NameComputer = @NameComputer,
        FormName = @FormName,
        Key = @Key,
        Value = @Value
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SettingsDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM Settings WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SettingsLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, NameComputer, FormName, Key, Value
    FROM Settings
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SettingsLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, NameComputer, FormName, Key, Value
    FROM Settings
END
GO

CREATE PROCEDURE proc_SettingsLoadDynamically
    @Id int = NULL,
    @NameComputer nvarchar(200) = NULL,
    @FormName nvarchar(200) = NULL,
    @Key nvarchar(200) = NULL,
    @Value nvarchar(4000) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, NameComputer, FormName, Key, Value
    FROM Settings
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@NameComputer IS NULL OR NameComputer = @NameComputer)
      AND (@FormName IS NULL OR FormName = @FormName)
      AND (@Key IS NULL OR Key = @Key)
      AND (@Value IS NULL OR Value = @Value)
END
GO

CREATE TABLE SeguimientoGridFavoritos (
    Id int IDENTITY(1,1) PRIMARY KEY,
    NameComputer nvarchar(200),
    FormName nvarchar(200),
    TipoVista nvarchar(200),
    Nombre nvarchar(200),
    Descripcion nvarchar(500),
    LayoutXml nvarchar(4000),
    FechaCreacion datetime,
    FechaModificacion datetime
)
GO

CREATE TABLE SeguimientoDocumentos (
    Id int IDENTITY(1,1) PRIMARY KEY,
    IdSeguimiento int,
    Nombre nvarchar(200),
    Referencia nvarchar(200),
    FechaOriginal datetime,
    FechaCopia datetime,
    IdTipoDocumento int,
    FullPath nvarchar(500),
    md5 nvarchar(200),
    Descripcion nvarchar(500)
)
GO

CREATE PROCEDURE proc_SeguimientoDocumentosInsert
    @IdSeguimiento int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Referencia nvarchar(200) = NULL,
    @FechaOriginal datetime = NULL,
    @FechaCopia datetime = NULL,
    @IdTipoDocumento int = NULL,
    @FullPath nvarchar(500) = NULL,
    @md5 nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoDocumentos (IdSeguimiento, Nombre, Referencia, FechaOriginal, FechaCopia, IdTipoDocumento, FullPath, md5, Descripcion)
    VALUES (@IdSeguimiento, @Nombre, @Referencia, @FechaOriginal, @FechaCopia, @IdTipoDocumento, @FullPath, @md5, @Descripcion)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_SeguimientoDocumentosUpdate
    @Id int = NULL,
    @IdSeguimiento int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Referencia nvarchar(200) = NULL,
    @FechaOriginal datetime = NULL,
    @FechaCopia datetime = NULL,
    @IdTipoDocumento int = NULL,
    @FullPath nvarchar(500) = NULL,
    @md5 nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    UPDATE SeguimientoDocumentos SET
        IdSeguimiento = @IdSeguimiento,
        Nombre = @Nombre,
        Referencia = @Referencia,
        FechaOriginal = @FechaOriginal,
        FechaCopia = @FechaCopia,
        IdTipoDocumento = @IdTipoDocumento,
        FullPath = @FullPath,
        md5 = @md5,
        Descripcion = @Descripcion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoDocumentosDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoDocumentos WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoDocumentosLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdSeguimiento, Nombre, Referencia, FechaOriginal, FechaCopia, IdTipoDocumento, FullPath, md5, Descripcion
    FROM SeguimientoDocumentos
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoDocumentosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdSeguimiento, Nombre, Referencia, FechaOriginal, FechaCopia, IdTipoDocumento, FullPath, md5, Descripcion
    FROM SeguimientoDocumentos
END
GO

CREATE PROCEDURE proc_SeguimientoDocumentosLoadDynamically
    @Id int = NULL,
    @IdSeguimiento int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Referencia nvarchar(200) = NULL,
    @FechaOriginal datetime = NULL,
    @FechaCopia datetime = NULL,
    @IdTipoDocumento int = NULL,
    @FullPath nvarchar(500) = NULL,
    @md5 nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdSeguimiento, Nombre, Referencia, FechaOriginal, FechaCopia, IdTipoDocumento, FullPath, md5, Descripcion
    FROM SeguimientoDocumentos
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@IdSeguimiento IS NULL OR IdSeguimiento = @IdSeguimiento)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
      AND (@Referencia IS NULL OR Referencia = @Referencia)
      AND (@FechaOriginal IS NULL OR FechaOriginal = @FechaOriginal)
      AND (@FechaCopia IS NULL OR FechaCopia = @FechaCopia)
      AND (@IdTipoDocumento IS NULL OR IdTipoDocumento = @IdTipoDocumento)
      AND (@FullPath IS NULL OR FullPath = @FullPath)
      AND (@md5 IS NULL OR md5 = @md5)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
END
GO

CREATE TABLE SeguimientoReferencias (
    Id int IDENTITY(1,1) PRIMARY KEY,
    IdSeguimiento int,
    Referencia nvarchar(200),
    Descripcion nvarchar(500),
    FechaCreacion datetime,
    UsuarioIdCreacion decimal(18,0),
    FechaModificacion datetime,
    UsuarioIdModificacion decimal(18,0),
    GrupoId decimal(18,0),
    Observacion nvarchar(1000)
)
GO

CREATE PROCEDURE proc_SeguimientoReferenciasInsert
    @IdSeguimiento int = NULL,
    @Referencia nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @Observacion nvarchar(1000) = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoReferencias (IdSeguimiento, Referencia, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Observacion)
    VALUES (@IdSeguimiento, @Referencia, @Descripcion, @FechaCreacion, @UsuarioIdCreacion, @FechaModificacion, @UsuarioIdModificacion, @GrupoId, @Observacion)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_SeguimientoReferenciasUpdate
    @Id int = NULL,
    @IdSeguimiento int = NULL,
    @Referencia nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @Observacion nvarchar(1000) = NULL
AS
BEGIN
    UPDATE SeguimientoReferencias SET
        IdSeguimiento = @IdSeguimiento,
        Referencia = @Referencia,
        Descripcion = @Descripcion,
        FechaCreacion = @FechaCreacion,
        UsuarioIdCreacion = @UsuarioIdCreacion,
        FechaModificacion = @FechaModificacion,
        UsuarioIdModificacion = @UsuarioIdModificacion,
        GrupoId = @GrupoId,
        Observacion = @Observacion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoReferenciasDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoReferencias WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoReferenciasLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdSeguimiento, Referencia, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Observacion
    FROM SeguimientoReferencias
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoReferenciasLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdSeguimiento, Referencia, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Observacion
    FROM SeguimientoReferencias
END
GO

CREATE PROCEDURE proc_SeguimientoReferenciasLoadDynamically
    @Id int = NULL,
    @IdSeguimiento int = NULL,
    @Referencia nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @Observacion nvarchar(1000) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdSeguimiento, Referencia, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Observacion
    FROM SeguimientoReferencias
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@IdSeguimiento IS NULL OR IdSeguimiento = @IdSeguimiento)
      AND (@Referencia IS NULL OR Referencia = @Referencia)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@UsuarioIdCreacion IS NULL OR UsuarioIdCreacion = @UsuarioIdCreacion)
      AND (@FechaModificacion IS NULL OR FechaModificacion = @FechaModificacion)
      AND (@UsuarioIdModificacion IS NULL OR UsuarioIdModificacion = @UsuarioIdModificacion)
      AND (@GrupoId IS NULL OR GrupoId = @GrupoId)
      AND (@Observacion IS NULL OR Observacion = @Observacion)
END
GO

CREATE TABLE TiposDocumentos (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Documento nvarchar(200)
)
GO

CREATE PROCEDURE proc_TiposDocumentosInsert
    @Documento nvarchar(200) = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO TiposDocumentos (Documento)
    VALUES (@Documento)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_TiposDocumentosUpdate
    @Id int = NULL,
    @Documento nvarchar(200) = NULL
AS
BEGIN
    UPDATE TiposDocumentos SET
        Documento = @Documento
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_TiposDocumentosDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM TiposDocumentos WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_TiposDocumentosLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Documento
    FROM TiposDocumentos
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_TiposDocumentosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Documento
    FROM TiposDocumentos
END
GO

CREATE PROCEDURE proc_TiposDocumentosLoadDynamically
    @Id int = NULL,
    @Documento nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Documento
    FROM TiposDocumentos
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Documento IS NULL OR Documento = @Documento)
END
GO

CREATE TABLE TipoPersona (
    Id int IDENTITY(1,1) PRIMARY KEY,
    NombreCorto nvarchar(200),
    Nombre nvarchar(200),
    Descripcion nvarchar(500)
)
GO

CREATE PROCEDURE proc_TipoPersonaInsert
    @Id int = NULL,
    @NombreCorto nvarchar(200) = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO TipoPersona (NombreCorto, Nombre, Descripcion)
    VALUES (@NombreCorto, @Nombre, @Descripcion)
    RETURN 0
END
GO

CREATE PROCEDURE proc_TipoPersonaUpdate
    @Id int = NULL,
    @NombreCorto nvarchar(200) = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    UPDATE TipoPersona SET
        NombreCorto = @NombreCorto,
        Nombre = @Nombre,
        Descripcion = @Descripcion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_TipoPersonaDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM TipoPersona WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_TipoPersonaLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, NombreCorto, Nombre, Descripcion
    FROM TipoPersona
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_TipoPersonaLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, NombreCorto, Nombre, Descripcion
    FROM TipoPersona
END
GO

CREATE PROCEDURE proc_TipoPersonaLoadDynamically
    @Id int = NULL,
    @NombreCorto nvarchar(200) = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, NombreCorto, Nombre, Descripcion
    FROM TipoPersona
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@NombreCorto IS NULL OR NombreCorto = @NombreCorto)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
END
GO

CREATE TABLE Vias (
    ID nvarchar(10) PRIMARY KEY,
    Descripcion nvarchar(500)
)
GO

CREATE PROCEDURE proc_ViasInsert
    @ID nvarchar(10) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Vias (ID, Descripcion)
    VALUES (@ID, @Descripcion)
    RETURN 0
END
GO

CREATE PROCEDURE proc_ViasUpdate
    @ID nvarchar(10) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    UPDATE Vias SET
        Descripcion = @Descripcion
    WHERE ID = @ID
END
GO

CREATE PROCEDURE proc_ViasDelete
    @Id nvarchar(10) = NULL
AS
BEGIN
    DELETE FROM Vias WHERE ID = @Id
END
GO

CREATE PROCEDURE proc_ViasLoadByPrimaryKey
    @ID nvarchar(10) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Descripcion
    FROM Vias
    WHERE ID = @ID
END
GO

CREATE PROCEDURE proc_ViasLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Descripcion
    FROM Vias
END
GO

CREATE PROCEDURE proc_ViasLoadDynamically
    @ID nvarchar(10) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Descripcion
    FROM Vias
    WHERE (@ID IS NULL OR ID = @ID)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
END
GO

CREATE PROCEDURE proc_SeguimientoGridFavoritosInsert
    @Id int = NULL OUTPUT,
    @NameComputer nvarchar(200) = NULL,
    @FormName nvarchar(200) = NULL,
    @TipoVista nvarchar(200) = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @LayoutXml nvarchar(4000) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoGridFavoritos (NameComputer, FormName, TipoVista, Nombre, Descripcion, LayoutXml, FechaCreacion, FechaModificacion)
    VALUES (@NameComputer, @FormName, @TipoVista, @Nombre, @Descripcion, @LayoutXml, GETDATE(), GETDATE())
    SET @Id = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE proc_SeguimientoGridFavoritosUpdate
    @Id int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @LayoutXml nvarchar(4000) = NULL
AS
BEGIN
    -- a NULL @LayoutXml keeps the stored layout (a rename or a new description only)
    UPDATE SeguimientoGridFavoritos SET Nombre = @Nombre, Descripcion = @Descripcion, LayoutXml = ISNULL(@LayoutXml, LayoutXml), FechaModificacion = GETDATE()
    WHERE Id = @Id
END
GO
CREATE PROCEDURE proc_SeguimientoGridFavoritosDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoGridFavoritos WHERE Id = @Id
END
GO
CREATE PROCEDURE proc_SeguimientoGridFavoritosSelectByUsuarioFormTipo
    @NameComputer nvarchar(200) = NULL,
    @FormName nvarchar(200) = NULL,
    @TipoVista nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, NameComputer, FormName, TipoVista, Nombre, Descripcion, LayoutXml, FechaCreacion, FechaModificacion FROM SeguimientoGridFavoritos
    WHERE NameComputer = @NameComputer AND FormName = @FormName AND TipoVista = @TipoVista
    ORDER BY Nombre
END
GO
CREATE PROCEDURE proc_SeguimientoGridFavoritosSelectByNombre
    @NameComputer nvarchar(200) = NULL,
    @FormName nvarchar(200) = NULL,
    @TipoVista nvarchar(200) = NULL,
    @Nombre nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, NameComputer, FormName, TipoVista, Nombre, Descripcion, LayoutXml, FechaCreacion, FechaModificacion FROM SeguimientoGridFavoritos
    WHERE NameComputer = @NameComputer AND FormName = @FormName AND TipoVista = @TipoVista AND Nombre = @Nombre
END
GO

-- References of folders matching part of a reference and/or description, optionally of one service.
CREATE PROCEDURE proc_SeguimientoReferenciaFind
    @Referencia nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @IdServicio int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT r.Id, r.IdSeguimiento, r.Referencia, r.Descripcion, r.FechaCreacion, r.UsuarioIdCreacion, r.FechaModificacion, r.UsuarioIdModificacion, r.GrupoId, r.Observacion
    FROM SeguimientoReferencias r
    JOIN SeguimientoEstado1 s ON s.Id = r.IdSeguimiento
    WHERE (@Referencia IS NULL OR r.Referencia LIKE '%' + @Referencia + '%')
      AND (@Descripcion IS NULL OR r.Descripcion LIKE '%' + @Descripcion + '%')
      AND (@IdServicio IS NULL OR s.IdServicio = @IdServicio)
END
GO
