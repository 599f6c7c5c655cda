-- Part 011 (Privenex.BO.Seguimiento): what only 011 calls.
-- BO_GetDespachosOficializadosPendientesAsociar (OficializacionesProcesoRetBO): the officialised
-- declarations of ProcesoRet whose folder (Carpeta = IDENTIFICADOR_PROPIO, same subregime) still has
-- no dispatch number, with the columns the caller reads; a declaration already in a folder is left out.
CREATE PROCEDURE BO_GetDespachosOficializadosPendientesAsociar
AS
BEGIN
    SET NOCOUNT ON
    SELECT so.Id AS IdSeguimiento, so.Carpeta, cc.DESPACHO AS Despacho, so.VuestraReferencia, cc.CUIT_DESPACHANTE,
        cc.TIPO_IMPO_EXPO, cc.CUIT_IMPO_EXPO, CAST(cc.FECHA_OFICIALIZACION AS datetime) AS FECHA_OFICIALIZACION, so.CarpetaBase
    FROM SeguimientoOperaciones so
    INNER JOIN ProcesoRet.dbo.CARATULA_CARATULA cc ON cc.IDENTIFICADOR_PROPIO = so.Carpeta AND cc.DESTINACION = so.IdSubRegimen
    WHERE so.Oficializado = 'no' AND cc.FECHA_OFICIALIZACION IS NOT NULL
      AND cc.DESPACHO NOT IN (SELECT Despacho FROM SeguimientoOperaciones WHERE Despacho IS NOT NULL)
    ORDER BY so.Id
END
GO
