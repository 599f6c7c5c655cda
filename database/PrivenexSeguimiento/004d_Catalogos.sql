-- Part 004 (Privenex.DAO.Seguimiento, src/DA N-Z and src/DAL):
-- services, operations, templates, tasks, task actions, sub-regime actions.
-- Tables and the procedures these DA classes call. Generated CRUD shape: XInsert (RETURN 0, new id in
-- the OUTPUT parameter where the caller reads one), XUpdate and XDelete (row count), XLoadAll,
-- XLoadByPrimaryKey, XLoadDynamically (a NULL parameter means no filter), XLoadSearch (text columns
-- match as LIKE '%value%'). Parameters the caller does not send take their NULL default.

CREATE TABLE Servicios (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Nombre nvarchar(200),
    TipoReporte int,
    PrefijoCodigo nvarchar(200),
    SufijoCodigo nvarchar(200)
)
GO

CREATE PROCEDURE sp_ServiciosInsert
    @ID int = NULL OUTPUT,
    @Nombre nvarchar(200) = NULL,
    @TipoReporte int = NULL,
    @PrefijoCodigo nvarchar(200) = NULL,
    @SufijoCodigo nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Servicios (Nombre, TipoReporte, PrefijoCodigo, SufijoCodigo)
    VALUES (@Nombre, @TipoReporte, @PrefijoCodigo, @SufijoCodigo)
    SET @ID = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_ServiciosUpdate
    @ID int = NULL,
    @Nombre nvarchar(200) = NULL,
    @TipoReporte int = NULL,
    @PrefijoCodigo nvarchar(200) = NULL,
    @SufijoCodigo nvarchar(200) = NULL
AS
BEGIN
    UPDATE Servicios SET
        Nombre = @Nombre,
        TipoReporte = @TipoReporte,
        PrefijoCodigo = @PrefijoCodigo,
        SufijoCodigo = @SufijoCodigo
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_ServiciosDelete
    @ID int = NULL
AS
BEGIN
    DELETE FROM Servicios WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_ServiciosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Nombre, TipoReporte, PrefijoCodigo, SufijoCodigo
    FROM Servicios
END
GO

CREATE PROCEDURE sp_ServiciosLoadByPrimaryKey
    @ID int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Nombre, TipoReporte, PrefijoCodigo, SufijoCodigo
    FROM Servicios
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_ServiciosLoadDynamically
    @ID int = NULL,
    @Nombre nvarchar(200) = NULL,
    @TipoReporte int = NULL,
    @PrefijoCodigo nvarchar(200) = NULL,
    @SufijoCodigo nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Nombre, TipoReporte, PrefijoCodigo, SufijoCodigo
    FROM Servicios
    WHERE (@ID IS NULL OR ID = @ID)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
      AND (@TipoReporte IS NULL OR TipoReporte = @TipoReporte)
      AND (@PrefijoCodigo IS NULL OR PrefijoCodigo = @PrefijoCodigo)
      AND (@SufijoCodigo IS NULL OR SufijoCodigo = @SufijoCodigo)
END
GO

CREATE TABLE Operaciones (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Nombre nvarchar(200),
    Descripcion nvarchar(500),
    Baja int,
    IdServicio int,
    Prefijo nvarchar(200),
    Sufijo nvarchar(200),
    ImpoExpo nvarchar(200)
)
GO

CREATE PROCEDURE sp_OperacionesInsert
    @Id int = NULL OUTPUT,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Baja int = NULL,
    @IdServicio int = NULL,
    @Prefijo nvarchar(200) = NULL,
    @Sufijo nvarchar(200) = NULL,
    @ImpoExpo nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Operaciones (Nombre, Descripcion, Baja, IdServicio, Prefijo, Sufijo, ImpoExpo)
    VALUES (@Nombre, @Descripcion, @Baja, @IdServicio, @Prefijo, @Sufijo, @ImpoExpo)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_OperacionesUpdate
    @Id int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Baja int = NULL,
    @IdServicio int = NULL,
    @Prefijo nvarchar(200) = NULL,
    @Sufijo nvarchar(200) = NULL,
    @ImpoExpo nvarchar(200) = NULL
