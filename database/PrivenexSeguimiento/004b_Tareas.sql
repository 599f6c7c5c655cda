-- Part 004 (root files S-Z): tasks of folders (SeguimientoTareas), task types, task templates per operation and sub-regime
-- Tables and the procedures these classes call. Generated CRUD shape: XInsert (RETURN 0, @Id OUTPUT
-- where the caller reads it), XUpdate (rows affected), XDelete, XLoadByPrimaryKey, XLoadAll,
-- XLoadDynamically (a NULL parameter means no filter). Every parameter defaults to NULL.

CREATE TABLE SeguimientoTareas (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Carpeta nvarchar(200),
    IdSeguimiento int,
    IdSeguimientoTareas int,
    IdEstado int,
    Nombre nvarchar(200),
    Descripcion nvarchar(500),
    FechaInicio datetime,
    PlazoDiasHabiles int,
    FechaFin datetime,
    Finalizado int,
    FechaFinalizado datetime,
    Pospuesto int,
    FechaPospuesto datetime,
    Descartar int,
    IDTipoTarea int,
    FechaCreacion datetime,
    UsuarioIdCreacion decimal(18,0),
    FechaModificacion datetime,
    UsuarioIdModificacion decimal(18,0),
    GrupoId decimal(18,0),
    Referencia nvarchar(200),
    AlertaVencimiento int,
    Reportar int,
    EnviaMail int,
    ConVencimiento int,
    Baja int,
    Orden int,
    IngresarFechaFinalizado int,
    EnviarDatosContables int,
    GuardarTipoDocumento int,
    IdTipoDocumento int,
    RegistrarEstadoOperacion int,
    NotificacionInterna int,
    IdServicio int,
    Sistemas int,
    ContarDesdeOficializacion int,
    MinutosDuracion int,
    HoraInicio nvarchar(200),
    PlazoDias int,
    CantDiasParaInicio int,
    AlertaVencimientoXEmail int,
    SendMail int,
    SendMailSummary int,
    Booleana int,
    ResultadoBoolean int
)
GO

