-- Part 004 (DA/ A-M): counts of open and officialised folders, invoiced / not invoiced folders, declarations
-- The counts read the folder header SeguimientoEstado1 (Estado 1 = activa), its officialisation tab
-- SeguimientoEstado4 (a folder is officialised once it has a NumeroOficializacion) and Establecimientos.
-- A folder's sub-regime classifies it: SIMI/SIRA/DJAI/SEDI are SIMI folders (as SeguimientoUploadFileDA.isSIMI),
-- 'I...' import, 'E...' export (as 011 UtilSeguimiento.isExpo); an open folder that is not a SIMI one is a
-- pre-alert. Every parameter defaults to NULL, meaning no filter.

CREATE PROCEDURE Bo_CantidadCarpetasAbiertasOficializadas
    @CodigoEstablecimiento int = NULL,
    @Cuit nvarchar(200) = NULL,
    @FechaCreacionDesde datetime = NULL,
    @FechaCreacionHasta datetime = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT s.CodigoEstablecimiento, e.Razon_Social AS RazonSocial, s.Cuit, s.Cliente,
        SUM(CASE WHEN s.Estado = 1 AND (e4.NumeroOficializacion IS NULL OR e4.NumeroOficializacion = '')
                  AND s.IdSubRegimen IN ('SIMI', 'SIRA', 'DJAI', 'SEDI') THEN 1 ELSE 0 END) AS TotalSIMIAbiertas,
        SUM(CASE WHEN s.Estado = 1 AND (e4.NumeroOficializacion IS NULL OR e4.NumeroOficializacion = '')
                  AND (s.IdSubRegimen IS NULL OR s.IdSubRegimen NOT IN ('SIMI', 'SIRA', 'DJAI', 'SEDI')) THEN 1 ELSE 0 END) AS TotalPreAlertaAbiertas,
        SUM(CASE WHEN e4.NumeroOficializacion <> '' AND s.IdSubRegimen IN ('SIMI', 'SIRA', 'DJAI', 'SEDI') THEN 1 ELSE 0 END) AS TotalSIMIOficializadas,
        SUM(CASE WHEN e4.NumeroOficializacion <> '' AND s.IdSubRegimen LIKE 'I%' THEN 1 ELSE 0 END) AS TotalImpoOficializadas,
        SUM(CASE WHEN e4.NumeroOficializacion <> '' AND s.IdSubRegimen LIKE 'E%' THEN 1 ELSE 0 END) AS TotalExpoOficializadas,
        SUM(CASE WHEN e4.NumeroOficializacion <> '' THEN 1 ELSE 0 END) AS TotalOficializadas
    FROM SeguimientoEstado1 s
        LEFT JOIN SeguimientoEstado4 e4 ON e4.Id = s.Id
        LEFT JOIN Establecimientos e ON e.Codigo = s.CodigoEstablecimiento
    WHERE (@CodigoEstablecimiento IS NULL OR s.CodigoEstablecimiento = @CodigoEstablecimiento)
      AND (@Cuit IS NULL OR s.Cuit = @Cuit)
      AND (@FechaCreacionDesde IS NULL OR s.FechaCreacion >= @FechaCreacionDesde)
      AND (@FechaCreacionHasta IS NULL OR s.FechaCreacion <= @FechaCreacionHasta)
    GROUP BY s.CodigoEstablecimiento, e.Razon_Social, s.Cuit, s.Cliente
    ORDER BY s.CodigoEstablecimiento, s.Cliente
END
GO