AS
BEGIN
    UPDATE Operaciones SET
        Nombre = @Nombre,
        Descripcion = @Descripcion,
        Baja = @Baja,
        IdServicio = @IdServicio,
        Prefijo = @Prefijo,
        Sufijo = @Sufijo,
        ImpoExpo = @ImpoExpo
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_OperacionesDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM Operaciones WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_OperacionesLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Descripcion, Baja, IdServicio, Prefijo, Sufijo, ImpoExpo
    FROM Operaciones
END
GO

CREATE PROCEDURE sp_OperacionesLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Descripcion, Baja, IdServicio, Prefijo, Sufijo, ImpoExpo
    FROM Operaciones
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_OperacionesLoadDynamically
    @Id int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Baja int = NULL,
    @IdServicio int = NULL,
    @Prefijo nvarchar(200) = NULL,
    @Sufijo nvarchar(200) = NULL,
    @ImpoExpo nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Descripcion, Baja, IdServicio, Prefijo, Sufijo, ImpoExpo
    FROM Operaciones
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@Baja IS NULL OR Baja = @Baja)
      AND (@IdServicio IS NULL OR IdServicio = @IdServicio)
      AND (@Prefijo IS NULL OR Prefijo = @Prefijo)
      AND (@Sufijo IS NULL OR Sufijo = @Sufijo)
      AND (@ImpoExpo IS NULL OR ImpoExpo = @ImpoExpo)
END
GO

CREATE PROCEDURE sp_OperacionesLoadSearch
    @Id int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Baja int = NULL,
    @IdServicio int = NULL,
    @Prefijo nvarchar(200) = NULL,
    @Sufijo nvarchar(200) = NULL,
    @ImpoExpo nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Descripcion, Baja, IdServicio, Prefijo, Sufijo, ImpoExpo
    FROM Operaciones
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Nombre IS NULL OR Nombre LIKE '%' + @Nombre + '%')
      AND (@Descripcion IS NULL OR Descripcion LIKE '%' + @Descripcion + '%')
      AND (@Baja IS NULL OR Baja = @Baja)
      AND (@IdServicio IS NULL OR IdServicio = @IdServicio)
      AND (@Prefijo IS NULL OR Prefijo LIKE '%' + @Prefijo + '%')
      AND (@Sufijo IS NULL OR Sufijo LIKE '%' + @Sufijo + '%')
      AND (@ImpoExpo IS NULL OR ImpoExpo LIKE '%' + @ImpoExpo + '%')
END
GO

CREATE TABLE Templates (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Nombre nvarchar(200),
    Descripcion nvarchar(500),
    Baja int,
    IdTipoOperacionEx int,
    IdSubTipoOperacionEx int,
    IdServicio int
)
GO

CREATE PROCEDURE sp_TemplatesInsert
    @Id int = NULL OUTPUT,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Baja int = NULL,
    @IdTipoOperacionEx int = NULL,
    @IdSubTipoOperacionEx int = NULL,
    @IdServicio int = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Templates (Nombre, Descripcion, Baja, IdTipoOperacionEx, IdSubTipoOperacionEx, IdServicio)
    VALUES (@Nombre, @Descripcion, @Baja, @IdTipoOperacionEx, @IdSubTipoOperacionEx, @IdServicio)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_TemplatesUpdate
    @Id int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Baja int = NULL,
    @IdTipoOperacionEx int = NULL,
    @IdSubTipoOperacionEx int = NULL,
    @IdServicio int = NULL