CREATE PROCEDURE proc_SeguimientoTareasInsert
    @Carpeta nvarchar(200) = NULL,
    @IdSeguimiento int = NULL,
    @IdSeguimientoTareas int = NULL,
    @IdEstado int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaInicio datetime = NULL,
    @PlazoDiasHabiles int = NULL,
    @FechaFin datetime = NULL,
    @Finalizado int = NULL,
    @FechaFinalizado datetime = NULL,
    @Pospuesto int = NULL,
    @FechaPospuesto datetime = NULL,
    @Descartar int = NULL,
    @IDTipoTarea int = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @Referencia nvarchar(200) = NULL,
    @AlertaVencimiento int = NULL,
    @Reportar int = NULL,
    @EnviaMail int = NULL,
    @ConVencimiento int = NULL,
    @Baja int = NULL,
    @Orden int = NULL,
    @IngresarFechaFinalizado int = NULL,
    @EnviarDatosContables int = NULL,
    @GuardarTipoDocumento int = NULL,
    @IdTipoDocumento int = NULL,
    @RegistrarEstadoOperacion int = NULL,
    @NotificacionInterna int = NULL,
    @IdServicio int = NULL,
    @Sistemas int = NULL,
    @ContarDesdeOficializacion int = NULL,
    @MinutosDuracion int = NULL,
    @HoraInicio nvarchar(200) = NULL,
    @PlazoDias int = NULL,
    @CantDiasParaInicio int = NULL,
    @AlertaVencimientoXEmail int = NULL,
    @SendMail int = NULL,
    @SendMailSummary int = NULL,
    @Booleana int = NULL,
    @ResultadoBoolean int = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoTareas (Carpeta, IdSeguimiento, IdSeguimientoTareas, IdEstado, Nombre, Descripcion, FechaInicio, PlazoDiasHabiles, FechaFin, Finalizado, FechaFinalizado, Pospuesto, FechaPospuesto, Descartar, IDTipoTarea, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Referencia, AlertaVencimiento, Reportar, EnviaMail, ConVencimiento, Baja, Orden, IngresarFechaFinalizado, EnviarDatosContables, GuardarTipoDocumento, IdTipoDocumento, RegistrarEstadoOperacion, NotificacionInterna, IdServicio, Sistemas, ContarDesdeOficializacion, MinutosDuracion, HoraInicio, PlazoDias, CantDiasParaInicio, AlertaVencimientoXEmail, SendMail, SendMailSummary, Booleana, ResultadoBoolean)
    VALUES (@Carpeta, @IdSeguimiento, @IdSeguimientoTareas, @IdEstado, @Nombre, @Descripcion, @FechaInicio, @PlazoDiasHabiles, @FechaFin, @Finalizado, @FechaFinalizado, @Pospuesto, @FechaPospuesto, @Descartar, @IDTipoTarea, @FechaCreacion, @UsuarioIdCreacion, @FechaModificacion, @UsuarioIdModificacion, @GrupoId, @Referencia, @AlertaVencimiento, @Reportar, @EnviaMail, @ConVencimiento, @Baja, @Orden, @IngresarFechaFinalizado, @EnviarDatosContables, @GuardarTipoDocumento, @IdTipoDocumento, @RegistrarEstadoOperacion, @NotificacionInterna, @IdServicio, @Sistemas, @ContarDesdeOficializacion, @MinutosDuracion, @HoraInicio, @PlazoDias, @CantDiasParaInicio, @AlertaVencimientoXEmail, @SendMail, @SendMailSummary, @Booleana, @ResultadoBoolean)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_SeguimientoTareasUpdate
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @IdSeguimiento int = NULL,
    @IdSeguimientoTareas int = NULL,
    @IdEstado int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaInicio datetime = NULL,
    @PlazoDiasHabiles int = NULL,
    @FechaFin datetime = NULL,
    @Finalizado int = NULL,
    @FechaFinalizado datetime = NULL,
    @Pospuesto int = NULL,
    @FechaPospuesto datetime = NULL,
    @Descartar int = NULL,
    @IDTipoTarea int = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @Referencia nvarchar(200) = NULL,
    @AlertaVencimiento int = NULL,
    @Reportar int = NULL,
    @EnviaMail int = NULL,
    @ConVencimiento int = NULL,
    @Baja int = NULL,
    @Orden int = NULL,
    @IngresarFechaFinalizado int = NULL,
    @EnviarDatosContables int = NULL,
    @GuardarTipoDocumento int = NULL,
    @IdTipoDocumento int = NULL,
    @RegistrarEstadoOperacion int = NULL,
    @NotificacionInterna int = NULL,
    @IdServicio int = NULL,
    @Sistemas int = NULL,
    @ContarDesdeOficializacion int = NULL,
    @MinutosDuracion int = NULL,
    @HoraInicio nvarchar(200) = NULL,
    @PlazoDias int = NULL,
    @CantDiasParaInicio int = NULL,
    @AlertaVencimientoXEmail int = NULL,
    @SendMail int = NULL,
    @SendMailSummary int = NULL,
    @Booleana int = NULL,
    @ResultadoBoolean int = NULL
