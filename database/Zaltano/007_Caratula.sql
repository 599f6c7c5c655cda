-- Part 007 (Privenex.Zaltano): cover sheets ("caratula") of the Zaltano customs system, with
-- each cover sheet's settlement (liqcero), references and expenses, in their plainest form: the
-- columns that 007's readers name (DAL.DA.caratulaDA.loadcaratula, CaratulaDA.getCaratula).
-- liqcero also holds the figures of a cover sheet that are no settlement line; their idconcepto
-- starts with '###': '###PASE' (exchange rate, CaratulaDA.getTipoDePase), '###BASEIMPONIBLE' and
-- '###BASEIVA' (taxable and VAT base); ObtenerLiquidacionZaltano leaves them out.
-- Procedures: header, bases, settlement, references and expenses of one interno; creation of a
-- folder (sp_caratula_ins, SP_CARATULA_INSERT: RETURN 1, i.e. failure for the caller, when the
-- interno exists) and copies of a folder (sp_copiarinterno, sp_copiarInterno_subregimen).

CREATE TABLE caratula (
    CSTAIMPEXP                           nvarchar(1),
    idsubreg                             nvarchar(100),
    idaduana                             nvarchar(100),
    idaduanasal                          nvarchar(100),
    cuitcliente                          nvarchar(100),
    cuitdespaduana                       nvarchar(100),
    idvendedor                           nvarchar(100),
    fobdivisas                           decimal(18,2),
    fobcoddivisas                        nvarchar(100),
    fobdivcambio                         float,
    fletedivisas                         decimal(18,2),
    fletecoddivisas                      nvarchar(100),
    fletedivcambio                       float,
    segurodivisas                        decimal(18,2),
    segurocoddivisas                     nvarchar(100),
    seguroporcentaje                     decimal(18,2),
    segurodivcambio                      float,
    valoraprorratear                     decimal(18,2),
    ajusteincluir                        decimal(18,2),
    ajustededucir                        decimal(18,2),
    idcondiciondeventa                   nvarchar(100),
    idpaisdestino                        nvarchar(100),
    motivodestsuspensiva                 nvarchar(100),
    autorizdestsuspensiva                nvarchar(100),
    plazoautorizacion                    nvarchar(100),
    cierreventa                          datetime,
    facilidadpago                        nvarchar(100),
    facturas                             nvarchar(100),
    factura1                             nvarchar(100),
    factura2                             nvarchar(100),
    factura3                             nvarchar(100),
    factura4                             nvarchar(100),
    factura5                             nvarchar(100),
    factura6                             nvarchar(100),
    factura7                             nvarchar(100),
    factura8                             nvarchar(100),
    factura9                             nvarchar(100),
    factura10                            nvarchar(100),
    fecha                                datetime,
    factorconver                         decimal(18,2),
    via                                  nvarchar(100),
    cuittrans                            nvarchar(100),
    trans                                nvarchar(100),
    venemb                               nvarchar(100),
    bandera                              nvarchar(100),
    puertoemb                            nvarchar(100),
    interno                              nvarchar(50) NOT NULL PRIMARY KEY,
    MARCABUL                             nvarchar(100),
    BULNRO                               nvarchar(100),
    BULCOD                               nvarchar(100),
    BULTIP                               nvarchar(100),
    BULPES                               float,
    BULDES                               nvarchar(100),
    DCEstMerc                            nvarchar(100),
    DCforzarEstMerc                      nvarchar(100),
    DCPaisOrigen                         nvarchar(100),
    DCForzarPaisOrigen                   nvarchar(100),
    DCPaisDestino                        nvarchar(100),
    DCStandard                           nvarchar(100),
    DCRegalias                           nvarchar(100),
    DCKgNeto                             float,
    DCComExt                             float,
    DCBancos                             nvarchar(100),
    fechaembarque                        nvarchar(30),
    ONCCAAcuerdo                         nvarchar(100),
    ONCCAElaborador                      nvarchar(100),
    ONCCAEspecie                         nvarchar(100),
    ONCCAFaneador                        nvarchar(100),
    ONCCAMatadero                        nvarchar(100),
    ONCCAMeccoorgbio                     nvarchar(100),
    ONCCARes3106                         nvarchar(100),
    ONCCASisPro                          nvarchar(100),
    ONCCACategoria                       nvarchar(100),
    ONCCACortes                          nvarchar(100),
    ONCCAHabilitado                      nvarchar(100),
    fechaalta                            datetime,
    OpcionesIVa                          nvarchar(100),
    OpcionesGanancias                    nvarchar(100),
    Anexo_Vendedor                       nvarchar(100),
    DATOCOMPRADOR                        nvarchar(100),
    NROTRANSINTER                        nvarchar(100),
    gastos_anteriores_fob                float,
    gastos_posteriores_fob               float,
    DJAI_FECHA_EMB_APROX                 datetime,
    DJAI_FECHA_ARRIB_APROX               datetime,
    DC_DJAI_ForzarDescripcionMercaderia  nvarchar(100),
    DC_DJAI_DescripcionMercaderia        nvarchar(1000),
    identificador_externo                nvarchar(100),
    IdEmpresa                            int
)
GO