-- The folders behind one column of the report above (@ColumnaDetalle names the column).
CREATE PROCEDURE Bo_CantidadCarpetasAbiertasOficializadasDetalle
    @CodigoEstablecimiento int = NULL,
    @Cuit nvarchar(200) = NULL,
    @FechaCreacionDesde datetime = NULL,
    @FechaCreacionHasta datetime = NULL,
    @ColumnaDetalle nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT s.Carpeta, s.Cliente, s.Cuit, s.IdSubRegimen AS SubRegimen, s.FechaCreacion,
        e4.NumeroOficializacion, e4.FechaOficializacion, e.Razon_Social AS RazonSocial
    FROM SeguimientoEstado1 s
        LEFT JOIN SeguimientoEstado4 e4 ON e4.Id = s.Id
        LEFT JOIN Establecimientos e ON e.Codigo = s.CodigoEstablecimiento
    WHERE (@CodigoEstablecimiento IS NULL OR s.CodigoEstablecimiento = @CodigoEstablecimiento)
      AND (@Cuit IS NULL OR s.Cuit = @Cuit)
      AND (@FechaCreacionDesde IS NULL OR s.FechaCreacion >= @FechaCreacionDesde)
      AND (@FechaCreacionHasta IS NULL OR s.FechaCreacion <= @FechaCreacionHasta)
      AND (@ColumnaDetalle IS NULL
        OR (@ColumnaDetalle = 'TotalSIMIAbiertas' AND s.Estado = 1 AND (e4.NumeroOficializacion IS NULL OR e4.NumeroOficializacion = '')
            AND s.IdSubRegimen IN ('SIMI', 'SIRA', 'DJAI', 'SEDI'))
        OR (@ColumnaDetalle = 'TotalPreAlertaAbiertas' AND s.Estado = 1 AND (e4.NumeroOficializacion IS NULL OR e4.NumeroOficializacion = '')
            AND (s.IdSubRegimen IS NULL OR s.IdSubRegimen NOT IN ('SIMI', 'SIRA', 'DJAI', 'SEDI')))
        OR (@ColumnaDetalle = 'TotalSIMIOficializadas' AND e4.NumeroOficializacion <> '' AND s.IdSubRegimen IN ('SIMI', 'SIRA', 'DJAI', 'SEDI'))
        OR (@ColumnaDetalle = 'TotalImpoOficializadas' AND e4.NumeroOficializacion <> '' AND s.IdSubRegimen LIKE 'I%')
        OR (@ColumnaDetalle = 'TotalExpoOficializadas' AND e4.NumeroOficializacion <> '' AND s.IdSubRegimen LIKE 'E%')
        OR (@ColumnaDetalle = 'TotalOficializadas' AND e4.NumeroOficializacion <> ''))
    ORDER BY s.Carpeta
END
GO

-- Officialised folders counted by officialisation date (the dates filter FechaOficializacion).
CREATE PROCEDURE Bo_ReporteCantidadOficializadas
    @CodigoEstablecimiento int = NULL,
    @Cuit nvarchar(200) = NULL,
    @FechaCreacionDesde datetime = NULL,
    @FechaCreacionHasta datetime = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT s.CodigoEstablecimiento, e.Razon_Social AS RazonSocial, s.Cuit, s.Cliente,
        0 AS TotalSIMIAbiertas,
        0 AS TotalPreAlertaAbiertas,
        SUM(CASE WHEN s.IdSubRegimen IN ('SIMI', 'SIRA', 'DJAI', 'SEDI') THEN 1 ELSE 0 END) AS TotalSIMIOficializadas,
        SUM(CASE WHEN s.IdSubRegimen LIKE 'I%' THEN 1 ELSE 0 END) AS TotalImpoOficializadas,
        SUM(CASE WHEN s.IdSubRegimen LIKE 'E%' THEN 1 ELSE 0 END) AS TotalExpoOficializadas,
        COUNT(*) AS TotalOficializadas
    FROM SeguimientoEstado1 s
        INNER JOIN SeguimientoEstado4 e4 ON e4.Id = s.Id
        LEFT JOIN Establecimientos e ON e.Codigo = s.CodigoEstablecimiento
    WHERE e4.NumeroOficializacion <> ''
      AND (@CodigoEstablecimiento IS NULL OR s.CodigoEstablecimiento = @CodigoEstablecimiento)
      AND (@Cuit IS NULL OR s.Cuit = @Cuit)
      AND (@FechaCreacionDesde IS NULL OR e4.FechaOficializacion >= @FechaCreacionDesde)
      AND (@FechaCreacionHasta IS NULL OR e4.FechaOficializacion <= @FechaCreacionHasta)
    GROUP BY s.CodigoEstablecimiento, e.Razon_Social, s.Cuit, s.Cliente
    ORDER BY s.CodigoEstablecimiento, s.Cliente
