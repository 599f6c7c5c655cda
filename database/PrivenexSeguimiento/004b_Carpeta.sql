-- Part 004 (root files S-Z): create a folder from a budget (SeguimientoDA): header, stage tabs, tasks from the templates.
-- Reads Tareas (task definitions, DA/ part) and TemplatesTareas
-- Tables and the procedures these classes call. Generated CRUD shape: XInsert (RETURN 0, @Id OUTPUT
-- where the caller reads it), XUpdate (rows affected), XDelete, XLoadByPrimaryKey, XLoadAll,
-- XLoadDynamically (a NULL parameter means no filter). Every parameter defaults to NULL.

-- A new folder (SeguimientoEstado1, Estado 1 = activa) from budget @IdPresupuesto: the header takes the
-- budget's data, each stage tab (2-7, 10-12) gets its empty row with the folder's Id and number, and the
-- budget is marked with the folder (IdSeguimiento, Carpeta). @Id returns the new folder's Id.
CREATE PROCEDURE BO_SeguimientoCreateCarpeta
    @Id int = NULL OUTPUT,
    @Carpeta nvarchar(200) = NULL,
    @IdPresupuesto int = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @CodigoSubProducto nvarchar(200) = NULL,
    @ParentId int = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoEstado1 (Carpeta, IdPresupuesto, Estado, EstadoLegajoActivo, ActualizadoDesdeRet, ParentId, CodigoSubProducto,
        FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, IdOperacion, Despachante, IdCliente, Cliente, eMail, Cuit, VendedorComprador, Mercaderia, Descripcion, OrigenDestino, Aduana, Contacto, Telefono, IdCondicionVenta, Costos, IdDivisasCostos, PaseDolarCostos, Seguro, IdDivisasSeguro, PaseDolarSeguro, Flete, IdDivisaFlete, PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte, FechaArribo, Giro, TipoDeCambio, VuestraReferencia, DatosTransporte, CodigoEstablecimiento, IdServicio, IdSubRegimen)
    SELECT @Carpeta, @IdPresupuesto, 1, 1, 0, @ParentId, @CodigoSubProducto,
        GETDATE(), @UsuarioIdCreacion, GETDATE(), @UsuarioIdCreacion, @GrupoId, IdOperacion, Despachante, IdCliente, Cliente, eMail, Cuit, VendedorComprador, Mercaderia, Descripcion, OrigenDestino, Aduana, Contacto, Telefono, IdCondicionVenta, Costos, IdDivisasCostos, PaseDolarCostos, Seguro, IdDivisasSeguro, PaseDolarSeguro, Flete, IdDivisaFlete, PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte, FechaArribo, Giro, TipoDeCambio, VuestraReferencia, DatosTransporte, CodigoEstablecimiento, IdServicio, IdSubRegimen
    FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto
    IF @@ROWCOUNT = 0
        INSERT INTO SeguimientoEstado1 (Carpeta, IdPresupuesto, Estado, EstadoLegajoActivo, ActualizadoDesdeRet, ParentId, CodigoSubProducto,
            FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId)
        VALUES (@Carpeta, @IdPresupuesto, 1, 1, 0, @ParentId, @CodigoSubProducto, GETDATE(), @UsuarioIdCreacion, GETDATE(), @UsuarioIdCreacion, @GrupoId)
    SET @Id = SCOPE_IDENTITY()
    INSERT INTO SeguimientoEstado2 (Id, Carpeta) VALUES (@Id, @Carpeta)
    INSERT INTO SeguimientoEstado3 (Id, Carpeta, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId) VALUES (@Id, @Carpeta, GETDATE(), @UsuarioIdCreacion, GETDATE(), @UsuarioIdCreacion, @GrupoId)
    INSERT INTO SeguimientoEstado4 (Id, Carpeta, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId) VALUES (@Id, @Carpeta, GETDATE(), @UsuarioIdCreacion, GETDATE(), @UsuarioIdCreacion, @GrupoId)
    INSERT INTO SeguimientoEstado5 (Id, Carpeta, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId) VALUES (@Id, @Carpeta, GETDATE(), @UsuarioIdCreacion, GETDATE(), @UsuarioIdCreacion, @GrupoId)
    INSERT INTO SeguimientoEstado6 (Id, Carpeta, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId) VALUES (@Id, @Carpeta, GETDATE(), @UsuarioIdCreacion, GETDATE(), @UsuarioIdCreacion, @GrupoId)
    INSERT INTO SeguimientoEstado7 (Id, Carpeta, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId) VALUES (@Id, @Carpeta, GETDATE(), @UsuarioIdCreacion, GETDATE(), @UsuarioIdCreacion, @GrupoId)
    INSERT INTO SeguimientoEstado10 (Id, Carpeta, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId) VALUES (@Id, @Carpeta, GETDATE(), @UsuarioIdCreacion, GETDATE(), @UsuarioIdCreacion, @GrupoId)
    INSERT INTO SeguimientoEstado11 (Id, Carpeta, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId) VALUES (@Id, @Carpeta, GETDATE(), @UsuarioIdCreacion, GETDATE(), @UsuarioIdCreacion, @GrupoId)
    INSERT INTO SeguimientoEstado12 (Id, Carpeta, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId) VALUES (@Id, @Carpeta, GETDATE(), @UsuarioIdCreacion, GETDATE(), @UsuarioIdCreacion, @GrupoId)
    UPDATE SeguimientoPresupuesto SET IdSeguimiento = @Id, Carpeta = @Carpeta WHERE Id = @IdPresupuesto
    RETURN 0