CREATE TABLE liqcero (
    interno                              nvarchar(50) NOT NULL,
    idconcepto                           nvarchar(20) NOT NULL,
    concepto                             nvarchar(100),
    valor                                decimal(18,4),
    PGC                                  nvarchar(1)
)
GO

CREATE TABLE referencias (
    interno                              nvarchar(50) NOT NULL,
    referencia                           nvarchar(50),
    valor                                nvarchar(200)
)
GO

CREATE TABLE gastos (
    interno                              nvarchar(50) NOT NULL,
    concepto                             nvarchar(100),
    valorpeso                            decimal(18,2),
    valordolar                           decimal(18,2)
)
GO

CREATE PROCEDURE ObtenerCaratulaZALTANO
    @Interno nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT cuitdespaduana, cuitcliente, CSTAIMPEXP, idpaisdestino, DCPaisOrigen, via, idaduana, idcondiciondeventa,
           fobdivisas, fobdivcambio, fobcoddivisas, fletedivisas, fletecoddivisas, fletedivcambio,
           segurodivisas, segurocoddivisas, segurodivcambio, ajusteincluir, ajustededucir, factura2,
           identificador_externo AS Identificador_Externo, IdEmpresa, valoraprorratear AS Valoraprorratear
    FROM caratula
    WHERE interno = @Interno
END
GO

CREATE PROCEDURE ObtenerBaseImponibleZaltano
    @Interno nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT valor FROM liqcero WHERE interno = @Interno AND idconcepto = '###BASEIMPONIBLE'
END
GO

CREATE PROCEDURE ObtenerBaseIvaZaltano
    @Interno nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT valor FROM liqcero WHERE interno = @Interno AND idconcepto = '###BASEIVA'
END
GO

CREATE PROCEDURE ObtenerLiquidacionZaltano
    @Interno nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT idconcepto, concepto, valor, interno, PGC
    FROM liqcero
    WHERE interno = @Interno AND idconcepto NOT LIKE '###%'
    ORDER BY idconcepto
END
GO

CREATE PROCEDURE ObtenerReferenciasZaltano
    @Interno nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT referencia, valor FROM referencias WHERE interno = @Interno ORDER BY referencia
END
GO

CREATE PROCEDURE ObtenerGastosZaltano
    @Interno nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT interno, concepto, valorpeso, valordolar FROM gastos WHERE interno = @Interno ORDER BY concepto
END
GO

CREATE PROCEDURE sp_caratula_ins
    @NumeroInterno nvarchar(50) = NULL,
    @cuitdespachante nvarchar(100) = NULL,
    @CuitCliente nvarchar(100) = NULL,
    @salida int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    IF EXISTS (SELECT interno FROM caratula WHERE interno = @NumeroInterno)
    BEGIN
        SET @salida = 0
        RETURN 1
    END
    INSERT INTO caratula (interno, cuitdespaduana, cuitcliente, fechaalta)
    VALUES (@NumeroInterno, @cuitdespachante, @CuitCliente, GETDATE())
    SET @salida = 1
    RETURN 0
END
GO

