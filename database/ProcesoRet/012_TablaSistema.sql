-- Part 012 (SeguimientoProcesoRet): TablaSistema, the ProcesoRet system's settings (Propiedad, Valor);
-- TablaSistemasDA.getSalidaPdf reads SALIDA_PDF, the folder where the system leaves the PDFs.
CREATE TABLE TablaSistema (
    Propiedad nvarchar(100) NOT NULL PRIMARY KEY,
    Valor nvarchar(500) NULL
)
GO

INSERT INTO TablaSistema (Propiedad, Valor) VALUES ('SALIDA_PDF', '\\srv-procesoret\salida\pdf')
GO