AS
BEGIN
    UPDATE Templates SET
        Nombre = @Nombre,
        Descripcion = @Descripcion,
        Baja = @Baja,
        IdTipoOperacionEx = @IdTipoOperacionEx,
        IdSubTipoOperacionEx = @IdSubTipoOperacionEx,
        IdServicio = @IdServicio
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_TemplatesDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM Templates WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_TemplatesLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Descripcion, Baja, IdTipoOperacionEx, IdSubTipoOperacionEx, IdServicio
    FROM Templates
END
GO

CREATE PROCEDURE sp_TemplatesLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Descripcion, Baja, IdTipoOperacionEx, IdSubTipoOperacionEx, IdServicio
    FROM Templates
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_TemplatesLoadDynamically
    @Id int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Baja int = NULL,
    @IdTipoOperacionEx int = NULL,
    @IdSubTipoOperacionEx int = NULL,
    @IdServicio int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Descripcion, Baja, IdTipoOperacionEx, IdSubTipoOperacionEx, IdServicio
    FROM Templates
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@Baja IS NULL OR Baja = @Baja)
      AND (@IdTipoOperacionEx IS NULL OR IdTipoOperacionEx = @IdTipoOperacionEx)
      AND (@IdSubTipoOperacionEx IS NULL OR IdSubTipoOperacionEx = @IdSubTipoOperacionEx)
      AND (@IdServicio IS NULL OR IdServicio = @IdServicio)
END
GO

CREATE PROCEDURE sp_TemplatesLoadSearch
    @Id int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Baja int = NULL,
    @IdTipoOperacionEx int = NULL,
    @IdSubTipoOperacionEx int = NULL,
    @IdServicio int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Descripcion, Baja, IdTipoOperacionEx, IdSubTipoOperacionEx, IdServicio
    FROM Templates
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Nombre IS NULL OR Nombre LIKE '%' + @Nombre + '%')
      AND (@Descripcion IS NULL OR Descripcion LIKE '%' + @Descripcion + '%')
      AND (@Baja IS NULL OR Baja = @Baja)
      AND (@IdTipoOperacionEx IS NULL OR IdTipoOperacionEx = @IdTipoOperacionEx)
      AND (@IdSubTipoOperacionEx IS NULL OR IdSubTipoOperacionEx = @IdSubTipoOperacionEx)
      AND (@IdServicio IS NULL OR IdServicio = @IdServicio)
END
GO

CREATE TABLE Tareas (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Nombre nvarchar(200),
    NombreCampo nvarchar(200),
    Descripcion nvarchar(500),
    CantDiasParaInicio int,
    PlazoDias int,
    HoraInicio nvarchar(200),
    PlazoDiasHabiles int,
    IdTipoTarea int,
    Baja int,
    AlertaVencimiento int,
    Reportar int,
    EnviaMail int,
    ConVencimiento int,
    MinutosDuracion int,
    IngresarFechaFinalizado int,
    EnviarDatosContables int,
    GuardarTipoDocumento int,
    RegistrarEstadoOperacion int,
    NotificacionInterna int,
    IdServicio int,
    Sistemas int,
    ContarDesdeOficializacion int,
    AlertaVencimientoXEmail int,
    Booleana int
)
GO

