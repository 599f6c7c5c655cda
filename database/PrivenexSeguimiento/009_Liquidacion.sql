-- Part 009: seed rows for the settlement and reference catalogs. frmLiquidacion requires a
-- settlement type (cboTipoLiquidacion, filled by sp_TipoLiquidacionLoadAll); the codes are the
-- values of Zaltano's TAX.CTAXPOG that frmListLiquidacion imports (P pago, G garantía) and the "P"
-- that frmPresupuesto writes to an untyped settlement line. Referencias is the list that
-- frmListReferencias offers for a budget.
INSERT INTO TipoLiquidacion (Codigo, Descripcion) VALUES ('P', 'Pago')
GO
INSERT INTO TipoLiquidacion (Codigo, Descripcion) VALUES ('G', 'Garantia')
GO
INSERT INTO Referencias (Referencia) VALUES ('BL')
GO
INSERT INTO Referencias (Referencia) VALUES ('FACTURA')
GO
INSERT INTO Referencias (Referencia) VALUES ('PACKING LIST')
GO
