-- Part 002 (Privenex.DAO.Contable): cancelling receipts of a folder's invoices, read by
-- Recibos_CancelatoriosDA.getPorCarpeta through sp_Rep_Recibos_Cancelatorios_Facturas_Carpetas
-- (columns Carpeta, TipoComprobante, ComprobanteNumero, ReciboNumero, TotalRecibo, ImporteCancelado).
-- The report's source tables are not in the code; this table is their plainest form.

CREATE TABLE Recibos_Cancelatorios (
    Carpeta nvarchar(50) NULL,
    TipoComprobante nvarchar(50) NULL,
    ComprobanteNumero nvarchar(50) NULL,
    ReciboNumero nvarchar(50) NULL,
    TotalRecibo decimal(18,2) NULL,
    ImporteCancelado decimal(18,2) NULL
)
GO

CREATE PROCEDURE sp_Rep_Recibos_Cancelatorios_Facturas_Carpetas
    @Carpeta nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, TipoComprobante, ComprobanteNumero, ReciboNumero, TotalRecibo, ImporteCancelado
    FROM Recibos_Cancelatorios
    WHERE Carpeta = @Carpeta
    ORDER BY ReciboNumero
END
GO

-- Seed: folder CT-0001 has one invoice cancelled by two receipts (the second one with no amount
-- cancelled yet, NULL).
INSERT INTO Recibos_Cancelatorios (Carpeta, TipoComprobante, ComprobanteNumero, ReciboNumero, TotalRecibo, ImporteCancelado)
VALUES ('CT-0001', 'FA', 'A-0001-00000123', 'R-0001-00000045', 1500.00, 1000.00)
INSERT INTO Recibos_Cancelatorios (Carpeta, TipoComprobante, ComprobanteNumero, ReciboNumero, TotalRecibo, ImporteCancelado)
VALUES ('CT-0001', 'FA', 'A-0001-00000123', 'R-0001-00000046', 500.00, NULL)
GO