CREATE PROCEDURE sp_TareasInsert
    @Id int = NULL OUTPUT,
    @Nombre nvarchar(200) = NULL,
    @NombreCampo nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @CantDiasParaInicio int = NULL,
    @PlazoDias int = NULL,
    @HoraInicio nvarchar(200) = NULL,
    @PlazoDiasHabiles int = NULL,
    @IdTipoTarea int = NULL,
    @Baja int = NULL,
    @AlertaVencimiento int = NULL,
    @Reportar int = NULL,
    @EnviaMail int = NULL,
    @ConVencimiento int = NULL,
    @MinutosDuracion int = NULL,
    @IngresarFechaFinalizado int = NULL,
    @EnviarDatosContables int = NULL,
    @GuardarTipoDocumento int = NULL,
    @RegistrarEstadoOperacion int = NULL,
    @NotificacionInterna int = NULL,
    @IdServicio int = NULL,
    @Sistemas int = NULL,
    @ContarDesdeOficializacion int = NULL,
    @AlertaVencimientoXEmail int = NULL,
    @Booleana int = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Tareas (Nombre, NombreCampo, Descripcion, CantDiasParaInicio, PlazoDias, HoraInicio, PlazoDiasHabiles,
        IdTipoTarea, Baja, AlertaVencimiento, Reportar, EnviaMail, ConVencimiento, MinutosDuracion,
        IngresarFechaFinalizado, EnviarDatosContables, GuardarTipoDocumento, RegistrarEstadoOperacion,
        NotificacionInterna, IdServicio, Sistemas, ContarDesdeOficializacion, AlertaVencimientoXEmail,
        Booleana)
    VALUES (@Nombre, @NombreCampo, @Descripcion, @CantDiasParaInicio, @PlazoDias, @HoraInicio,
        @PlazoDiasHabiles, @IdTipoTarea, @Baja, @AlertaVencimiento, @Reportar, @EnviaMail, @ConVencimiento,
        @MinutosDuracion, @IngresarFechaFinalizado, @EnviarDatosContables, @GuardarTipoDocumento,
        @RegistrarEstadoOperacion, @NotificacionInterna, @IdServicio, @Sistemas, @ContarDesdeOficializacion,
        @AlertaVencimientoXEmail, @Booleana)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_TareasUpdate
    @Id int = NULL,
    @Nombre nvarchar(200) = NULL,
    @NombreCampo nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @CantDiasParaInicio int = NULL,
    @PlazoDias int = NULL,
    @HoraInicio nvarchar(200) = NULL,
    @PlazoDiasHabiles int = NULL,
    @IdTipoTarea int = NULL,
    @Baja int = NULL,
    @AlertaVencimiento int = NULL,
    @Reportar int = NULL,
    @EnviaMail int = NULL,
    @ConVencimiento int = NULL,
    @MinutosDuracion int = NULL,
    @IngresarFechaFinalizado int = NULL,
    @EnviarDatosContables int = NULL,
    @GuardarTipoDocumento int = NULL,
    @RegistrarEstadoOperacion int = NULL,
    @NotificacionInterna int = NULL,
    @IdServicio int = NULL,
    @Sistemas int = NULL,
    @ContarDesdeOficializacion int = NULL,
    @AlertaVencimientoXEmail int = NULL,
    @Booleana int = NULL
AS
BEGIN
    UPDATE Tareas SET
        Nombre = @Nombre,
        NombreCampo = @NombreCampo,
        Descripcion = @Descripcion,
        CantDiasParaInicio = @CantDiasParaInicio,
        PlazoDias = @PlazoDias,
        HoraInicio = @HoraInicio,
        PlazoDiasHabiles = @PlazoDiasHabiles,
        IdTipoTarea = @IdTipoTarea,
        Baja = @Baja,
        AlertaVencimiento = @AlertaVencimiento,
        Reportar = @Reportar,
        EnviaMail = @EnviaMail,
        ConVencimiento = @ConVencimiento,
        MinutosDuracion = @MinutosDuracion,
        IngresarFechaFinalizado = @IngresarFechaFinalizado,
        EnviarDatosContables = @EnviarDatosContables,
        GuardarTipoDocumento = @GuardarTipoDocumento,
        RegistrarEstadoOperacion = @RegistrarEstadoOperacion,
        NotificacionInterna = @NotificacionInterna,
        IdServicio = @IdServicio,
        Sistemas = @Sistemas,
        ContarDesdeOficializacion = @ContarDesdeOficializacion,
        AlertaVencimientoXEmail = @AlertaVencimientoXEmail,
        Booleana = @Booleana
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_TareasDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM Tareas WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_TareasLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, NombreCampo, Descripcion, CantDiasParaInicio, PlazoDias, HoraInicio, PlazoDiasHabiles,
        IdTipoTarea, Baja, AlertaVencimiento, Reportar, EnviaMail, ConVencimiento, MinutosDuracion,
        IngresarFechaFinalizado, EnviarDatosContables, GuardarTipoDocumento, RegistrarEstadoOperacion,
        NotificacionInterna, IdServicio, Sistemas, ContarDesdeOficializacion, AlertaVencimientoXEmail,
        Booleana
    FROM Tareas