END
GO

-- A child folder of folder @ParentId: a copy of the parent's header (same number, CarpetaBase = the
-- parent's number, ParentId set), with its own empty stage tabs.
CREATE PROCEDURE BO_SeguimientoCreateCarpetaFromParent
    @Id int = NULL OUTPUT,
    @ParentId int = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Carpeta nvarchar(200)
    SELECT @Carpeta = Carpeta FROM SeguimientoEstado1 WHERE Id = @ParentId
    IF @Carpeta IS NULL
        RETURN 1
    INSERT INTO SeguimientoEstado1 (Carpeta, IdPresupuesto, IdOperacion, Despachante, IdCliente, Cliente, eMail, Cuit, VendedorComprador, Mercaderia, Descripcion, OrigenDestino, Aduana, Contacto, Telefono, IdCondicionVenta, Costos, IdDivisasCostos, PaseDolarCostos, Seguro, IdDivisasSeguro, PaseDolarSeguro, Flete, IdDivisaFlete, PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte, FechaArribo, Giro, TipoDeCambio, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, NroDocTransporte, NombreTransporte, NroOrdenCompra, NroReferencia, Estado, EstadoLegajoActivo, ComentarioCancelacion, VuestraReferencia, DatosTransporte, CodigoEstablecimiento, IdServicio, IdSubRegimen, ParentId, ActualizadoDesdeRet, Prioridad, FechaVencimientoForzoso, CarpetaBase, CodigoSubProducto, Campo1, Campo2, Campo3, Campo4, Campo5, IdNroInternoDetalle, Block, UserBlock, ObservacionReintegro, IdEstadoReintegro)
    SELECT Carpeta, IdPresupuesto, IdOperacion, Despachante, IdCliente, Cliente, eMail, Cuit, VendedorComprador, Mercaderia, Descripcion, OrigenDestino, Aduana, Contacto, Telefono, IdCondicionVenta, Costos, IdDivisasCostos, PaseDolarCostos, Seguro, IdDivisasSeguro, PaseDolarSeguro, Flete, IdDivisaFlete, PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte, FechaArribo, Giro, TipoDeCambio, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, NroDocTransporte, NombreTransporte, NroOrdenCompra, NroReferencia, Estado, EstadoLegajoActivo, ComentarioCancelacion, VuestraReferencia, DatosTransporte, CodigoEstablecimiento, IdServicio, IdSubRegimen, ParentId, ActualizadoDesdeRet, Prioridad, FechaVencimientoForzoso, CarpetaBase, CodigoSubProducto, Campo1, Campo2, Campo3, Campo4, Campo5, IdNroInternoDetalle, Block, UserBlock, ObservacionReintegro, IdEstadoReintegro FROM SeguimientoEstado1 WHERE Id = @ParentId
    SET @Id = SCOPE_IDENTITY()
    UPDATE SeguimientoEstado1 SET ParentId = @ParentId, CarpetaBase = @Carpeta, Estado = 1, FechaCreacion = GETDATE(),
        UsuarioIdCreacion = @UsuarioIdCreacion, FechaModificacion = GETDATE(), UsuarioIdModificacion = @UsuarioIdCreacion, GrupoId = @GrupoId
    WHERE Id = @Id
    INSERT INTO SeguimientoEstado2 (Id, Carpeta) VALUES (@Id, @Carpeta)
    INSERT INTO SeguimientoEstado3 (Id, Carpeta, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId) VALUES (@Id, @Carpeta, GETDATE(), @UsuarioIdCreacion, GETDATE(), @UsuarioIdCreacion, @GrupoId)
    INSERT INTO SeguimientoEstado4 (Id, Carpeta, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId) VALUES (@Id, @Carpeta, GETDATE(), @UsuarioIdCreacion, GETDATE(), @UsuarioIdCreacion, @GrupoId)
    INSERT INTO SeguimientoEstado5 (Id, Carpeta, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId) VALUES (@Id, @Carpeta, GETDATE(), @UsuarioIdCreacion, GETDATE(), @UsuarioIdCreacion, @GrupoId)
    INSERT INTO SeguimientoEstado6 (Id, Carpeta, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId) VALUES (@Id, @Carpeta, GETDATE(), @UsuarioIdCreacion, GETDATE(), @UsuarioIdCreacion, @GrupoId)
    INSERT INTO SeguimientoEstado7 (Id, Carpeta, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId) VALUES (@Id, @Carpeta, GETDATE(), @UsuarioIdCreacion, GETDATE(), @UsuarioIdCreacion, @GrupoId)
    INSERT INTO SeguimientoEstado10 (Id, Carpeta, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId) VALUES (@Id, @Carpeta, GETDATE(), @UsuarioIdCreacion, GETDATE(), @UsuarioIdCreacion, @GrupoId)
    INSERT INTO SeguimientoEstado11 (Id, Carpeta, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId) VALUES (@Id, @Carpeta, GETDATE(), @UsuarioIdCreacion, GETDATE(), @UsuarioIdCreacion, @GrupoId)
    INSERT INTO SeguimientoEstado12 (Id, Carpeta, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId) VALUES (@Id, @Carpeta, GETDATE(), @UsuarioIdCreacion, GETDATE(), @UsuarioIdCreacion, @GrupoId)
    RETURN 0