AS
BEGIN
    UPDATE SeguimientoTareas SET
        Carpeta = @Carpeta,
        IdSeguimiento = @IdSeguimiento,
        IdSeguimientoTareas = @IdSeguimientoTareas,
        IdEstado = @IdEstado,
        Nombre = @Nombre,
        Descripcion = @Descripcion,
        FechaInicio = @FechaInicio,
        PlazoDiasHabiles = @PlazoDiasHabiles,
        FechaFin = @FechaFin,
        Finalizado = @Finalizado,
        FechaFinalizado = @FechaFinalizado,
        Pospuesto = @Pospuesto,
        FechaPospuesto = @FechaPospuesto,
        Descartar = @Descartar,
        IDTipoTarea = @IDTipoTarea,
        FechaCreacion = @FechaCreacion,
        UsuarioIdCreacion = @UsuarioIdCreacion,
        FechaModificacion = @FechaModificacion,
        UsuarioIdModificacion = @UsuarioIdModificacion,
        GrupoId = @GrupoId,
        Referencia = @Referencia,
        AlertaVencimiento = @AlertaVencimiento,
        Reportar = @Reportar,
        EnviaMail = @EnviaMail,
        ConVencimiento = @ConVencimiento,
        Baja = @Baja,
        Orden = @Orden,
        IngresarFechaFinalizado = @IngresarFechaFinalizado,
        EnviarDatosContables = @EnviarDatosContables,
        GuardarTipoDocumento = @GuardarTipoDocumento,
        IdTipoDocumento = @IdTipoDocumento,
        RegistrarEstadoOperacion = @RegistrarEstadoOperacion,
        NotificacionInterna = @NotificacionInterna,
        IdServicio = @IdServicio,
        Sistemas = @Sistemas,
        ContarDesdeOficializacion = @ContarDesdeOficializacion,
        MinutosDuracion = @MinutosDuracion,
        HoraInicio = @HoraInicio,
        PlazoDias = @PlazoDias,
        CantDiasParaInicio = @CantDiasParaInicio,
        AlertaVencimientoXEmail = @AlertaVencimientoXEmail,
        SendMail = @SendMail,
        SendMailSummary = @SendMailSummary,
        Booleana = @Booleana,
        ResultadoBoolean = @ResultadoBoolean
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoTareasDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoTareas WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoTareasLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, IdSeguimiento, IdSeguimientoTareas, IdEstado, Nombre, Descripcion, FechaInicio, PlazoDiasHabiles, FechaFin, Finalizado, FechaFinalizado, Pospuesto, FechaPospuesto, Descartar, IDTipoTarea, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Referencia, AlertaVencimiento, Reportar, EnviaMail, ConVencimiento, Baja, Orden, IngresarFechaFinalizado, EnviarDatosContables, GuardarTipoDocumento, IdTipoDocumento, RegistrarEstadoOperacion, NotificacionInterna, IdServicio, Sistemas, ContarDesdeOficializacion, MinutosDuracion, HoraInicio, PlazoDias, CantDiasParaInicio, AlertaVencimientoXEmail, SendMail, SendMailSummary, Booleana, ResultadoBoolean
    FROM SeguimientoTareas
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoTareasLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, IdSeguimiento, IdSeguimientoTareas, IdEstado, Nombre, Descripcion, FechaInicio, PlazoDiasHabiles, FechaFin, Finalizado, FechaFinalizado, Pospuesto, FechaPospuesto, Descartar, IDTipoTarea, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Referencia, AlertaVencimiento, Reportar, EnviaMail, ConVencimiento, Baja, Orden, IngresarFechaFinalizado, EnviarDatosContables, GuardarTipoDocumento, IdTipoDocumento, RegistrarEstadoOperacion, NotificacionInterna, IdServicio, Sistemas, ContarDesdeOficializacion, MinutosDuracion, HoraInicio, PlazoDias, CantDiasParaInicio, AlertaVencimientoXEmail, SendMail, SendMailSummary, Booleana, ResultadoBoolean
    FROM SeguimientoTareas
END
GO