END
GO

CREATE PROCEDURE sp_TareasLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, NombreCampo, Descripcion, CantDiasParaInicio, PlazoDias, HoraInicio, PlazoDiasHabiles,
        IdTipoTarea, Baja, AlertaVencimiento, Reportar, EnviaMail, ConVencimiento, MinutosDuracion,
        IngresarFechaFinalizado, EnviarDatosContables, GuardarTipoDocumento, RegistrarEstadoOperacion,
        NotificacionInterna, IdServicio, Sistemas, ContarDesdeOficializacion, AlertaVencimientoXEmail,
        Booleana
    FROM Tareas
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_TareasLoadDynamically
    @Id int = NULL,
    @Nombre nvarchar(200) = NULL,
    @NombreCampo nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @CantDiasParaInicio int = NULL,
    @PlazoDias int = NULL,
    @HoraInicio nvarchar(200) = NULL,
    @PlazoDiasHabiles int = NULL,
    @IdTipoTarea int = NULL,
    @Baja int = NULL,
    @AlertaVencimiento int = NULL,
    @Reportar int = NULL,
    @EnviaMail int = NULL,
    @ConVencimiento int = NULL,
    @MinutosDuracion int = NULL,
    @IngresarFechaFinalizado int = NULL,
    @EnviarDatosContables int = NULL,
    @GuardarTipoDocumento int = NULL,
    @RegistrarEstadoOperacion int = NULL,
    @NotificacionInterna int = NULL,
    @IdServicio int = NULL,
    @Sistemas int = NULL,
    @ContarDesdeOficializacion int = NULL,
    @AlertaVencimientoXEmail int = NULL,
    @Booleana int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, NombreCampo, Descripcion, CantDiasParaInicio, PlazoDias, HoraInicio, PlazoDiasHabiles,
        IdTipoTarea, Baja, AlertaVencimiento, Reportar, EnviaMail, ConVencimiento, MinutosDuracion,
        IngresarFechaFinalizado, EnviarDatosContables, GuardarTipoDocumento, RegistrarEstadoOperacion,
        NotificacionInterna, IdServicio, Sistemas, ContarDesdeOficializacion, AlertaVencimientoXEmail,
        Booleana
    FROM Tareas
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
      AND (@NombreCampo IS NULL OR NombreCampo = @NombreCampo)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@CantDiasParaInicio IS NULL OR CantDiasParaInicio = @CantDiasParaInicio)
      AND (@PlazoDias IS NULL OR PlazoDias = @PlazoDias)
      AND (@HoraInicio IS NULL OR HoraInicio = @HoraInicio)
      AND (@PlazoDiasHabiles IS NULL OR PlazoDiasHabiles = @PlazoDiasHabiles)
      AND (@IdTipoTarea IS NULL OR IdTipoTarea = @IdTipoTarea)
      AND (@Baja IS NULL OR Baja = @Baja)
      AND (@AlertaVencimiento IS NULL OR AlertaVencimiento = @AlertaVencimiento)
      AND (@Reportar IS NULL OR Reportar = @Reportar)
      AND (@EnviaMail IS NULL OR EnviaMail = @EnviaMail)
      AND (@ConVencimiento IS NULL OR ConVencimiento = @ConVencimiento)
      AND (@MinutosDuracion IS NULL OR MinutosDuracion = @MinutosDuracion)
      AND (@IngresarFechaFinalizado IS NULL OR IngresarFechaFinalizado = @IngresarFechaFinalizado)
      AND (@EnviarDatosContables IS NULL OR EnviarDatosContables = @EnviarDatosContables)
      AND (@GuardarTipoDocumento IS NULL OR GuardarTipoDocumento = @GuardarTipoDocumento)
      AND (@RegistrarEstadoOperacion IS NULL OR RegistrarEstadoOperacion = @RegistrarEstadoOperacion)
      AND (@NotificacionInterna IS NULL OR NotificacionInterna = @NotificacionInterna)
      AND (@IdServicio IS NULL OR IdServicio = @IdServicio)
      AND (@Sistemas IS NULL OR Sistemas = @Sistemas)
      AND (@ContarDesdeOficializacion IS NULL OR ContarDesdeOficializacion = @ContarDesdeOficializacion)
      AND (@AlertaVencimientoXEmail IS NULL OR AlertaVencimientoXEmail = @AlertaVencimientoXEmail)
      AND (@Booleana IS NULL OR Booleana = @Booleana)
