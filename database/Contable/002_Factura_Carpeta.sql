-- Part 002 (Privenex.DAO.Contable): invoices of a folder
-- Generated CRUD shape: proc_XInsert (RETURN 0; the DA treats a positive return as an error),
-- proc_XUpdate (rows affected), proc_XDelete / proc_XLoadByPrimaryKey by folder, proc_XLoadAll,
-- proc_XLoadDynamically (a NULL parameter means no filter), and sp_X_Consulta_SG(@Carpeta_Numero),
-- the per-folder query. These tables have no key of their own: the folder is the key of
-- Delete/LoadByPrimaryKey, and the folder with the receipt number picks the row that Update changes.

CREATE TABLE Factura_Carpeta (
    Carpeta nvarchar(50) NULL,
    IdComprobante decimal(18,0) NULL,
    ComprobanteId decimal(18,0) NULL,
    ComprobanteNombre nvarchar(100) NULL,
    N_Comprobante_Letra nvarchar(5) NULL,
    N_Comprobante_Sucursal nvarchar(10) NULL,
    N_Comprobante decimal(18,0) NULL,
    Id_Ventas_Header decimal(18,0) NULL,
    idMonedaOp decimal(18,0) NULL,
    Moneda nvarchar(50) NULL,
    TipodeCambio decimal(18,4) NULL,
    Total decimal(18,2) NULL
)
GO

CREATE PROCEDURE proc_Factura_CarpetaInsert
    @Carpeta nvarchar(50) = NULL,
    @IdComprobante decimal(18,0) = NULL,
    @ComprobanteId decimal(18,0) = NULL,
    @ComprobanteNombre nvarchar(100) = NULL,
    @N_Comprobante_Letra nvarchar(5) = NULL,
    @N_Comprobante_Sucursal nvarchar(10) = NULL,
    @N_Comprobante decimal(18,0) = NULL,
    @Id_Ventas_Header decimal(18,0) = NULL,
    @idMonedaOp decimal(18,0) = NULL,
    @Moneda nvarchar(50) = NULL,
    @TipodeCambio decimal(18,4) = NULL,
    @Total decimal(18,2) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Factura_Carpeta (Carpeta, IdComprobante, ComprobanteId, ComprobanteNombre, N_Comprobante_Letra, N_Comprobante_Sucursal, N_Comprobante, Id_Ventas_Header, idMonedaOp, Moneda, TipodeCambio, Total)
    VALUES (@Carpeta, @IdComprobante, @ComprobanteId, @ComprobanteNombre, @N_Comprobante_Letra, @N_Comprobante_Sucursal, @N_Comprobante, @Id_Ventas_Header, @idMonedaOp, @Moneda, @TipodeCambio, @Total)
    RETURN 0
END
GO

CREATE PROCEDURE proc_Factura_CarpetaUpdate
    @Carpeta nvarchar(50) = NULL,
    @IdComprobante decimal(18,0) = NULL,
    @ComprobanteId decimal(18,0) = NULL,
    @ComprobanteNombre nvarchar(100) = NULL,
    @N_Comprobante_Letra nvarchar(5) = NULL,
    @N_Comprobante_Sucursal nvarchar(10) = NULL,
    @N_Comprobante decimal(18,0) = NULL,
    @Id_Ventas_Header decimal(18,0) = NULL,
    @idMonedaOp decimal(18,0) = NULL,
    @Moneda nvarchar(50) = NULL,
    @TipodeCambio decimal(18,4) = NULL,
    @Total decimal(18,2) = NULL
AS
BEGIN
    UPDATE Factura_Carpeta SET
        IdComprobante = @IdComprobante,
        ComprobanteId = @ComprobanteId,
        ComprobanteNombre = @ComprobanteNombre,
        N_Comprobante_Letra = @N_Comprobante_Letra,
        N_Comprobante_Sucursal = @N_Comprobante_Sucursal,
        Id_Ventas_Header = @Id_Ventas_Header,
        idMonedaOp = @idMonedaOp,
        Moneda = @Moneda,
        TipodeCambio = @TipodeCambio,
        Total = @Total
    WHERE Carpeta = @Carpeta AND N_Comprobante = @N_Comprobante