END
GO

-- The tasks of a folder: one SeguimientoTareas row per task of the template of the folder's operation
-- (TemplatesTareas.IdTemplate = SeguimientoEstado1.IdOperacion), with the task's data from Tareas;
-- a task starts CantDiasParaInicio days from today and is due PlazoDias days later. Tasks the
-- folder already has (same IdSeguimientoTareas) are not added twice. @Id: the last task added.
CREATE PROCEDURE BO_SeguimientoSetTareas
    @Id int = NULL OUTPUT,
    @IdSeguimiento int = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoTareas (Carpeta, IdSeguimiento, IdSeguimientoTareas, IdEstado, Nombre, Descripcion, FechaInicio, PlazoDiasHabiles, FechaFin, Finalizado, Pospuesto, Descartar, IDTipoTarea, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, AlertaVencimiento, Reportar, EnviaMail, ConVencimiento, Baja, Orden, IngresarFechaFinalizado, EnviarDatosContables, GuardarTipoDocumento, RegistrarEstadoOperacion, NotificacionInterna, IdServicio, Sistemas, ContarDesdeOficializacion, MinutosDuracion, HoraInicio, PlazoDias, CantDiasParaInicio, AlertaVencimientoXEmail, SendMail, SendMailSummary, Booleana, ResultadoBoolean)
    SELECT s.Carpeta, s.Id, t.Id, tt.IdEstado, t.Nombre, t.Descripcion, DATEADD(day, t.CantDiasParaInicio, GETDATE()), t.PlazoDiasHabiles, DATEADD(day, t.CantDiasParaInicio + t.PlazoDias, GETDATE()), 0, 0, 0, t.IdTipoTarea, GETDATE(), @UsuarioIdCreacion, GETDATE(), @UsuarioIdCreacion, @GrupoId, t.AlertaVencimiento, t.Reportar, t.EnviaMail, t.ConVencimiento, 0, tt.Orden, t.IngresarFechaFinalizado, t.EnviarDatosContables, t.GuardarTipoDocumento, t.RegistrarEstadoOperacion, t.NotificacionInterna, t.IdServicio, t.Sistemas, t.ContarDesdeOficializacion, t.MinutosDuracion, t.HoraInicio, t.PlazoDias, t.CantDiasParaInicio, t.AlertaVencimientoXEmail, 0, 0, t.Booleana, 0
    FROM SeguimientoEstado1 s
    JOIN TemplatesTareas tt ON tt.IdTemplate = s.IdOperacion
    JOIN Tareas t ON t.Id = tt.IdTarea
    WHERE s.Id = @IdSeguimiento AND t.Baja = 0
      AND NOT EXISTS (SELECT 1 FROM SeguimientoTareas x WHERE x.IdSeguimiento = s.Id AND x.IdSeguimientoTareas = t.Id)
    ORDER BY tt.Orden
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