END
GO

CREATE PROCEDURE sp_TareasLoadSearch
    @Id int = NULL,
    @Nombre nvarchar(200) = NULL,
    @NombreCampo nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @CantDiasParaInicio int = NULL,
    @PlazoDias int = NULL,
    @HoraInicio nvarchar(200) = NULL,
    @PlazoDiasHabiles int = NULL,
    @IdTipoTarea int = NULL,
    @Baja int = NULL,
    @AlertaVencimiento int = NULL,
    @Reportar int = NULL,
    @EnviaMail int = NULL,
    @ConVencimiento int = NULL,
    @MinutosDuracion int = NULL,
    @IngresarFechaFinalizado int = NULL,
    @EnviarDatosContables int = NULL,
    @GuardarTipoDocumento int = NULL,
    @RegistrarEstadoOperacion int = NULL,
    @NotificacionInterna int = NULL,
    @IdServicio int = NULL,
    @Sistemas int = NULL,
    @ContarDesdeOficializacion int = NULL,
    @AlertaVencimientoXEmail int = NULL,
    @Booleana int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, NombreCampo, Descripcion, CantDiasParaInicio, PlazoDias, HoraInicio, PlazoDiasHabiles,
        IdTipoTarea, Baja, AlertaVencimiento, Reportar, EnviaMail, ConVencimiento, MinutosDuracion,
        IngresarFechaFinalizado, EnviarDatosContables, GuardarTipoDocumento, RegistrarEstadoOperacion,
        NotificacionInterna, IdServicio, Sistemas, ContarDesdeOficializacion, AlertaVencimientoXEmail,
        Booleana
    FROM Tareas
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Nombre IS NULL OR Nombre LIKE '%' + @Nombre + '%')
      AND (@NombreCampo IS NULL OR NombreCampo LIKE '%' + @NombreCampo + '%')
      AND (@Descripcion IS NULL OR Descripcion LIKE '%' + @Descripcion + '%')
      AND (@CantDiasParaInicio IS NULL OR CantDiasParaInicio = @CantDiasParaInicio)
      AND (@PlazoDias IS NULL OR PlazoDias = @PlazoDias)
      AND (@HoraInicio IS NULL OR HoraInicio LIKE '%' + @HoraInicio + '%')
      AND (@PlazoDiasHabiles IS NULL OR PlazoDiasHabiles = @PlazoDiasHabiles)
      AND (@IdTipoTarea IS NULL OR IdTipoTarea = @IdTipoTarea)
      AND (@Baja IS NULL OR Baja = @Baja)
      AND (@AlertaVencimiento IS NULL OR AlertaVencimiento = @AlertaVencimiento)
      AND (@Reportar IS NULL OR Reportar = @Reportar)
      AND (@EnviaMail IS NULL OR EnviaMail = @EnviaMail)
      AND (@ConVencimiento IS NULL OR ConVencimiento = @ConVencimiento)
      AND (@MinutosDuracion IS NULL OR MinutosDuracion = @MinutosDuracion)
      AND (@IngresarFechaFinalizado IS NULL OR IngresarFechaFinalizado = @IngresarFechaFinalizado)
      AND (@EnviarDatosContables IS NULL OR EnviarDatosContables = @EnviarDatosContables)
      AND (@GuardarTipoDocumento IS NULL OR GuardarTipoDocumento = @GuardarTipoDocumento)
      AND (@RegistrarEstadoOperacion IS NULL OR RegistrarEstadoOperacion = @RegistrarEstadoOperacion)
      AND (@NotificacionInterna IS NULL OR NotificacionInterna = @NotificacionInterna)
      AND (@IdServicio IS NULL OR IdServicio = @IdServicio)
      AND (@Sistemas IS NULL OR Sistemas = @Sistemas)
      AND (@ContarDesdeOficializacion IS NULL OR ContarDesdeOficializacion = @ContarDesdeOficializacion)
      AND (@AlertaVencimientoXEmail IS NULL OR AlertaVencimientoXEmail = @AlertaVencimientoXEmail)
      AND (@Booleana IS NULL OR Booleana = @Booleana)