CREATE PROCEDURE SP_CARATULA_INSERT
    @interno nvarchar(50) = NULL,
    @subreg nvarchar(100) = NULL,
    @aduana nvarchar(100) = NULL,
    @impoexpo nvarchar(100) = NULL,
    @despachante nvarchar(100) = NULL,
    @idvendedor nvarchar(100) = NULL,
    @fobdivisas decimal(18,2) = NULL,
    @fobcoddivisas nvarchar(100) = NULL,
    @fobdivcambio float = NULL,
    @fletedivisas decimal(18,2) = NULL,
    @fletecoddivisas nvarchar(100) = NULL,
    @fletedivcambio float = NULL,
    @segurodivisas decimal(18,2) = NULL,
    @segurocoddivisas nvarchar(100) = NULL,
    @seguroporcentaje decimal(18,2) = NULL,
    @segurodivcambio float = NULL,
    @idcondiciondeventa nvarchar(100) = NULL,
    @DCKgNeto float = NULL,
    @idempresa int = NULL,
    @identificador_externo nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    IF EXISTS (SELECT interno FROM caratula WHERE interno = @interno)
        RETURN 1
    INSERT INTO caratula (interno, idsubreg, idaduana, cuitcliente, cuitdespaduana, idvendedor,
                          fobdivisas, fobcoddivisas, fobdivcambio, fletedivisas, fletecoddivisas, fletedivcambio,
                          segurodivisas, segurocoddivisas, seguroporcentaje, segurodivcambio,
                          idcondiciondeventa, DCKgNeto, IdEmpresa, identificador_externo, fechaalta)
    VALUES (@interno, @subreg, @aduana, @impoexpo, @despachante, @idvendedor,
            @fobdivisas, @fobcoddivisas, @fobdivcambio, @fletedivisas, @fletecoddivisas, @fletedivcambio,
            @segurodivisas, @segurocoddivisas, @seguroporcentaje, @segurodivcambio,
            @idcondiciondeventa, @DCKgNeto, @idempresa, @identificador_externo, GETDATE())
    RETURN 0
END
GO

-- Copies the cover sheet  with its settlement, references and expenses to a new interno;
-- nothing happens when the origin is missing or the destination exists.
CREATE PROCEDURE sp_copiarinterno
    @InternoOrigen nvarchar(50) = NULL,
    @InternoDestino nvarchar(50) = NULL
