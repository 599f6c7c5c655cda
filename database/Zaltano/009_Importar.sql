-- Part 009: a Zaltano cover sheet for the budget import (frmPresupuesto.importarDatosZaltano)
-- whose client, broker, seller, establishment, customs office and sale condition are the seed
-- rows of PrivenexSeguimiento (client Cuit 30712345671, broker Cuit 20123456786, 'Vendedor de
-- Ejemplo', establishment 1, customs office 001, 'FOB'), with its settlement (liqcero, plus the
-- '###' figures: exchange rate, taxable and VAT base), references and expenses. Without factura7,
-- so 007's pick list (frmListcaratula) leaves it (and its copies) out. Open the budget list for
-- folder ZP0001 to try the import; the tests copy it to a folder of their own.
INSERT INTO caratula (interno, CSTAIMPEXP, idsubreg, idaduana, cuitcliente, cuitdespaduana,
                      fobdivisas, fobcoddivisas, fobdivcambio, fletedivisas, fletecoddivisas, fletedivcambio,
                      segurodivisas, segurocoddivisas, segurodivcambio, valoraprorratear, ajusteincluir, ajustededucir,
                      idcondiciondeventa, idpaisdestino, DCPaisOrigen, via, factura2, identificador_externo, IdEmpresa, fechaalta)
VALUES ('ZP0001', 'I', 'IC04', '001', '30712345671', '20123456786',
        20000.00, 'DOL', 1000, 1500.00, 'DOL', 1000,
        200.00, 'DOL', 1000, 0, 100.00, 50.00,
        'FOB', '', '', '', 'Vendedor de Ejemplo', 'REF-P1', 1, '2024-06-03 10:00:00')
GO
INSERT INTO liqcero (interno, idconcepto, concepto, valor, PGC) VALUES ('ZP0001', '010', 'Derecho de importacion', 3200.0000, 'P')
GO
INSERT INTO liqcero (interno, idconcepto, concepto, valor, PGC) VALUES ('ZP0001', '011', 'Tasa de estadistica', 150.0000, 'P')
GO
INSERT INTO liqcero (interno, idconcepto, concepto, valor, PGC) VALUES ('ZP0001', '020', 'IVA', 4400.0000, 'G')
GO
INSERT INTO liqcero (interno, idconcepto, concepto, valor, PGC) VALUES ('ZP0001', '###PASE', 'Tipo de pase', 1000.0000, NULL)
GO
INSERT INTO liqcero (interno, idconcepto, concepto, valor, PGC) VALUES ('ZP0001', '###BASEIMPONIBLE', 'Base imponible', 21650.0000, NULL)
GO
INSERT INTO liqcero (interno, idconcepto, concepto, valor, PGC) VALUES ('ZP0001', '###BASEIVA', 'Base IVA', 25000.0000, NULL)
GO
INSERT INTO referencias (interno, referencia, valor) VALUES ('ZP0001', 'BL', 'MSCU7654321')
GO
INSERT INTO referencias (interno, referencia, valor) VALUES ('ZP0001', 'FACTURA', 'F-1001')
GO
INSERT INTO gastos (interno, concepto, valorpeso, valordolar) VALUES ('ZP0001', 'Flete interno', 60000.00, 0)
GO
INSERT INTO gastos (interno, concepto, valorpeso, valordolar) VALUES ('ZP0001', 'Honorarios', 0, 400.00)
GO