END
GO

-- Tasks of a template step (TemplatesTareas, part 004 root) with their order in the template.
CREATE PROCEDURE BO_TareasLoadByPrimaryKeyEx
    @IdTemplateTareas int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT t.Id, t.Nombre, t.NombreCampo, t.Descripcion, t.CantDiasParaInicio, t.PlazoDias, t.HoraInicio,
        t.PlazoDiasHabiles, t.IdTipoTarea, t.Baja, t.AlertaVencimiento, t.Reportar, t.EnviaMail,
        t.ConVencimiento, t.MinutosDuracion, t.IngresarFechaFinalizado, t.EnviarDatosContables,
        t.GuardarTipoDocumento, t.RegistrarEstadoOperacion, t.NotificacionInterna, t.IdServicio, t.Sistemas,
        t.ContarDesdeOficializacion, t.AlertaVencimientoXEmail, t.Booleana, tt.Id AS IdTemplateTareas, tt.Orden
    FROM TemplatesTareas tt
    INNER JOIN Tareas t ON t.Id = tt.IdTarea
    WHERE tt.Id = @IdTemplateTareas
END
GO

CREATE TABLE TareasAcciones (
    ID int IDENTITY(1,1) PRIMARY KEY,
    IdTarea int,
    IdTipoAccion int,
    IdAccion int,
    IdEstado int,
    IdSubRegimen nvarchar(200)
)
GO

CREATE PROCEDURE sp_TareasAccionesInsert
    @ID int = NULL OUTPUT,
    @IdTarea int = NULL,
    @IdTipoAccion int = NULL,
    @IdAccion int = NULL,
    @IdEstado int = NULL,
    @IdSubRegimen nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO TareasAcciones (IdTarea, IdTipoAccion, IdAccion, IdEstado, IdSubRegimen)
    VALUES (@IdTarea, @IdTipoAccion, @IdAccion, @IdEstado, @IdSubRegimen)
    SET @ID = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_TareasAccionesUpdate
    @ID int = NULL,
    @IdTarea int = NULL,
    @IdTipoAccion int = NULL,
    @IdAccion int = NULL,
    @IdEstado int = NULL,
    @IdSubRegimen nvarchar(200) = NULL
AS
BEGIN
    UPDATE TareasAcciones SET
        IdTarea = @IdTarea,
        IdTipoAccion = @IdTipoAccion,
        IdAccion = @IdAccion,
        IdEstado = @IdEstado,
        IdSubRegimen = @IdSubRegimen
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_TareasAccionesDelete
    @ID int = NULL
AS
BEGIN
    DELETE FROM TareasAcciones WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_TareasAccionesLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, IdTarea, IdTipoAccion, IdAccion, IdEstado, IdSubRegimen
    FROM TareasAcciones