AS
BEGIN
    IF NOT EXISTS (SELECT interno FROM caratula WHERE interno = @InternoOrigen)
        RETURN 1
    IF EXISTS (SELECT interno FROM caratula WHERE interno = @InternoDestino)
        RETURN 1
    INSERT INTO caratula (CSTAIMPEXP, idsubreg, idaduana, idaduanasal, cuitcliente, cuitdespaduana, idvendedor, fobdivisas, fobcoddivisas, fobdivcambio, fletedivisas, fletecoddivisas, fletedivcambio, segurodivisas, segurocoddivisas, seguroporcentaje, segurodivcambio, valoraprorratear, ajusteincluir, ajustededucir, idcondiciondeventa, idpaisdestino, motivodestsuspensiva, autorizdestsuspensiva, plazoautorizacion, cierreventa, facilidadpago, facturas, factura1, factura2, factura3, factura4, factura5, factura6, factura7, factura8, factura9, factura10, fecha, factorconver, via, cuittrans, trans, venemb, bandera, puertoemb, interno, MARCABUL, BULNRO, BULCOD, BULTIP, BULPES, BULDES, DCEstMerc, DCforzarEstMerc, DCPaisOrigen, DCForzarPaisOrigen, DCPaisDestino, DCStandard, DCRegalias, DCKgNeto, DCComExt, DCBancos, fechaembarque, ONCCAAcuerdo, ONCCAElaborador, ONCCAEspecie, ONCCAFaneador, ONCCAMatadero, ONCCAMeccoorgbio, ONCCARes3106, ONCCASisPro, ONCCACategoria, ONCCACortes, ONCCAHabilitado, fechaalta, OpcionesIVa, OpcionesGanancias, Anexo_Vendedor, DATOCOMPRADOR, NROTRANSINTER, gastos_anteriores_fob, gastos_posteriores_fob, DJAI_FECHA_EMB_APROX, DJAI_FECHA_ARRIB_APROX, DC_DJAI_ForzarDescripcionMercaderia, DC_DJAI_DescripcionMercaderia, identificador_externo, IdEmpresa)
    SELECT CSTAIMPEXP, idsubreg, idaduana, idaduanasal, cuitcliente, cuitdespaduana, idvendedor, fobdivisas, fobcoddivisas, fobdivcambio, fletedivisas, fletecoddivisas, fletedivcambio, segurodivisas, segurocoddivisas, seguroporcentaje, segurodivcambio, valoraprorratear, ajusteincluir, ajustededucir, idcondiciondeventa, idpaisdestino, motivodestsuspensiva, autorizdestsuspensiva, plazoautorizacion, cierreventa, facilidadpago, facturas, factura1, factura2, factura3, factura4, factura5, factura6, factura7, factura8, factura9, factura10, fecha, factorconver, via, cuittrans, trans, venemb, bandera, puertoemb, @InternoDestino, MARCABUL, BULNRO, BULCOD, BULTIP, BULPES, BULDES, DCEstMerc, DCforzarEstMerc, DCPaisOrigen, DCForzarPaisOrigen, DCPaisDestino, DCStandard, DCRegalias, DCKgNeto, DCComExt, DCBancos, fechaembarque, ONCCAAcuerdo, ONCCAElaborador, ONCCAEspecie, ONCCAFaneador, ONCCAMatadero, ONCCAMeccoorgbio, ONCCARes3106, ONCCASisPro, ONCCACategoria, ONCCACortes, ONCCAHabilitado, fechaalta, OpcionesIVa, OpcionesGanancias, Anexo_Vendedor, DATOCOMPRADOR, NROTRANSINTER, gastos_anteriores_fob, gastos_posteriores_fob, DJAI_FECHA_EMB_APROX, DJAI_FECHA_ARRIB_APROX, DC_DJAI_ForzarDescripcionMercaderia, DC_DJAI_DescripcionMercaderia, identificador_externo, IdEmpresa
    FROM caratula WHERE interno = @InternoOrigen
    INSERT INTO liqcero (interno, idconcepto, concepto, valor, PGC)
    SELECT @InternoDestino, idconcepto, concepto, valor, PGC FROM liqcero WHERE interno = @InternoOrigen
    INSERT INTO referencias (interno, referencia, valor)
    SELECT @InternoDestino, referencia, valor FROM referencias WHERE interno = @InternoOrigen
    INSERT INTO gastos (interno, concepto, valorpeso, valordolar)
    SELECT @InternoDestino, concepto, valorpeso, valordolar FROM gastos WHERE interno = @InternoOrigen
    RETURN 0
END
GO

-- Copies the cover sheet (with the given subregime, for sp_copiarInterno_subregimen) with its settlement, references and expenses to a new interno;
-- nothing happens when the origin is missing or the destination exists.
CREATE PROCEDURE sp_copiarInterno_subregimen
    @InternoOrigen nvarchar(50) = NULL,
    @InternoDestino nvarchar(50) = NULL,
    @SubRegimen nvarchar(100) = NULL
