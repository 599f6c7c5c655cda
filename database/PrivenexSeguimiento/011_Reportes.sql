-- Part 011 (Privenex.BO.Seguimiento): what only 011 calls.
-- SeguimientoTareasVista: the folder tasks as GenerarReportes.getSql reads them in its column
-- subqueries (IdSeguimiento, IdSeguimientoTareas, Baja, FechaFinalizado, FechaFin, Referencia,
-- Descripcion, ...); the plain task table.
CREATE VIEW SeguimientoTareasVista AS
SELECT * FROM SeguimientoTareas
GO