CREATE PROCEDURE proc_SeguimientoTareasLoadDynamically
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @IdSeguimiento int = NULL,
    @IdSeguimientoTareas int = NULL,
    @IdEstado int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaInicio datetime = NULL,
    @PlazoDiasHabiles int = NULL,
    @FechaFin datetime = NULL,
    @Finalizado int = NULL,
    @FechaFinalizado datetime = NULL,
    @Pospuesto int = NULL,
    @FechaPospuesto datetime = NULL,
    @Descartar int = NULL,
    @IDTipoTarea int = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @Referencia nvarchar(200) = NULL,
    @AlertaVencimiento int = NULL,
    @Reportar int = NULL,
    @EnviaMail int = NULL,
    @ConVencimiento int = NULL,
    @Baja int = NULL,
    @Orden int = NULL,
    @IngresarFechaFinalizado int = NULL,
    @EnviarDatosContables int = NULL,
    @GuardarTipoDocumento int = NULL,
    @IdTipoDocumento int = NULL,
    @RegistrarEstadoOperacion int = NULL,
    @NotificacionInterna int = NULL,
    @IdServicio int = NULL,
    @Sistemas int = NULL,
    @ContarDesdeOficializacion int = NULL,
    @MinutosDuracion int = NULL,
    @HoraInicio nvarchar(200) = NULL,
    @PlazoDias int = NULL,
    @CantDiasParaInicio int = NULL,
    @AlertaVencimientoXEmail int = NULL,
    @SendMail int = NULL,
    @SendMailSummary int = NULL,
    @Booleana int = NULL,
    @ResultadoBoolean int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, IdSeguimiento, IdSeguimientoTareas, IdEstado, Nombre, Descripcion, FechaInicio, PlazoDiasHabiles, FechaFin, Finalizado, FechaFinalizado, Pospuesto, FechaPospuesto, Descartar, IDTipoTarea, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Referencia, AlertaVencimiento, Reportar, EnviaMail, ConVencimiento, Baja, Orden, IngresarFechaFinalizado, EnviarDatosContables, GuardarTipoDocumento, IdTipoDocumento, RegistrarEstadoOperacion, NotificacionInterna, IdServicio, Sistemas, ContarDesdeOficializacion, MinutosDuracion, HoraInicio, PlazoDias, CantDiasParaInicio, AlertaVencimientoXEmail, SendMail, SendMailSummary, Booleana, ResultadoBoolean
    FROM SeguimientoTareas
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@IdSeguimiento IS NULL OR IdSeguimiento = @IdSeguimiento)
      AND (@IdSeguimientoTareas IS NULL OR IdSeguimientoTareas = @IdSeguimientoTareas)
      AND (@IdEstado IS NULL OR IdEstado = @IdEstado)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@FechaInicio IS NULL OR FechaInicio = @FechaInicio)
      AND (@PlazoDiasHabiles IS NULL OR PlazoDiasHabiles = @PlazoDiasHabiles)
      AND (@FechaFin IS NULL OR FechaFin = @FechaFin)
      AND (@Finalizado IS NULL OR Finalizado = @Finalizado)
      AND (@FechaFinalizado IS NULL OR FechaFinalizado = @FechaFinalizado)
      AND (@Pospuesto IS NULL OR Pospuesto = @Pospuesto)
      AND (@FechaPospuesto IS NULL OR FechaPospuesto = @FechaPospuesto)
      AND (@Descartar IS NULL OR Descartar = @Descartar)
      AND (@IDTipoTarea IS NULL OR IDTipoTarea = @IDTipoTarea)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@UsuarioIdCreacion IS NULL OR UsuarioIdCreacion = @UsuarioIdCreacion)
      AND (@FechaModificacion IS NULL OR FechaModificacion = @FechaModificacion)
      AND (@UsuarioIdModificacion IS NULL OR UsuarioIdModificacion = @UsuarioIdModificacion)
      AND (@GrupoId IS NULL OR GrupoId = @GrupoId)
      AND (@Referencia IS NULL OR Referencia = @Referencia)
      AND (@AlertaVencimiento IS NULL OR AlertaVencimiento = @AlertaVencimiento)
      AND (@Reportar IS NULL OR Reportar = @Reportar)
      AND (@EnviaMail IS NULL OR EnviaMail = @EnviaMail)
      AND (@ConVencimiento IS NULL OR ConVencimiento = @ConVencimiento)
      AND (@Baja IS NULL OR Baja = @Baja)
      AND (@Orden IS NULL OR Orden = @Orden)
      AND (@IngresarFechaFinalizado IS NULL OR IngresarFechaFinalizado = @IngresarFechaFinalizado)
      AND (@EnviarDatosContables IS NULL OR EnviarDatosContables = @EnviarDatosContables)
      AND (@GuardarTipoDocumento IS NULL OR GuardarTipoDocumento = @GuardarTipoDocumento)
      AND (@IdTipoDocumento IS NULL OR IdTipoDocumento = @IdTipoDocumento)
      AND (@RegistrarEstadoOperacion IS NULL OR RegistrarEstadoOperacion = @RegistrarEstadoOperacion)
      AND (@NotificacionInterna IS NULL OR NotificacionInterna = @NotificacionInterna)
      AND (@IdServicio IS NULL OR IdServicio = @IdServicio)
      AND (@Sistemas IS NULL OR Sistemas = @Sistemas)
      AND (@ContarDesdeOficializacion IS NULL OR ContarDesdeOficializacion = @ContarDesdeOficializacion)
      AND (@MinutosDuracion IS NULL OR MinutosDuracion = @MinutosDuracion)
      AND (@HoraInicio IS NULL OR HoraInicio = @HoraInicio)
      AND (@PlazoDias IS NULL OR PlazoDias = @PlazoDias)
      AND (@CantDiasParaInicio IS NULL OR CantDiasParaInicio = @CantDiasParaInicio)
      AND (@AlertaVencimientoXEmail IS NULL OR AlertaVencimientoXEmail = @AlertaVencimientoXEmail)
      AND (@SendMail IS NULL OR SendMail = @SendMail)
      AND (@SendMailSummary IS NULL OR SendMailSummary = @SendMailSummary)
      AND (@Booleana IS NULL OR Booleana = @Booleana)
      AND (@ResultadoBoolean IS NULL OR ResultadoBoolean = @ResultadoBoolean)
END
GO

CREATE TABLE TipoTarea (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Nombre nvarchar(200),
    Descripcion nvarchar(500)
)
GO

CREATE PROCEDURE proc_TipoTareaInsert
    @Id int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO TipoTarea (Nombre, Descripcion)
    VALUES (@Nombre, @Descripcion)
    RETURN 0
END
GO

CREATE PROCEDURE proc_TipoTareaUpdate
    @Id int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    UPDATE TipoTarea SET
        Nombre = @Nombre,
        Descripcion = @Descripcion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_TipoTareaDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM TipoTarea WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_TipoTareaLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Descripcion
    FROM TipoTarea
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_TipoTareaLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Descripcion
    FROM TipoTarea
