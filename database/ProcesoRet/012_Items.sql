-- Part 012 (SeguimientoProcesoRet): the item lines and the documents of a declaration.
-- ProcesoRet is another system's database; these are its tables in their plainest form, with the
-- columns the code reads (amounts as text, as the code parses them).
-- ITEMS_ARTICULOS: read by CaratulaDA's header queries (joined on IDN_DESPACHO = DESPACHO:
-- DECLARACION_A_CANCELAR, PAIS_PROCEDENCIA, MONTO_FOB_DIV, MONTO_FOB_DOL, AJUSTE_A_INCLUIR) and by
-- ITEMS_ARTICULOSDA.getITEMS_ARTICULOS (AJUSTE_A_DEDUCIR / AJUSTE_A_INCLUIR summed).
CREATE TABLE ITEMS_ARTICULOS (
    IDN_DESPACHO nvarchar(50) NOT NULL,
    NRO_ITEM nvarchar(10) NOT NULL,
    DECLARACION_A_CANCELAR nvarchar(50) NULL,
    PAIS_PROCEDENCIA nvarchar(10) NULL,
    MONTO_FOB_DIV nvarchar(50) NULL,
    MONTO_FOB_DOL nvarchar(50) NULL,
    AJUSTE_A_INCLUIR nvarchar(50) NULL,
    AJUSTE_A_DEDUCIR nvarchar(50) NULL,
    PRIMARY KEY (IDN_DESPACHO, NRO_ITEM)
)
GO

-- CARATULA_DOCUMENTOS: the documents attached to a declaration; CARATULA_DOCUMENTOSDA.getNroFactura
-- joins the REFERENCIA of its FACTURACOMERCIAL rows.
CREATE TABLE CARATULA_DOCUMENTOS (
    IDN_DESPACHO nvarchar(50) NOT NULL,
    NRO_LINEA nvarchar(10) NOT NULL,
    CODIGO nvarchar(50) NULL,
    REFERENCIA nvarchar(100) NULL,
    PRIMARY KEY (IDN_DESPACHO, NRO_LINEA)
)
GO
