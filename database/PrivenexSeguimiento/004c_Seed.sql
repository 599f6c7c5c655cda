-- Part 004 (DA/ A-M): seed rows of the catalogs that budgets and folders look up: the establishment that
-- numbers folders (Codigo 1), currencies, customs offices and sale conditions.

INSERT INTO Establecimientos (Creadopor, Creadoel, Modificadopor, Modificadoel, Codigo, Razon_Social, Prefijo, Cuit)
VALUES (1, '2020-01-01', 1, '2020-01-01', 1, 'Privenex S.A.', 'P', '30-70000000-1')
GO

INSERT INTO Divisas (ID, Descripcion, Cambio, SimboloMoneda, ReferenciaCultural, ISOMoneda) VALUES ('PES', 'Pesos', 1, '$', 'es-AR', 'ARS')
GO
INSERT INTO Divisas (ID, Descripcion, Cambio, SimboloMoneda, ReferenciaCultural, ISOMoneda) VALUES ('DOL', 'Dolares', 1000, 'U$S', 'en-US', 'USD')
GO
INSERT INTO Divisas (ID, Descripcion, Cambio, SimboloMoneda, ReferenciaCultural, ISOMoneda) VALUES ('EUR', 'Euros', 1100, 'EUR', 'es-ES', 'EUR')
GO

INSERT INTO Aduanas (ID, Descripcion) VALUES ('001', 'Buenos Aires')
GO
INSERT INTO Aduanas (ID, Descripcion) VALUES ('073', 'Ezeiza')
GO

INSERT INTO CondicionVenta (Codigo, Descripcion) VALUES ('FOB', 'Free on board')
GO
INSERT INTO CondicionVenta (Codigo, Descripcion) VALUES ('CIF', 'Cost, insurance and freight')
GO

-- DJAI states: the ProcesoRet state codes (Estados_Despachos, CARATULA_CARATULA.ID_ESTADO_DJAI); 001 imports a SIMI in state 0.
INSERT INTO EstadosDjai (Id, Nombre, Descripcion, PermiteNuevaDjai, IdEstadoProcesoRet, Equivalencia) VALUES (0, 'OFICIALIZADA', 'Oficializada', 0, 0, 'OFIC')
GO
INSERT INTO EstadosDjai (Id, Nombre, Descripcion, PermiteNuevaDjai, IdEstadoProcesoRet, Equivalencia) VALUES (1, 'SALIDA', 'Con salida', 1, 1, 'SALI')
GO
INSERT INTO EstadosDjai (Id, Nombre, Descripcion, PermiteNuevaDjai, IdEstadoProcesoRet, Equivalencia) VALUES (3, 'CANCELADA', 'Cancelada', 1, 3, 'CANC')
GO
INSERT INTO EstadosDjai (Id, Nombre, Descripcion, PermiteNuevaDjai, IdEstadoProcesoRet, Equivalencia) VALUES (5, 'AUTORIZADA', 'Autorizada', 0, 5, 'AUTO')
GO
INSERT INTO EstadosDjai (Id, Nombre, Descripcion, PermiteNuevaDjai, IdEstadoProcesoRet, Equivalencia) VALUES (7, 'PRESENTADA', 'Presentada', 0, 7, 'PRES')
GO
