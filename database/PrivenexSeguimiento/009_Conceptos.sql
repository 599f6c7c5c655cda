-- Part 009: the expense concepts (Conceptos) that frmPresupuesto's picker frmListConceptos lists
-- (F9 / Nuevo Gasto). Gravado 1 with its IVA rate, IdTipoDeCambio 1 = rate A, 2 = rate B. More
-- come from the list's Zaltano import (conpresu, 007_Catalogos.sql).
INSERT INTO Conceptos (Concepto, Gravado, Iva, IdTipoDeCambio) VALUES ('Honorarios profesionales', 1, 21, 1)
GO
INSERT INTO Conceptos (Concepto, Gravado, Iva, IdTipoDeCambio) VALUES ('Gastos bancarios', 0, 0, 2)
GO