END
GO

CREATE PROCEDURE sp_TareasAccionesLoadByPrimaryKey
    @ID int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, IdTarea, IdTipoAccion, IdAccion, IdEstado, IdSubRegimen
    FROM TareasAcciones
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_TareasAccionesLoadDynamically
    @ID int = NULL,
    @IdTarea int = NULL,
    @IdTipoAccion int = NULL,
    @IdAccion int = NULL,
    @IdEstado int = NULL,
    @IdSubRegimen nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, IdTarea, IdTipoAccion, IdAccion, IdEstado, IdSubRegimen
    FROM TareasAcciones
    WHERE (@ID IS NULL OR ID = @ID)
      AND (@IdTarea IS NULL OR IdTarea = @IdTarea)
      AND (@IdTipoAccion IS NULL OR IdTipoAccion = @IdTipoAccion)
      AND (@IdAccion IS NULL OR IdAccion = @IdAccion)
      AND (@IdEstado IS NULL OR IdEstado = @IdEstado)
      AND (@IdSubRegimen IS NULL OR IdSubRegimen = @IdSubRegimen)
END
GO

CREATE PROCEDURE sp_TareasAccionesLoadSearch
    @ID int = NULL,
    @IdTarea int = NULL,
    @IdTipoAccion int = NULL,
    @IdAccion int = NULL,
    @IdEstado int = NULL,
    @IdSubRegimen nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, IdTarea, IdTipoAccion, IdAccion, IdEstado, IdSubRegimen
    FROM TareasAcciones
    WHERE (@ID IS NULL OR ID = @ID)
      AND (@IdTarea IS NULL OR IdTarea = @IdTarea)
      AND (@IdTipoAccion IS NULL OR IdTipoAccion = @IdTipoAccion)
      AND (@IdAccion IS NULL OR IdAccion = @IdAccion)
      AND (@IdEstado IS NULL OR IdEstado = @IdEstado)
      AND (@IdSubRegimen IS NULL OR IdSubRegimen LIKE '%' + @IdSubRegimen + '%')
END
GO

CREATE TABLE TipoLiquidacion (
    Codigo nvarchar(200),
    Descripcion nvarchar(500),
    PRIMARY KEY (Codigo)
)
GO

CREATE PROCEDURE sp_TipoLiquidacionInsert
    @Codigo nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO TipoLiquidacion (Codigo, Descripcion)
    VALUES (@Codigo, @Descripcion)
    RETURN 0
END
GO

CREATE PROCEDURE sp_TipoLiquidacionUpdate
    @Codigo nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    UPDATE TipoLiquidacion SET
        Descripcion = @Descripcion
    WHERE Codigo = @Codigo
END
GO

CREATE PROCEDURE sp_TipoLiquidacionDelete
    @Codigo nvarchar(200) = NULL
AS
BEGIN
    DELETE FROM TipoLiquidacion WHERE Codigo = @Codigo
END
GO

CREATE PROCEDURE sp_TipoLiquidacionLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Codigo, Descripcion
    FROM TipoLiquidacion
END
GO

CREATE PROCEDURE sp_TipoLiquidacionLoadByPrimaryKey
    @Codigo nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Codigo, Descripcion
    FROM TipoLiquidacion
    WHERE Codigo = @Codigo
END
GO

CREATE PROCEDURE sp_TipoLiquidacionLoadDynamically
    @Codigo nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Codigo, Descripcion
    FROM TipoLiquidacion
    WHERE (@Codigo IS NULL OR Codigo = @Codigo)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
END
GO

-- Sub-regime actions read by SubRegimenAccionDA: accion 1 = definitive destination, 2 = IC06
-- (consumption out of a deposit).
CREATE TABLE SubRegimenAccion (
    Id int IDENTITY(1,1) PRIMARY KEY,
    IdSubRegimen nvarchar(10),
    Accion int
)
GO