END
GO

CREATE PROCEDURE proc_TipoTareaLoadDynamically
    @Id int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Descripcion
    FROM TipoTarea
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
END
GO

CREATE TABLE TemplatesTareas (
    Id int IDENTITY(1,1) PRIMARY KEY,
    IdTemplate int,
    IdEstado int,
    IdTarea int,
    Orden int
)
GO

CREATE PROCEDURE proc_TemplatesTareasInsert
    @IdTemplate int = NULL,
    @IdEstado int = NULL,
    @IdTarea int = NULL,
    @Orden int = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO TemplatesTareas (IdTemplate, IdEstado, IdTarea, Orden)
    VALUES (@IdTemplate, @IdEstado, @IdTarea, @Orden)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_TemplatesTareasUpdate
    @Id int = NULL,
    @IdTemplate int = NULL,
    @IdEstado int = NULL,
    @IdTarea int = NULL,
    @Orden int = NULL
AS
BEGIN
    UPDATE TemplatesTareas SET
        IdTemplate = @IdTemplate,
        IdEstado = @IdEstado,
        IdTarea = @IdTarea,
        Orden = @Orden
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_TemplatesTareasDelete
    @IdTemplate int = NULL,
    @IdEstado int = NULL,
    @IdTarea int = NULL
AS
BEGIN
    DELETE FROM TemplatesTareas WHERE IdTemplate = @IdTemplate AND IdEstado = @IdEstado AND IdTarea = @IdTarea
END
GO

CREATE PROCEDURE proc_TemplatesTareasLoadByPrimaryKey
    @IdTemplate int = NULL,
    @IdEstado int = NULL,
    @IdTarea int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdTemplate, IdEstado, IdTarea, Orden
    FROM TemplatesTareas
    WHERE IdTemplate = @IdTemplate AND IdEstado = @IdEstado AND IdTarea = @IdTarea
END
GO

CREATE PROCEDURE proc_TemplatesTareasLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdTemplate, IdEstado, IdTarea, Orden
    FROM TemplatesTareas
END
GO

CREATE PROCEDURE proc_TemplatesTareasLoadDynamically
    @Id int = NULL,
    @IdTemplate int = NULL,
    @IdEstado int = NULL,
    @IdTarea int = NULL,
    @Orden int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdTemplate, IdEstado, IdTarea, Orden
    FROM TemplatesTareas
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@IdTemplate IS NULL OR IdTemplate = @IdTemplate)
      AND (@IdEstado IS NULL OR IdEstado = @IdEstado)
      AND (@IdTarea IS NULL OR IdTarea = @IdTarea)
      AND (@Orden IS NULL OR Orden = @Orden)
END
GO

CREATE TABLE TemplatesOperaciones (
    IdOperacion int,
    IdTemplate int
)
GO

CREATE PROCEDURE proc_TemplatesOperacionesInsert
    @IdOperacion int = NULL,
    @IdTemplate int = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO TemplatesOperaciones (IdOperacion, IdTemplate)
    VALUES (@IdOperacion, @IdTemplate)
    RETURN 0
END
GO

CREATE PROCEDURE proc_TemplatesOperacionesUpdate
    @IdOperacion int = NULL,
    @IdTemplate int = NULL
AS
BEGIN
    UPDATE TemplatesOperaciones SET
        IdTemplate = @IdTemplate
    WHERE IdOperacion = @IdOperacion AND IdTemplate = @IdTemplate
END
GO

CREATE PROCEDURE proc_TemplatesOperacionesDelete
    @IdOperacion int = NULL,
    @IdTemplate int = NULL
AS
BEGIN
    DELETE FROM TemplatesOperaciones WHERE IdOperacion = @IdOperacion AND IdTemplate = @IdTemplate
END
GO

CREATE PROCEDURE proc_TemplatesOperacionesLoadByPrimaryKey
    @IdOperacion int = NULL,
    @IdTemplate int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT IdOperacion, IdTemplate
    FROM TemplatesOperaciones
    WHERE IdOperacion = @IdOperacion AND IdTemplate = @IdTemplate
END
GO

CREATE PROCEDURE proc_TemplatesOperacionesLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT IdOperacion, IdTemplate
    FROM TemplatesOperaciones
END
GO

