-- Part 009: opening a folder from a budget (frmPresupuesto.frmOpenFolder, F10) gives the new folder
-- the tasks of its operation's template (SeguimientoDA.SetTareas -> BO_SeguimientoSetTareas, which
-- joins TemplatesTareas on IdTemplate = the folder's IdOperacion). One task for the 'Importacion'
-- operation, in state 1.
INSERT INTO Tareas (Nombre, NombreCampo, Descripcion, CantDiasParaInicio, PlazoDias, HoraInicio, PlazoDiasHabiles,
    IdTipoTarea, Baja, AlertaVencimiento, Reportar, EnviaMail, ConVencimiento, MinutosDuracion,
    IngresarFechaFinalizado, EnviarDatosContables, GuardarTipoDocumento, RegistrarEstadoOperacion,
    NotificacionInterna, IdServicio, Sistemas, ContarDesdeOficializacion, AlertaVencimientoXEmail, Booleana)
VALUES ('Apertura de carpeta', 'AperturaCarpeta', 'Recibir la documentacion del cliente', 0, 2, '09:00', 1,
    1, 0, 0, 0, 0, 1, 60,
    0, 0, 0, 0,
    0, 1, 0, 0, 0, 0)
GO
INSERT INTO TemplatesTareas (IdTemplate, IdEstado, IdTarea, Orden)
SELECT (SELECT Id FROM Operaciones WHERE Nombre = 'Importacion'), 1, Id, 1 FROM Tareas WHERE NombreCampo = 'AperturaCarpeta'
GO