END
GO

CREATE PROCEDURE proc_Factura_CarpetaDelete
    @Carpeta nvarchar(50) = NULL
AS
BEGIN
    DELETE FROM Factura_Carpeta WHERE Carpeta = @Carpeta
END
GO

CREATE PROCEDURE proc_Factura_CarpetaLoadByPrimaryKey
    @Carpeta nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, IdComprobante, ComprobanteId, ComprobanteNombre, N_Comprobante_Letra, N_Comprobante_Sucursal, N_Comprobante, Id_Ventas_Header, idMonedaOp, Moneda, TipodeCambio, Total
    FROM Factura_Carpeta
    WHERE Carpeta = @Carpeta
END
GO

CREATE PROCEDURE proc_Factura_CarpetaLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, IdComprobante, ComprobanteId, ComprobanteNombre, N_Comprobante_Letra, N_Comprobante_Sucursal, N_Comprobante, Id_Ventas_Header, idMonedaOp, Moneda, TipodeCambio, Total
    FROM Factura_Carpeta
END
GO

CREATE PROCEDURE proc_Factura_CarpetaLoadDynamically
    @Carpeta nvarchar(50) = NULL,
    @IdComprobante decimal(18,0) = NULL,
    @ComprobanteId decimal(18,0) = NULL,
    @ComprobanteNombre nvarchar(100) = NULL,
    @N_Comprobante_Letra nvarchar(5) = NULL,
    @N_Comprobante_Sucursal nvarchar(10) = NULL,
    @N_Comprobante decimal(18,0) = NULL,
    @Id_Ventas_Header decimal(18,0) = NULL,
    @idMonedaOp decimal(18,0) = NULL,
    @Moneda nvarchar(50) = NULL,
    @TipodeCambio decimal(18,4) = NULL,
    @Total decimal(18,2) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, IdComprobante, ComprobanteId, ComprobanteNombre, N_Comprobante_Letra, N_Comprobante_Sucursal, N_Comprobante, Id_Ventas_Header, idMonedaOp, Moneda, TipodeCambio, Total
    FROM Factura_Carpeta
    WHERE (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@IdComprobante IS NULL OR IdComprobante = @IdComprobante)
      AND (@ComprobanteId IS NULL OR ComprobanteId = @ComprobanteId)
      AND (@ComprobanteNombre IS NULL OR ComprobanteNombre = @ComprobanteNombre)
      AND (@N_Comprobante_Letra IS NULL OR N_Comprobante_Letra = @N_Comprobante_Letra)
      AND (@N_Comprobante_Sucursal IS NULL OR N_Comprobante_Sucursal = @N_Comprobante_Sucursal)
      AND (@N_Comprobante IS NULL OR N_Comprobante = @N_Comprobante)
      AND (@Id_Ventas_Header IS NULL OR Id_Ventas_Header = @Id_Ventas_Header)
      AND (@idMonedaOp IS NULL OR idMonedaOp = @idMonedaOp)
      AND (@Moneda IS NULL OR Moneda = @Moneda)
      AND (@TipodeCambio IS NULL OR TipodeCambio = @TipodeCambio)
      AND (@Total IS NULL OR Total = @Total)
END
GO

CREATE PROCEDURE sp_Factura_Carpeta_Consulta_SG
    @Carpeta_Numero nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, IdComprobante, ComprobanteId, ComprobanteNombre, N_Comprobante_Letra, N_Comprobante_Sucursal, N_Comprobante, Id_Ventas_Header, idMonedaOp, Moneda, TipodeCambio, Total
    FROM Factura_Carpeta
    WHERE Carpeta = @Carpeta_Numero
END
GO