CREATE PROCEDURE proc_TemplatesOperacionesLoadDynamically
    @IdOperacion int = NULL,
    @IdTemplate int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT IdOperacion, IdTemplate
    FROM TemplatesOperaciones
    WHERE (@IdOperacion IS NULL OR IdOperacion = @IdOperacion)
      AND (@IdTemplate IS NULL OR IdTemplate = @IdTemplate)
END
GO

CREATE TABLE TemplateSubRegimen (
    Id int IDENTITY(1,1) PRIMARY KEY,
    IdTemplate int,
    IdSubRegimen nvarchar(200)
)
GO

CREATE PROCEDURE proc_TemplateSubRegimenInsert
    @Id int = NULL,
    @IdTemplate int = NULL,
    @IdSubRegimen nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO TemplateSubRegimen (IdTemplate, IdSubRegimen)
    VALUES (@IdTemplate, @IdSubRegimen)
    RETURN 0
END
GO

CREATE PROCEDURE proc_TemplateSubRegimenDelete
    @IdTemplate int = NULL,
    @IdSubRegimen nvarchar(200) = NULL
AS
BEGIN
    DELETE FROM TemplateSubRegimen WHERE IdTemplate = @IdTemplate AND IdSubRegimen = @IdSubRegimen
END
GO

CREATE PROCEDURE proc_TemplateSubRegimenLoadByPrimaryKey
    @IdTemplate int = NULL,
    @IdSubRegimen nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdTemplate, IdSubRegimen
    FROM TemplateSubRegimen
    WHERE IdTemplate = @IdTemplate AND IdSubRegimen = @IdSubRegimen
END
GO

CREATE PROCEDURE proc_TemplateSubRegimenLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdTemplate, IdSubRegimen
    FROM TemplateSubRegimen
END
GO

CREATE PROCEDURE proc_TemplateSubRegimenLoadDynamically
    @Id int = NULL,
    @IdTemplate int = NULL,
    @IdSubRegimen nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdTemplate, IdSubRegimen
    FROM TemplateSubRegimen
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@IdTemplate IS NULL OR IdTemplate = @IdTemplate)
      AND (@IdSubRegimen IS NULL OR IdSubRegimen = @IdSubRegimen)
END
GO

CREATE TABLE TareaDuracionMinutos (
    Minutos int PRIMARY KEY,
    Descripcion nvarchar(500)
)
GO

CREATE PROCEDURE proc_TareaDuracionMinutosInsert
    @Minutos int = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO TareaDuracionMinutos (Minutos, Descripcion)
    VALUES (@Minutos, @Descripcion)
    RETURN 0
END
GO

CREATE PROCEDURE proc_TareaDuracionMinutosUpdate
    @Minutos int = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    UPDATE TareaDuracionMinutos SET
        Descripcion = @Descripcion
    WHERE Minutos = @Minutos
END
GO

CREATE PROCEDURE proc_TareaDuracionMinutosDelete
    @Minutos int = NULL
AS
BEGIN
    DELETE FROM TareaDuracionMinutos WHERE Minutos = @Minutos
END
GO

CREATE PROCEDURE proc_TareaDuracionMinutosLoadByPrimaryKey
    @Minutos int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Minutos, Descripcion
    FROM TareaDuracionMinutos
    WHERE Minutos = @Minutos
END
GO

CREATE PROCEDURE proc_TareaDuracionMinutosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Minutos, Descripcion
    FROM TareaDuracionMinutos
END
GO

CREATE PROCEDURE proc_TareaDuracionMinutosLoadDynamically
    @Minutos int = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Minutos, Descripcion
    FROM TareaDuracionMinutos
    WHERE (@Minutos IS NULL OR Minutos = @Minutos)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
END
GO

CREATE TABLE TiempoPosponer (
    Minutos int PRIMARY KEY,
    Descripcion nvarchar(500)
)
GO

CREATE PROCEDURE proc_TiempoPosponerInsert
    @Minutos int = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO TiempoPosponer (Minutos, Descripcion)
    VALUES (@Minutos, @Descripcion)
    RETURN 0
END
GO

CREATE PROCEDURE proc_TiempoPosponerUpdate
    @Minutos int = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    UPDATE TiempoPosponer SET
        Descripcion = @Descripcion
    WHERE Minutos = @Minutos
END
GO

CREATE PROCEDURE proc_TiempoPosponerDelete
    @Minutos int = NULL
AS
BEGIN
    DELETE FROM TiempoPosponer WHERE Minutos = @Minutos
END
GO

CREATE PROCEDURE proc_TiempoPosponerLoadByPrimaryKey
    @Minutos int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Minutos, Descripcion
    FROM TiempoPosponer
    WHERE Minutos = @Minutos
END
GO

