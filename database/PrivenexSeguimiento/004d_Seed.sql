-- Part 004 (DA N-Z): seed rows that the folder creation of 011 (SeguimientoImportarCarpetas) and the
-- import of 001 read: services, operations (Descripcion IMPO/EXPO/SIMI/SUSPENSIVA, Baja 0), one template
-- per operation, the template of each sub-regime (005's subregimen rows) and the sub-regime actions
-- (accion 1 = definitive destination, 2 = IC06). Identity values follow insert order.

INSERT INTO Servicios (Nombre, TipoReporte, PrefijoCodigo, SufijoCodigo) VALUES ('IMPORTACION', 1, 'I', '')
GO
INSERT INTO Servicios (Nombre, TipoReporte, PrefijoCodigo, SufijoCodigo) VALUES ('EXPORTACION', 2, 'E', '')
GO
INSERT INTO Operaciones (Nombre, Descripcion, Baja, IdServicio, Prefijo, Sufijo, ImpoExpo) VALUES ('Importacion', 'IMPO', 0, 1, 'I', '', 'I')
GO
INSERT INTO Operaciones (Nombre, Descripcion, Baja, IdServicio, Prefijo, Sufijo, ImpoExpo) VALUES ('Exportacion', 'EXPO', 0, 2, 'E', '', 'E')
GO
INSERT INTO Operaciones (Nombre, Descripcion, Baja, IdServicio, Prefijo, Sufijo, ImpoExpo) VALUES ('SIMI', 'SIMI', 0, 1, 'S', '', 'I')
GO
INSERT INTO Operaciones (Nombre, Descripcion, Baja, IdServicio, Prefijo, Sufijo, ImpoExpo) VALUES ('Suspensiva', 'SUSPENSIVA', 0, 1, 'T', '', 'I')
GO
INSERT INTO Templates (Nombre, Descripcion, Baja, IdTipoOperacionEx, IdSubTipoOperacionEx, IdServicio) VALUES ('Importacion', 'Template de importacion', 0, 0, 0, 1)
GO
INSERT INTO Templates (Nombre, Descripcion, Baja, IdTipoOperacionEx, IdSubTipoOperacionEx, IdServicio) VALUES ('Exportacion', 'Template de exportacion', 0, 0, 0, 2)
GO
INSERT INTO Templates (Nombre, Descripcion, Baja, IdTipoOperacionEx, IdSubTipoOperacionEx, IdServicio) VALUES ('SIMI', 'Template de SIMI', 0, 0, 0, 1)
GO
INSERT INTO Templates (Nombre, Descripcion, Baja, IdTipoOperacionEx, IdSubTipoOperacionEx, IdServicio) VALUES ('Suspensiva', 'Template de destinaciones suspensivas', 0, 0, 0, 1)
GO
INSERT INTO TemplatesOperaciones (IdOperacion, IdTemplate) VALUES (1, 1)
GO
INSERT INTO TemplatesOperaciones (IdOperacion, IdTemplate) VALUES (2, 2)
GO
INSERT INTO TemplatesOperaciones (IdOperacion, IdTemplate) VALUES (3, 3)
GO
INSERT INTO TemplatesOperaciones (IdOperacion, IdTemplate) VALUES (4, 4)
GO
INSERT INTO TemplateSubRegimen (IdTemplate, IdSubRegimen) VALUES (1, 'IC04')
GO
INSERT INTO TemplateSubRegimen (IdTemplate, IdSubRegimen) VALUES (1, 'IC05')
GO
INSERT INTO TemplateSubRegimen (IdTemplate, IdSubRegimen) VALUES (1, 'IC06')
GO
INSERT INTO TemplateSubRegimen (IdTemplate, IdSubRegimen) VALUES (4, 'IDA4')
GO
INSERT INTO TemplateSubRegimen (IdTemplate, IdSubRegimen) VALUES (4, 'IT04')
GO
INSERT INTO TemplateSubRegimen (IdTemplate, IdSubRegimen) VALUES (2, 'EC01')
GO
INSERT INTO TemplateSubRegimen (IdTemplate, IdSubRegimen) VALUES (2, 'ET01')
GO
INSERT INTO TemplateSubRegimen (IdTemplate, IdSubRegimen) VALUES (3, 'SIMI')
GO
INSERT INTO SubRegimenAccion (IdSubRegimen, Accion) VALUES ('IC04', 1)
GO
INSERT INTO SubRegimenAccion (IdSubRegimen, Accion) VALUES ('IC05', 1)
GO
INSERT INTO SubRegimenAccion (IdSubRegimen, Accion) VALUES ('EC01', 1)
GO
INSERT INTO SubRegimenAccion (IdSubRegimen, Accion) VALUES ('IC06', 2)
GO