END
GO

CREATE PROCEDURE Bo_ReporteCantidadOficializadasDetalle
    @CodigoEstablecimiento int = NULL,
    @Cuit nvarchar(200) = NULL,
    @FechaCreacionDesde datetime = NULL,
    @FechaCreacionHasta datetime = NULL,
    @ColumnaDetalle nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT s.Carpeta, s.Cliente, s.Cuit, s.IdSubRegimen AS SubRegimen, e4.NumeroOficializacion, e4.FechaOficializacion,
        e.Razon_Social AS RazonSocial
    FROM SeguimientoEstado1 s
        INNER JOIN SeguimientoEstado4 e4 ON e4.Id = s.Id
        LEFT JOIN Establecimientos e ON e.Codigo = s.CodigoEstablecimiento
    WHERE e4.NumeroOficializacion <> ''
      AND (@CodigoEstablecimiento IS NULL OR s.CodigoEstablecimiento = @CodigoEstablecimiento)
      AND (@Cuit IS NULL OR s.Cuit = @Cuit)
      AND (@FechaCreacionDesde IS NULL OR e4.FechaOficializacion >= @FechaCreacionDesde)
      AND (@FechaCreacionHasta IS NULL OR e4.FechaOficializacion <= @FechaCreacionHasta)
      AND (@ColumnaDetalle IS NULL OR @ColumnaDetalle = 'TotalOficializadas'
        OR (@ColumnaDetalle = 'TotalSIMIOficializadas' AND s.IdSubRegimen IN ('SIMI', 'SIRA', 'DJAI', 'SEDI'))
        OR (@ColumnaDetalle = 'TotalImpoOficializadas' AND s.IdSubRegimen LIKE 'I%')
        OR (@ColumnaDetalle = 'TotalExpoOficializadas' AND s.IdSubRegimen LIKE 'E%'))
    ORDER BY s.Carpeta
END
GO

-- Folders of a company (establishment CUIT) created in a date range, with their invoices in the
-- accounting catalog (Contable.dbo.Factura_Carpeta), and the ones that have none.
CREATE PROCEDURE SP_Contable_List_Carpetas_Facturadas
    @FechaInicio datetime = NULL,
    @FechaFin datetime = NULL,
    @CuitEmpresa nvarchar(20) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT s.FechaCreacion, s.Carpeta, s.Cliente, s.Cuit, f.ComprobanteNombre,
        f.N_Comprobante_Letra, f.N_Comprobante_Sucursal, f.N_Comprobante AS Numero, f.Moneda, f.TipodeCambio, f.Total
    FROM SeguimientoEstado1 s
        INNER JOIN Contable.dbo.Factura_Carpeta f ON f.Carpeta = s.Carpeta
        LEFT JOIN Establecimientos e ON e.Codigo = s.CodigoEstablecimiento
    WHERE (@FechaInicio IS NULL OR s.FechaCreacion >= @FechaInicio)
      AND (@FechaFin IS NULL OR s.FechaCreacion <= @FechaFin)
      AND (@CuitEmpresa IS NULL OR e.Cuit = @CuitEmpresa)
    ORDER BY s.Carpeta, f.N_Comprobante
END
GO

CREATE PROCEDURE SP_Contable_List_Carpetas_NO_Facturadas
    @FechaInicio datetime = NULL,
    @FechaFin datetime = NULL,
    @CuitEmpresa nvarchar(20) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT s.FechaCreacion, s.Carpeta, s.Cliente, s.Cuit, s.Estado
    FROM SeguimientoEstado1 s
        LEFT JOIN Establecimientos e ON e.Codigo = s.CodigoEstablecimiento
    WHERE NOT EXISTS (SELECT 1 FROM Contable.dbo.Factura_Carpeta f WHERE f.Carpeta = s.Carpeta)
      AND (@FechaInicio IS NULL OR s.FechaCreacion >= @FechaInicio)
      AND (@FechaFin IS NULL OR s.FechaCreacion <= @FechaFin)
      AND (@CuitEmpresa IS NULL OR e.Cuit = @CuitEmpresa)
    ORDER BY s.Carpeta
END
GO