CREATE PROCEDURE proc_TiempoPosponerLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Minutos, Descripcion
    FROM TiempoPosponer
END
GO

CREATE PROCEDURE proc_TiempoPosponerLoadDynamically
    @Minutos int = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Minutos, Descripcion
    FROM TiempoPosponer
    WHERE (@Minutos IS NULL OR Minutos = @Minutos)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
END
GO

-- Agenda search. NULL parameters do not filter; @Nombre/@Descripcion (the same search text) match a
-- part of either column. A view (AgendaVistas: @Vista = its DatePart, @Periodo = how many of them) keeps
-- the tasks due from @FechaIniRango to @Periodo days/weeks/months/years later.
CREATE PROCEDURE BO_SeguimientoTareasSearch
    @IdSeguimiento int = NULL,
    @IdEstado int = NULL,
    @IDTipoTarea int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @Vista nvarchar(20) = NULL,
    @FechaIniRango datetime = NULL,
    @Periodo int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Finalizado int = NULL,
    @Pospuesto int = NULL,
    @FechaPospuesto datetime = NULL,
    @Descartar int = NULL,
    @IdSeguimientoTareas int = NULL,
    @IdServicio int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, IdSeguimiento, IdSeguimientoTareas, IdEstado, Nombre, Descripcion, FechaInicio, PlazoDiasHabiles, FechaFin, Finalizado, FechaFinalizado, Pospuesto, FechaPospuesto, Descartar, IDTipoTarea, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Referencia, AlertaVencimiento, Reportar, EnviaMail, ConVencimiento, Baja, Orden, IngresarFechaFinalizado, EnviarDatosContables, GuardarTipoDocumento, IdTipoDocumento, RegistrarEstadoOperacion, NotificacionInterna, IdServicio, Sistemas, ContarDesdeOficializacion, MinutosDuracion, HoraInicio, PlazoDias, CantDiasParaInicio, AlertaVencimientoXEmail, SendMail, SendMailSummary, Booleana, ResultadoBoolean
    FROM SeguimientoTareas
    WHERE (@IdSeguimiento IS NULL OR IdSeguimiento = @IdSeguimiento)
      AND (@IdEstado IS NULL OR IdEstado = @IdEstado)
      AND (@IDTipoTarea IS NULL OR IDTipoTarea = @IDTipoTarea)
      AND (@Carpeta IS NULL OR Carpeta LIKE '%' + @Carpeta + '%')
      AND (@FechaIniRango IS NULL OR FechaFin >= @FechaIniRango)
      AND (@FechaIniRango IS NULL OR @Periodo IS NULL OR FechaFin < CASE
            WHEN @Vista IN ('ww', 'wk', 'week') THEN DATEADD(day, 7 * @Periodo, @FechaIniRango)
            WHEN @Vista IN ('mm', 'm', 'month') THEN DATEADD(month, @Periodo, @FechaIniRango)
            WHEN @Vista IN ('yy', 'yyyy', 'year') THEN DATEADD(year, @Periodo, @FechaIniRango)
            ELSE DATEADD(day, @Periodo, @FechaIniRango) END)
      AND ((@Nombre IS NULL AND @Descripcion IS NULL) OR Nombre LIKE '%' + @Nombre + '%' OR Descripcion LIKE '%' + @Descripcion + '%')
      AND (@Finalizado IS NULL OR Finalizado = @Finalizado)
      AND (@Pospuesto IS NULL OR Pospuesto = @Pospuesto)
      AND (@FechaPospuesto IS NULL OR FechaPospuesto = @FechaPospuesto)
      AND (@Descartar IS NULL OR Descartar = @Descartar)
      AND (@IdSeguimientoTareas IS NULL OR IdSeguimientoTareas = @IdSeguimientoTareas)
      AND (@IdServicio IS NULL OR IdServicio = @IdServicio)
    ORDER BY FechaFin, Orden
END
GO