-- The same for the tasks of one state (@IdEstado) of the template. @Id: the last task added (NULL when none).
CREATE PROCEDURE BO_SeguimientoEstadoSetTareas
    @Id int = NULL OUTPUT,
    @IdSeguimiento int = NULL,
    @IdSeguimientoEstado int = NULL,
    @IdEstado int = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SET @Id = NULL
    INSERT INTO SeguimientoTareas (Carpeta, IdSeguimiento, IdSeguimientoTareas, IdEstado, Nombre, Descripcion, FechaInicio, PlazoDiasHabiles, FechaFin, Finalizado, Pospuesto, Descartar, IDTipoTarea, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, AlertaVencimiento, Reportar, EnviaMail, ConVencimiento, Baja, Orden, IngresarFechaFinalizado, EnviarDatosContables, GuardarTipoDocumento, RegistrarEstadoOperacion, NotificacionInterna, IdServicio, Sistemas, ContarDesdeOficializacion, MinutosDuracion, HoraInicio, PlazoDias, CantDiasParaInicio, AlertaVencimientoXEmail, SendMail, SendMailSummary, Booleana, ResultadoBoolean)
    SELECT s.Carpeta, s.Id, t.Id, tt.IdEstado, t.Nombre, t.Descripcion, DATEADD(day, t.CantDiasParaInicio, GETDATE()), t.PlazoDiasHabiles, DATEADD(day, t.CantDiasParaInicio + t.PlazoDias, GETDATE()), 0, 0, 0, t.IdTipoTarea, GETDATE(), @UsuarioIdCreacion, GETDATE(), @UsuarioIdCreacion, @GrupoId, t.AlertaVencimiento, t.Reportar, t.EnviaMail, t.ConVencimiento, 0, tt.Orden, t.IngresarFechaFinalizado, t.EnviarDatosContables, t.GuardarTipoDocumento, t.RegistrarEstadoOperacion, t.NotificacionInterna, t.IdServicio, t.Sistemas, t.ContarDesdeOficializacion, t.MinutosDuracion, t.HoraInicio, t.PlazoDias, t.CantDiasParaInicio, t.AlertaVencimientoXEmail, 0, 0, t.Booleana, 0
    FROM SeguimientoEstado1 s
    JOIN TemplatesTareas tt ON tt.IdTemplate = s.IdOperacion
    JOIN Tareas t ON t.Id = tt.IdTarea
    WHERE s.Id = @IdSeguimiento AND tt.IdEstado = @IdEstado AND t.Baja = 0
      AND NOT EXISTS (SELECT 1 FROM SeguimientoTareas x WHERE x.IdSeguimiento = s.Id AND x.IdSeguimientoTareas = t.Id)
    ORDER BY tt.Orden
    IF @@ROWCOUNT > 0
        SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

-- Copies the budget's data onto the folder header (caratula) and links them.
CREATE PROCEDURE BO_ImportPresupuestoCaratula
    @IdPresupuesto int = NULL,
    @IdSeguimiento int = NULL,
    @UsuarioId decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL
