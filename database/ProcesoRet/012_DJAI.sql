-- Part 012 (SeguimientoProcesoRet): DJAI movements and stock (MovimientoEstadosDJAIDA).
-- ProcesoRet is another system's database; these are its tables in their plainest form.
-- MovimientoEstadosDJAI: raw DJAI state movements, inserted by MovimientoEstadosDJAIDA.Insert and
-- then applied by sp_ProcesarDatosMovimientosEstados.
CREATE TABLE MovimientoEstadosDJAI (
    Id int IDENTITY(1,1) PRIMARY KEY,
    NroOficializacion nvarchar(50) NULL,
    EstadoDjai_Raw nvarchar(100) NULL,
    IdArchivoOrigen nvarchar(100) NULL,
    DatoActualizado nvarchar(255) NULL,
    Procesado int NOT NULL DEFAULT 0,
    FechaProceso datetime NULL
)
GO

-- Applies the pending movements: the declaration (DESPACHO = NroOficializacion) takes the raw
-- state of its latest pending movement as ESTADO_DECLARACION, and the movements are marked done.
CREATE PROCEDURE sp_ProcesarDatosMovimientosEstados
AS
BEGIN
    SET NOCOUNT ON
    UPDATE CARATULA_CARATULA SET ESTADO_DECLARACION =
        (SELECT TOP 1 m.EstadoDjai_Raw FROM MovimientoEstadosDJAI m
         WHERE m.NroOficializacion = CARATULA_CARATULA.DESPACHO AND m.Procesado = 0
         ORDER BY m.Id DESC)
    WHERE DESPACHO IN (SELECT NroOficializacion FROM MovimientoEstadosDJAI WHERE Procesado = 0)
    UPDATE MovimientoEstadosDJAI SET Procesado = 1, FechaProceso = GETDATE() WHERE Procesado = 0
END
GO

-- The DJAI general stock: what is still available of each DJAI (read through the view
-- v_Despachos_DJAI_General_Stock by MovimientoEstadosDJAIDA.disponiblidad).
CREATE TABLE Despachos_DJAI_General_Stock (
    DESPACHO nvarchar(50) NOT NULL PRIMARY KEY,
    DISPONIBLE nvarchar(50) NULL
)
GO

CREATE VIEW v_Despachos_DJAI_General_Stock AS
SELECT DESPACHO, DISPONIBLE FROM Despachos_DJAI_General_Stock
GO
