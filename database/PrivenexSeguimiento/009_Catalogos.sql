-- Part 009: lookup rows that frmPresupuesto's combos and F6 searches read and that no other file
-- seeds. cboVia lists Vias; choosing one lists its MedioTransporte rows (IdVia); the Zaltano
-- import finds a transport by CodigoMaria. OrigenDestino is the country list of F6 on
-- txtOrigenDestinoID (codes as in the Zaltano cover sheet: 200 Argentina, 212 United States).
INSERT INTO Vias (ID, Descripcion) VALUES ('1', 'MARITIMA')
GO
INSERT INTO Vias (ID, Descripcion) VALUES ('2', 'AEREA')
GO
INSERT INTO Vias (ID, Descripcion) VALUES ('3', 'TERRESTRE')
GO
INSERT INTO MedioTransporte (Id, Descripcion, CodigoMaria, IdVia) VALUES (1, 'BUQUE', '1', '1')
GO
INSERT INTO MedioTransporte (Id, Descripcion, CodigoMaria, IdVia) VALUES (2, 'AVION', '4', '2')
GO
INSERT INTO MedioTransporte (Id, Descripcion, CodigoMaria, IdVia) VALUES (3, 'CAMION', '3', '3')
GO
INSERT INTO MedioTransporte (Id, Descripcion, CodigoMaria, IdVia) VALUES (4, 'FERROCARRIL', '2', '3')
GO
INSERT INTO OrigenDestino (ID, Descripcion) VALUES ('200', 'ARGENTINA')
GO
INSERT INTO OrigenDestino (ID, Descripcion) VALUES ('212', 'ESTADOS UNIDOS')
GO
INSERT INTO OrigenDestino (ID, Descripcion) VALUES ('203', 'BRASIL')
GO