AS
BEGIN
    IF NOT EXISTS (SELECT 1 FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto)
        RETURN 1
    UPDATE SeguimientoEstado1 SET
        IdOperacion = (SELECT IdOperacion FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        Despachante = (SELECT Despachante FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        IdCliente = (SELECT IdCliente FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        Cliente = (SELECT Cliente FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        eMail = (SELECT eMail FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        Cuit = (SELECT Cuit FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        VendedorComprador = (SELECT VendedorComprador FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        Mercaderia = (SELECT Mercaderia FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        Descripcion = (SELECT Descripcion FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        OrigenDestino = (SELECT OrigenDestino FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        Aduana = (SELECT Aduana FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        Contacto = (SELECT Contacto FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        Telefono = (SELECT Telefono FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        IdCondicionVenta = (SELECT IdCondicionVenta FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        Costos = (SELECT Costos FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        IdDivisasCostos = (SELECT IdDivisasCostos FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        PaseDolarCostos = (SELECT PaseDolarCostos FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        Seguro = (SELECT Seguro FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        IdDivisasSeguro = (SELECT IdDivisasSeguro FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        PaseDolarSeguro = (SELECT PaseDolarSeguro FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        Flete = (SELECT Flete FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        IdDivisaFlete = (SELECT IdDivisaFlete FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        PaseDolarFlete = (SELECT PaseDolarFlete FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        BaseImponible = (SELECT BaseImponible FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        BaseIva = (SELECT BaseIva FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        AjusteIncluir = (SELECT AjusteIncluir FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        AjusteDeducir = (SELECT AjusteDeducir FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        Via = (SELECT Via FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        MedioTransporte = (SELECT MedioTransporte FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        FechaArribo = (SELECT FechaArribo FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        Giro = (SELECT Giro FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        TipoDeCambio = (SELECT TipoDeCambio FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        VuestraReferencia = (SELECT VuestraReferencia FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        DatosTransporte = (SELECT DatosTransporte FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        CodigoEstablecimiento = (SELECT CodigoEstablecimiento FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        IdServicio = (SELECT IdServicio FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        IdSubRegimen = (SELECT IdSubRegimen FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto),
        IdPresupuesto = @IdPresupuesto,
        FechaModificacion = GETDATE(),
        UsuarioIdModificacion = @UsuarioId
    WHERE Id = @IdSeguimiento
    UPDATE SeguimientoPresupuesto SET IdSeguimiento = @IdSeguimiento WHERE Id = @IdPresupuesto
    RETURN 0
END
GO

-- Runs action @IdTareasAcciones (TareasAcciones: IdTarea -> IdAccion, IdEstado) for task @IdTareaSeguimiento of
-- folder @IdSeguimiento: the follow-up task IdAccion (a Tareas row) is added to the folder in state IdEstado.
-- @Id: the task added (NULL when the action or its task does not exist).
CREATE PROCEDURE BO_SeguimientoSetTareasAcciones
    @Id int = NULL OUTPUT,
    @IdTareaSeguimiento int = NULL,
    @CarpetaSeguimiento nvarchar(200) = NULL,
    @IdSeguimiento int = NULL,
    @IdTareasAcciones int = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SET @Id = NULL
    INSERT INTO SeguimientoTareas (Carpeta, IdSeguimiento, IdSeguimientoTareas, IdEstado, Nombre, Descripcion, FechaInicio, PlazoDiasHabiles, FechaFin, Finalizado, Pospuesto, Descartar, IDTipoTarea, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, AlertaVencimiento, Reportar, EnviaMail, ConVencimiento, Baja, Orden, IngresarFechaFinalizado, EnviarDatosContables, GuardarTipoDocumento, RegistrarEstadoOperacion, NotificacionInterna, IdServicio, Sistemas, ContarDesdeOficializacion, MinutosDuracion, HoraInicio, PlazoDias, CantDiasParaInicio, AlertaVencimientoXEmail, SendMail, SendMailSummary, Booleana, ResultadoBoolean)
    SELECT @CarpetaSeguimiento, s.Id, t.Id, a.IdEstado, t.Nombre, t.Descripcion, DATEADD(day, t.CantDiasParaInicio, GETDATE()), t.PlazoDiasHabiles, DATEADD(day, t.CantDiasParaInicio + t.PlazoDias, GETDATE()), 0, 0, 0, t.IdTipoTarea, GETDATE(), @UsuarioIdCreacion, GETDATE(), @UsuarioIdCreacion, @GrupoId, t.AlertaVencimiento, t.Reportar, t.EnviaMail, t.ConVencimiento, 0, 0, t.IngresarFechaFinalizado, t.EnviarDatosContables, t.GuardarTipoDocumento, t.RegistrarEstadoOperacion, t.NotificacionInterna, t.IdServicio, t.Sistemas, t.ContarDesdeOficializacion, t.MinutosDuracion, t.HoraInicio, t.PlazoDias, t.CantDiasParaInicio, t.AlertaVencimientoXEmail, 0, 0, t.Booleana, 0
    FROM TareasAcciones a
    JOIN Tareas t ON t.Id = a.IdAccion
    JOIN SeguimientoEstado1 s ON s.Id = @IdSeguimiento
    WHERE a.ID = @IdTareasAcciones
    IF @@ROWCOUNT > 0
        SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO
