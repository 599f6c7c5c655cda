-- Part 009: frmPresupuesto stores an unselected operation as IdOperacion -1 (frmInsert,
-- frmInsertPresupuestoDummy) and, loading a folder's cover sheet whose operation is not found,
-- falls back to the Operaciones row with Id -1 (frmLoadCaratula). This is that "no operation" row.
INSERT INTO Operaciones (Id, Nombre, Descripcion, Baja, IdServicio, Prefijo, Sufijo, ImpoExpo) VALUES (-1, '', '', 0, -1, '', '', '')
GO
