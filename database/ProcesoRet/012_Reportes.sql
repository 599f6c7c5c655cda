-- Part 012 (SeguimientoProcesoRet): the reports over the declarations (ReporteStatus,
-- CantidadCarpetasOficializadasDA). ProcesoRet is another system's database; its report procedures
-- are written here in their plainest form over CARATULA_CARATULA (dates are text there, cast to
-- datetime to compare). Despachantes names the customs brokers by CUIT.
CREATE TABLE Despachantes (
    Cuit nvarchar(50) NOT NULL PRIMARY KEY,
    Nombre nvarchar(200) NULL
)
GO

-- Status report: the declarations of a type (@TipoDespacho: TIPO_IMPO_EXPO 'I' or 'E'; NULL or ''
-- for all) whose date is in the range (@TipoFecha 1: official date, 2: arrival date), optionally
-- only the official ones (@Oficializada 1) or the not yet official ones (0), and of one client
-- (@Cliente: CUIT or part of the name).
CREATE PROCEDURE sp_ReporteStatusCache
    @TipoDespacho nvarchar(50) = NULL,
    @TipoFecha int = NULL,
    @FechaInicio datetime = NULL,
    @FechaFin datetime = NULL,
    @Oficializada int = NULL,
    @Cliente nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT DESPACHO, DESTINACION, IDENTIFICADOR_PROPIO, TIPO_IMPO_EXPO, CUIT_IMPO_EXPO, NOMBRE_IMPO_EXPO,
        CAST(FECHA_LLEGADA_TRANSPORTE AS datetime) AS FechaArribo,
        CAST(FECHA_OFICIALIZACION AS datetime) AS FechaOficializacion,
        ESTADO_DECLARACION, xml_Canal AS Canal
    FROM CARATULA_CARATULA
    WHERE (@TipoDespacho IS NULL OR @TipoDespacho = '' OR TIPO_IMPO_EXPO = @TipoDespacho)
      AND CAST(CASE WHEN @TipoFecha = 2 THEN FECHA_LLEGADA_TRANSPORTE ELSE FECHA_OFICIALIZACION END AS datetime)
          BETWEEN @FechaInicio AND @FechaFin
      AND (@Oficializada IS NULL
           OR (@Oficializada = 1 AND FECHA_OFICIALIZACION IS NOT NULL)
           OR (@Oficializada = 0 AND FECHA_OFICIALIZACION IS NULL))
      AND (@Cliente IS NULL OR CUIT_IMPO_EXPO = @Cliente OR NOMBRE_IMPO_EXPO LIKE '%' + @Cliente + '%')
    ORDER BY DESPACHO
END
GO

-- Official declarations counted per broker and client: SIMI (DJAI), other imports, exports, total;
-- optionally of one broker (@Cuit) and within official dates (whole days).
CREATE PROCEDURE Bo_CantidadCarpetasAbiertasOficializadasProcesoRet
    @Cuit nvarchar(50) = NULL,
    @FechaCreacionDesde datetime = NULL,
    @FechaCreacionHasta datetime = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT CC.CUIT_DESPACHANTE AS CuitDespachante, d.Nombre AS Despachante,
        CC.CUIT_IMPO_EXPO AS CuitCliente, MAX(CC.NOMBRE_IMPO_EXPO) AS Cliente,
        SUM(CASE WHEN CC.DESTINACION = 'SIMI' THEN 1 ELSE 0 END) AS TotalSimi,
        SUM(CASE WHEN CC.DESTINACION <> 'SIMI' AND CC.TIPO_IMPO_EXPO = 'I' THEN 1 ELSE 0 END) AS TotalImpo,
        SUM(CASE WHEN CC.TIPO_IMPO_EXPO = 'E' THEN 1 ELSE 0 END) AS TotalExpo,
        COUNT(*) AS Total
    FROM CARATULA_CARATULA CC
    LEFT JOIN Despachantes d ON d.Cuit = CC.CUIT_DESPACHANTE
    WHERE CC.FECHA_OFICIALIZACION IS NOT NULL
      AND (@Cuit IS NULL OR CC.CUIT_DESPACHANTE = @Cuit)
      AND (@FechaCreacionDesde IS NULL OR CAST(CC.FECHA_OFICIALIZACION AS datetime) >= @FechaCreacionDesde)
      AND (@FechaCreacionHasta IS NULL OR CAST(CC.FECHA_OFICIALIZACION AS datetime) < DATEADD(day, 1, @FechaCreacionHasta))
    GROUP BY CC.CUIT_DESPACHANTE, d.Nombre, CC.CUIT_IMPO_EXPO
    ORDER BY CC.CUIT_DESPACHANTE, CC.CUIT_IMPO_EXPO
END
GO

-- The declarations behind one count of the procedure above (@ColumnaDetalle: TotalSimi,
-- TotalImpo, TotalExpo, or Total / NULL for all).
CREATE PROCEDURE Bo_CantidadCarpetasAbiertasOficializadasProcesoRetDetalle
    @CuitDespachante nvarchar(50) = NULL,
    @CuitImpoExpo nvarchar(50) = NULL,
    @FechaCreacionDesde datetime = NULL,
    @FechaCreacionHasta datetime = NULL,
    @ColumnaDetalle nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT CC.DESPACHO, CC.DESTINACION, CC.IDENTIFICADOR_PROPIO, CC.CUIT_DESPACHANTE, CC.CUIT_IMPO_EXPO,
        CC.NOMBRE_IMPO_EXPO, CAST(CC.FECHA_OFICIALIZACION AS datetime) AS FechaOficializacion
    FROM CARATULA_CARATULA CC
    WHERE CC.FECHA_OFICIALIZACION IS NOT NULL
      AND (@CuitDespachante IS NULL OR CC.CUIT_DESPACHANTE = @CuitDespachante)
      AND (@CuitImpoExpo IS NULL OR CC.CUIT_IMPO_EXPO = @CuitImpoExpo)
      AND (@FechaCreacionDesde IS NULL OR CAST(CC.FECHA_OFICIALIZACION AS datetime) >= @FechaCreacionDesde)
      AND (@FechaCreacionHasta IS NULL OR CAST(CC.FECHA_OFICIALIZACION AS datetime) < DATEADD(day, 1, @FechaCreacionHasta))
      AND (@ColumnaDetalle IS NULL OR @ColumnaDetalle = 'Total'
           OR (@ColumnaDetalle = 'TotalSimi' AND CC.DESTINACION = 'SIMI')
           OR (@ColumnaDetalle = 'TotalImpo' AND CC.DESTINACION <> 'SIMI' AND CC.TIPO_IMPO_EXPO = 'I')
           OR (@ColumnaDetalle = 'TotalExpo' AND CC.TIPO_IMPO_EXPO = 'E'))
    ORDER BY CC.DESPACHO
END
GO