-- Overdue tasks: open (not finished, not dropped), with a due date already past.
-- @TipoVencidas 2 = every overdue task of the group (agenda); 1 (per-task mail) and 3 (summary mail)
-- only the tasks that ask for a mail alert (AlertaVencimientoXEmail = 1) and are not yet flagged as mailed in that
-- mode (SendMail / SendMailSummary = 1), of any group when @GrupoId is NULL.
CREATE PROCEDURE BO_SeguimientoTareasVencidas2
    @GrupoId decimal(18,0) = NULL,
    @TipoVencidas int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, IdSeguimiento, IdSeguimientoTareas, IdEstado, Nombre, Descripcion, FechaInicio, PlazoDiasHabiles, FechaFin, Finalizado, FechaFinalizado, Pospuesto, FechaPospuesto, Descartar, IDTipoTarea, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Referencia, AlertaVencimiento, Reportar, EnviaMail, ConVencimiento, Baja, Orden, IngresarFechaFinalizado, EnviarDatosContables, GuardarTipoDocumento, IdTipoDocumento, RegistrarEstadoOperacion, NotificacionInterna, IdServicio, Sistemas, ContarDesdeOficializacion, MinutosDuracion, HoraInicio, PlazoDias, CantDiasParaInicio, AlertaVencimientoXEmail, SendMail, SendMailSummary, Booleana, ResultadoBoolean
    FROM SeguimientoTareas
    WHERE Finalizado = 0 AND Baja = 0 AND ConVencimiento = 1
      AND FechaFin < GETDATE()
      AND (@GrupoId IS NULL OR GrupoId = @GrupoId)
      AND (@TipoVencidas = 2 OR AlertaVencimientoXEmail = 1)
      AND (@TipoVencidas <> 1 OR ISNULL(SendMail, 0) = 0)
      AND (@TipoVencidas <> 3 OR ISNULL(SendMailSummary, 0) = 0)
    ORDER BY FechaFin
END
GO

CREATE PROCEDURE List_Cartelera
    @FechaCreacionInicio datetime = NULL,
    @FechaCreacionFin datetime = NULL,
    @GrupoId decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT s.Carpeta, s.Cliente, t.Nombre AS Tarea, t.FechaInicio, t.FechaFin, t.Finalizado
    FROM SeguimientoEstado1 s
    JOIN SeguimientoTareas t ON t.IdSeguimiento = s.Id
    WHERE (@FechaCreacionInicio IS NULL OR s.FechaCreacion >= @FechaCreacionInicio)
      AND (@FechaCreacionFin IS NULL OR s.FechaCreacion <= @FechaCreacionFin)
      AND (@GrupoId IS NULL OR s.GrupoId = @GrupoId)
END
GO

CREATE PROCEDURE List_EstadoCarpetas
    @FechaCreacionInicio datetime = NULL,
    @FechaCreacionFin datetime = NULL,
    @GrupoId decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT s.Carpeta, s.Cliente, s.Estado, COUNT(t.Id) AS Tareas, SUM(t.Finalizado) AS Finalizadas
    FROM SeguimientoEstado1 s
    JOIN SeguimientoTareas t ON t.IdSeguimiento = s.Id
    WHERE (@FechaCreacionInicio IS NULL OR s.FechaCreacion >= @FechaCreacionInicio)
      AND (@FechaCreacionFin IS NULL OR s.FechaCreacion <= @FechaCreacionFin)
      AND (@GrupoId IS NULL OR s.GrupoId = @GrupoId) GROUP BY s.Carpeta, s.Cliente, s.Estado
END
GO

CREATE PROCEDURE List_TareasXOperacion
    @FechaCreacionInicio datetime = NULL,
    @FechaCreacionFin datetime = NULL,
    @GrupoId decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT s.IdOperacion, t.Nombre AS Tarea, COUNT(t.Id) AS Cantidad, SUM(t.Finalizado) AS Finalizadas
    FROM SeguimientoEstado1 s
    JOIN SeguimientoTareas t ON t.IdSeguimiento = s.Id
    WHERE (@FechaCreacionInicio IS NULL OR s.FechaCreacion >= @FechaCreacionInicio)
      AND (@FechaCreacionFin IS NULL OR s.FechaCreacion <= @FechaCreacionFin)
      AND (@GrupoId IS NULL OR s.GrupoId = @GrupoId) GROUP BY s.IdOperacion, t.Nombre
END
GO

CREATE PROCEDURE BO_TemplatesTareasUpdateOrden
    @Id int = NULL,
    @Orden int = NULL
AS
BEGIN
    UPDATE TemplatesTareas SET Orden = @Orden WHERE Id = @Id
END
GO

-- Sub-regimes of a template (an operation) with the sub-regime's description from subregimen (part 005).
CREATE PROCEDURE BO_TemplateSubRegimenLoadEx
    @IdTemplate int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT t.Id, t.IdTemplate, t.IdSubRegimen, r.Descripcion AS SubRegimen
    FROM TemplateSubRegimen t
    LEFT JOIN subregimen r ON r.id = t.IdSubRegimen
    WHERE t.IdTemplate = @IdTemplate
    ORDER BY t.IdSubRegimen
END
GO