AS
BEGIN
    IF NOT EXISTS (SELECT interno FROM caratula WHERE interno = @InternoOrigen)
        RETURN 1
    IF EXISTS (SELECT interno FROM caratula WHERE interno = @InternoDestino)
        RETURN 1
    INSERT INTO caratula (CSTAIMPEXP, idsubreg, idaduana, idaduanasal, cuitcliente, cuitdespaduana, idvendedor, fobdivisas, fobcoddivisas, fobdivcambio, fletedivisas, fletecoddivisas, fletedivcambio, segurodivisas, segurocoddivisas, seguroporcentaje, segurodivcambio, valoraprorratear, ajusteincluir, ajustededucir, idcondiciondeventa, idpaisdestino, motivodestsuspensiva, autorizdestsuspensiva, plazoautorizacion, cierreventa, facilidadpago, facturas, factura1, factura2, factura3, factura4, factura5, factura6, factura7, factura8, factura9, factura10, fecha, factorconver, via, cuittrans, trans, venemb, bandera, puertoemb, interno, MARCABUL, BULNRO, BULCOD, BULTIP, BULPES, BULDES, DCEstMerc, DCforzarEstMerc, DCPaisOrigen, DCForzarPaisOrigen, DCPaisDestino, DCStandard, DCRegalias, DCKgNeto, DCComExt, DCBancos, fechaembarque, ONCCAAcuerdo, ONCCAElaborador, ONCCAEspecie, ONCCAFaneador, ONCCAMatadero, ONCCAMeccoorgbio, ONCCARes3106, ONCCASisPro, ONCCACategoria, ONCCACortes, ONCCAHabilitado, fechaalta, OpcionesIVa, OpcionesGanancias, Anexo_Vendedor, DATOCOMPRADOR, NROTRANSINTER, gastos_anteriores_fob, gastos_posteriores_fob, DJAI_FECHA_EMB_APROX, DJAI_FECHA_ARRIB_APROX, DC_DJAI_ForzarDescripcionMercaderia, DC_DJAI_DescripcionMercaderia, identificador_externo, IdEmpresa)
    SELECT CSTAIMPEXP, @SubRegimen, idaduana, idaduanasal, cuitcliente, cuitdespaduana, idvendedor, fobdivisas, fobcoddivisas, fobdivcambio, fletedivisas, fletecoddivisas, fletedivcambio, segurodivisas, segurocoddivisas, seguroporcentaje, segurodivcambio, valoraprorratear, ajusteincluir, ajustededucir, idcondiciondeventa, idpaisdestino, motivodestsuspensiva, autorizdestsuspensiva, plazoautorizacion, cierreventa, facilidadpago, facturas, factura1, factura2, factura3, factura4, factura5, factura6, factura7, factura8, factura9, factura10, fecha, factorconver, via, cuittrans, trans, venemb, bandera, puertoemb, @InternoDestino, MARCABUL, BULNRO, BULCOD, BULTIP, BULPES, BULDES, DCEstMerc, DCforzarEstMerc, DCPaisOrigen, DCForzarPaisOrigen, DCPaisDestino, DCStandard, DCRegalias, DCKgNeto, DCComExt, DCBancos, fechaembarque, ONCCAAcuerdo, ONCCAElaborador, ONCCAEspecie, ONCCAFaneador, ONCCAMatadero, ONCCAMeccoorgbio, ONCCARes3106, ONCCASisPro, ONCCACategoria, ONCCACortes, ONCCAHabilitado, fechaalta, OpcionesIVa, OpcionesGanancias, Anexo_Vendedor, DATOCOMPRADOR, NROTRANSINTER, gastos_anteriores_fob, gastos_posteriores_fob, DJAI_FECHA_EMB_APROX, DJAI_FECHA_ARRIB_APROX, DC_DJAI_ForzarDescripcionMercaderia, DC_DJAI_DescripcionMercaderia, identificador_externo, IdEmpresa
    FROM caratula WHERE interno = @InternoOrigen
    INSERT INTO liqcero (interno, idconcepto, concepto, valor, PGC)
    SELECT @InternoDestino, idconcepto, concepto, valor, PGC FROM liqcero WHERE interno = @InternoOrigen
    INSERT INTO referencias (interno, referencia, valor)
    SELECT @InternoDestino, referencia, valor FROM referencias WHERE interno = @InternoOrigen
    INSERT INTO gastos (interno, concepto, valorpeso, valordolar)
    SELECT @InternoDestino, concepto, valorpeso, valordolar FROM gastos WHERE interno = @InternoOrigen
    RETURN 0
END
GO

-- Seed cover sheets for the pick list (idsubreg, factura3, factura7 and fechaalta set) and for the
-- import of a header into a budget; ZC9001 lacks factura7, so the pick list leaves it out.
INSERT INTO caratula (interno, CSTAIMPEXP, idsubreg, idaduana, cuitcliente, cuitdespaduana, idvendedor,
                      fobdivisas, fobcoddivisas, fobdivcambio, fletedivisas, fletecoddivisas, fletedivcambio,
                      segurodivisas, segurocoddivisas, segurodivcambio, valoraprorratear, ajusteincluir, ajustededucir,
                      idcondiciondeventa, idpaisdestino, DCPaisOrigen, via, factura2, factura3, factura7,
                      identificador_externo, IdEmpresa, fechaalta)
VALUES ('ZA1001', 'I', 'IC04', '001', '30-71000001-1', '20-12345678-9', 'V01',
        10000.00, 'DOL', 350.25, 1200.00, 'DOL', 350.25,
        150.00, 'DOL', 350.25, 0, 100.00, 50.00,
        'FOB', '', '212', '4', 'Proveedor Uno SA', 'F-0001', 'Comercial',
        'REF-A1', 1, '2024-03-01 10:00:00')
GO
INSERT INTO caratula (interno, CSTAIMPEXP, idsubreg, idaduana, cuitcliente, cuitdespaduana,
                      fobdivisas, fobcoddivisas, fobdivcambio, idcondiciondeventa, idpaisdestino, DCPaisOrigen, via,
                      factura3, factura7, identificador_externo, IdEmpresa, fechaalta)
VALUES ('ZA1002', 'I', 'IC05', '001', '30-71000002-2', '20-12345678-9',
        5000.00, 'EUR', 380.00, 'CIF', '', '203', '1',
        'F-0002', 'Comercial', 'REF-A2', 1, '2024-03-05 11:30:00')
GO
INSERT INTO caratula (interno, CSTAIMPEXP, idsubreg, idaduana, cuitcliente, cuitdespaduana,
                      fobdivisas, fobcoddivisas, fobdivcambio, idcondiciondeventa, idpaisdestino, DCPaisOrigen, via,
                      factura3, factura7, identificador_externo, IdEmpresa, fechaalta)
VALUES ('ZB2001', 'E', 'EC01', '033', '30-71000003-3', '20-12345678-9',
        8000.00, 'DOL', 355.00, 'FOB', '225', '200', '8',
        'F-0003', 'Comercial', 'REF-B1', 2, '2024-04-10 09:15:00')
GO
INSERT INTO caratula (interno, CSTAIMPEXP, idsubreg, idaduana, cuitcliente, cuitdespaduana, factura3, fechaalta)
VALUES ('ZC9001', 'I', 'IC04', '001', '30-71000001-1', '20-12345678-9', 'F-0009', '2024-05-01 08:00:00')
GO
INSERT INTO liqcero (interno, idconcepto, concepto, valor, PGC) VALUES ('ZA1001', '010', 'Derecho de importacion', 1250.5000, 'P')
GO
INSERT INTO liqcero (interno, idconcepto, concepto, valor, PGC) VALUES ('ZA1001', '011', 'Tasa de estadistica', 75.0000, 'P')
GO
INSERT INTO liqcero (interno, idconcepto, concepto, valor, PGC) VALUES ('ZA1001', '020', 'IVA', 2100.0000, 'G')
GO
INSERT INTO liqcero (interno, idconcepto, concepto, valor, PGC) VALUES ('ZA1001', '###PASE', 'Tipo de pase', 350.2500, NULL)
GO
INSERT INTO liqcero (interno, idconcepto, concepto, valor, PGC) VALUES ('ZA1001', '###BASEIMPONIBLE', 'Base imponible', 11350.0000, NULL)
GO
INSERT INTO liqcero (interno, idconcepto, concepto, valor, PGC) VALUES ('ZA1001', '###BASEIVA', 'Base IVA', 12675.5000, NULL)
GO
INSERT INTO liqcero (interno, idconcepto, concepto, valor, PGC) VALUES ('ZA1002', '010', 'Derecho de importacion', 600.0000, 'P')
GO
INSERT INTO referencias (interno, referencia, valor) VALUES ('ZA1001', 'BL', 'MSCU1234567')
GO
INSERT INTO referencias (interno, referencia, valor) VALUES ('ZA1001', 'FACTURA', 'F-0001')
GO
INSERT INTO gastos (interno, concepto, valorpeso, valordolar) VALUES ('ZA1001', 'Flete interno', 45000.00, 0)
GO
INSERT INTO gastos (interno, concepto, valorpeso, valordolar) VALUES ('ZA1001', 'Honorarios', 0, 300.00)
GO
