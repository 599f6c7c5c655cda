-- Part 004 (Privenex.DAO.Seguimiento, src/DA N-Z and src/DAL):
-- the SeguimientoOperaciones view (folders with their operation, service and officialisation) and its searches.
-- Tables and the procedures these DA classes call. Generated CRUD shape: XInsert (RETURN 0, new id in
-- the OUTPUT parameter where the caller reads one), XUpdate and XDelete (row count), XLoadAll,
-- XLoadByPrimaryKey, XLoadDynamically (a NULL parameter means no filter), XLoadSearch (text columns
-- match as LIKE '%value%'). Parameters the caller does not send take their NULL default.

-- SeguimientoOperaciones: one row per folder (SeguimientoEstado1, part 004 root) with its operation,
-- service, sub-regime and officialisation (SeguimientoEstado4: Despacho, FechaOficializacion, Canal).
-- Oficializado is 'si'/'no' (011's SimupOficializacion asks for 'no'), FlagOficializado 1/0 (the
-- searches' @Oficializada). Columns the loaders read that no table here keeps come back NULL.
CREATE VIEW SeguimientoOperaciones AS
SELECT s1.Id, s1.Carpeta, o.Nombre AS NombreOperacion, o.Descripcion AS DescripcionOperacion,
    s1.Despachante, s1.Cliente, s1.eMail, s1.Cuit, s1.VendedorComprador, s1.Mercaderia, s1.Descripcion,
    s1.OrigenDestino, od.Descripcion AS OrigienDestinoDescripcion, s1.Aduana, ad.Descripcion AS DescripcionAduana,
    s1.Contacto, s1.Telefono, s1.IdCondicionVenta AS CondicionVenta, cv.Descripcion AS CondicionVentaDescripcion,
    s1.Costos, s1.IdDivisasCostos AS DivisasCostos, dc.Descripcion AS DivisasCostosDescripcion, s1.PaseDolarCostos,
    s1.Seguro, s1.IdDivisasSeguro AS DivisasSeguro, ds.Descripcion AS DescripcionDivisasSeguro, s1.PaseDolarSeguro,
    s1.Flete, s1.IdDivisaFlete AS DivisaFlete, df.Descripcion AS DivisaFleteDescripcion, s1.PaseDolarFlete,
    s1.BaseImponible, s1.BaseIva, s1.AjusteIncluir, s1.AjusteDeducir, s1.Via, s1.MedioTransporte, s1.FechaArribo,
    s1.Giro, s1.TipoDeCambio, s1.FechaCreacion, s1.FechaModificacion, s1.NroDocTransporte, s1.NombreTransporte,
    s1.NroOrdenCompra, s1.NroReferencia, s1.Estado AS EstadoOperacion, s1.EstadoLegajoActivo AS SolapaLegajoActivo,
    s1.ComentarioCancelacion, s1.VuestraReferencia, s1.DatosTransporte, e.Razon_Social AS RazonSocial,
    sv.Nombre AS ServicioNombre, s1.IdSubRegimen AS SubRegimen, sr.descripcion AS SubRegimenDescripcion,
    s4.NumeroOficializacion AS Despacho, s4.FechaOficializacion, s4.EstadoOficializacion AS EstadoDespacho,
    CAST(NULL AS datetime) AS FechaVencimientoDjai, CAST(NULL AS int) AS DiasFaltanteVencimiento,
    CAST(NULL AS nvarchar(10)) AS Prorrogada, CAST(NULL AS nvarchar(1000)) AS Observaciones,
    CAST(NULL AS nvarchar(200)) AS StockDisponible, s4.Canal,
    CASE WHEN s4.FechaOficializacion IS NULL THEN 'no' ELSE 'si' END AS Oficializado,
    CASE WHEN s4.FechaOficializacion IS NULL THEN 0 ELSE 1 END AS FlagOficializado,
    CAST(0 AS int) AS CantidadTareasPendientes, CAST(NULL AS nvarchar(200)) AS UltimaTareaFinalizada,
    s1.Prioridad, s1.FechaVencimientoForzoso, CAST(0 AS int) AS CantidadContenedores,
    CAST(NULL AS datetime) AS FechaDeCarga,
    s1.Estado, s1.IdServicio, s1.IdOperacion, s1.CodigoEstablecimiento, s1.GrupoId, s1.ParentId, s1.CarpetaBase,
    s1.IdCliente, s1.IdSubRegimen
FROM SeguimientoEstado1 s1
LEFT JOIN SeguimientoEstado4 s4 ON s4.Id = s1.Id
LEFT JOIN Operaciones o ON o.Id = s1.IdOperacion
LEFT JOIN Servicios sv ON sv.ID = s1.IdServicio
LEFT JOIN subregimen sr ON sr.id = s1.IdSubRegimen
LEFT JOIN Aduanas ad ON ad.ID = s1.Aduana
LEFT JOIN OrigenDestino od ON od.ID = s1.OrigenDestino
LEFT JOIN CondicionVenta cv ON cv.Id = s1.IdCondicionVenta
LEFT JOIN Divisas dc ON dc.ID = s1.IdDivisasCostos
LEFT JOIN Divisas ds ON ds.ID = s1.IdDivisasSeguro
LEFT JOIN Divisas df ON df.ID = s1.IdDivisaFlete
LEFT JOIN Establecimientos e ON e.Codigo = s1.CodigoEstablecimiento
GO

CREATE PROCEDURE sp_SeguimientoOperacionesLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NombreOperacion, DescripcionOperacion, Despachante, Cliente, eMail, Cuit,
        VendedorComprador, Mercaderia, Descripcion, OrigenDestino, OrigienDestinoDescripcion, Aduana,
        DescripcionAduana, Contacto, Telefono, CondicionVenta, CondicionVentaDescripcion, Costos,
        DivisasCostos, DivisasCostosDescripcion, PaseDolarCostos, Seguro, DivisasSeguro,
        DescripcionDivisasSeguro, PaseDolarSeguro, Flete, DivisaFlete, DivisaFleteDescripcion,
        PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte,
        FechaArribo, Giro, TipoDeCambio, FechaCreacion, FechaModificacion, NroDocTransporte,
        NombreTransporte, NroOrdenCompra, NroReferencia, EstadoOperacion, SolapaLegajoActivo,
        ComentarioCancelacion, VuestraReferencia, DatosTransporte, RazonSocial, ServicioNombre, SubRegimen,
        SubRegimenDescripcion, Despacho, FechaOficializacion, EstadoDespacho, FechaVencimientoDjai,
        DiasFaltanteVencimiento, Prorrogada, Observaciones, StockDisponible, Canal, Oficializado,
        CantidadTareasPendientes, UltimaTareaFinalizada, Prioridad, FechaVencimientoForzoso,
        CantidadContenedores, FechaDeCarga
    FROM SeguimientoOperaciones
END
GO
CREATE PROCEDURE sp_SeguimientoOperacionesLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NombreOperacion, DescripcionOperacion, Despachante, Cliente, eMail, Cuit,
        VendedorComprador, Mercaderia, Descripcion, OrigenDestino, OrigienDestinoDescripcion, Aduana,
        DescripcionAduana, Contacto, Telefono, CondicionVenta, CondicionVentaDescripcion, Costos,
        DivisasCostos, DivisasCostosDescripcion, PaseDolarCostos, Seguro, DivisasSeguro,
        DescripcionDivisasSeguro, PaseDolarSeguro, Flete, DivisaFlete, DivisaFleteDescripcion,
        PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte,
        FechaArribo, Giro, TipoDeCambio, FechaCreacion, FechaModificacion, NroDocTransporte,
        NombreTransporte, NroOrdenCompra, NroReferencia, EstadoOperacion, SolapaLegajoActivo,
        ComentarioCancelacion, VuestraReferencia, DatosTransporte, RazonSocial, ServicioNombre, SubRegimen,
        SubRegimenDescripcion, Despacho, FechaOficializacion, EstadoDespacho, FechaVencimientoDjai,
        DiasFaltanteVencimiento, Prorrogada, Observaciones, StockDisponible, Canal, Oficializado,
        CantidadTareasPendientes, UltimaTareaFinalizada, Prioridad, FechaVencimientoForzoso,
        CantidadContenedores, FechaDeCarga
    FROM SeguimientoOperaciones
    WHERE Id = @Id
END
GO
-- The operation is the folder: deleting it deletes the folder row.
CREATE PROCEDURE sp_SeguimientoOperacionesDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoEstado1 WHERE Id = @Id
END
GO

-- Each parameter filters only when not NULL (@Depacho and @Oficializacion are the caller's names for
-- Despacho and Oficializado).
CREATE PROCEDURE sp_SeguimientoOperacionesLoadDynamically
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NombreOperacion nvarchar(200) = NULL,
    @DescripcionOperacion nvarchar(200) = NULL,
    @Despachante nvarchar(200) = NULL,
    @Cliente nvarchar(200) = NULL,
    @eMail nvarchar(200) = NULL,
    @Cuit nvarchar(200) = NULL,
    @VendedorComprador nvarchar(200) = NULL,
    @Mercaderia nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @OrigenDestino nvarchar(200) = NULL,
    @OrigienDestinoDescripcion nvarchar(200) = NULL,
    @Aduana nvarchar(200) = NULL,
    @DescripcionAduana nvarchar(200) = NULL,
    @Contacto nvarchar(200) = NULL,
    @Telefono nvarchar(200) = NULL,
    @CondicionVenta nvarchar(200) = NULL,
    @CondicionVentaDescripcion nvarchar(200) = NULL,
    @Costos decimal(18,2) = NULL,
    @DivisasCostos nvarchar(200) = NULL,
    @DivisasCostosDescripcion nvarchar(200) = NULL,
    @PaseDolarCostos decimal(18,2) = NULL,
    @Seguro decimal(18,2) = NULL,
    @DivisasSeguro nvarchar(200) = NULL,
    @DescripcionDivisasSeguro nvarchar(200) = NULL,
    @PaseDolarSeguro decimal(18,2) = NULL,
    @Flete decimal(18,2) = NULL,
    @DivisaFlete nvarchar(200) = NULL,
    @DivisaFleteDescripcion nvarchar(200) = NULL,
    @PaseDolarFlete decimal(18,2) = NULL,
    @BaseImponible decimal(18,2) = NULL,
    @BaseIva decimal(18,2) = NULL,
    @AjusteIncluir decimal(18,2) = NULL,
    @AjusteDeducir decimal(18,2) = NULL,
    @Via nvarchar(200) = NULL,
    @MedioTransporte nvarchar(200) = NULL,
    @FechaArribo datetime = NULL,
    @Giro nvarchar(200) = NULL,
    @TipoDeCambio decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @NroDocTransporte nvarchar(200) = NULL,
    @NombreTransporte nvarchar(200) = NULL,
    @NroOrdenCompra nvarchar(200) = NULL,
    @NroReferencia nvarchar(200) = NULL,
    @EstadoOperacion nvarchar(200) = NULL,
    @SolapaLegajoActivo nvarchar(200) = NULL,
    @ComentarioCancelacion nvarchar(200) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @DatosTransporte nvarchar(200) = NULL,
    @RazonSocial nvarchar(200) = NULL,
    @ServicioNombre nvarchar(200) = NULL,
    @SubRegimen nvarchar(200) = NULL,
    @SubRegimenDescripcion nvarchar(200) = NULL,
    @Depacho nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @Canal nvarchar(200) = NULL,
    @Oficializacion nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NombreOperacion, DescripcionOperacion, Despachante, Cliente, eMail, Cuit,
        VendedorComprador, Mercaderia, Descripcion, OrigenDestino, OrigienDestinoDescripcion, Aduana,
        DescripcionAduana, Contacto, Telefono, CondicionVenta, CondicionVentaDescripcion, Costos,
        DivisasCostos, DivisasCostosDescripcion, PaseDolarCostos, Seguro, DivisasSeguro,
        DescripcionDivisasSeguro, PaseDolarSeguro, Flete, DivisaFlete, DivisaFleteDescripcion,
        PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte,
        FechaArribo, Giro, TipoDeCambio, FechaCreacion, FechaModificacion, NroDocTransporte,
        NombreTransporte, NroOrdenCompra, NroReferencia, EstadoOperacion, SolapaLegajoActivo,
        ComentarioCancelacion, VuestraReferencia, DatosTransporte, RazonSocial, ServicioNombre, SubRegimen,
        SubRegimenDescripcion, Despacho, FechaOficializacion, EstadoDespacho, FechaVencimientoDjai,
        DiasFaltanteVencimiento, Prorrogada, Observaciones, StockDisponible, Canal, Oficializado,
        CantidadTareasPendientes, UltimaTareaFinalizada, Prioridad, FechaVencimientoForzoso,
        CantidadContenedores, FechaDeCarga
    FROM SeguimientoOperaciones
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@NombreOperacion IS NULL OR NombreOperacion = @NombreOperacion)
      AND (@DescripcionOperacion IS NULL OR DescripcionOperacion = @DescripcionOperacion)
      AND (@Despachante IS NULL OR Despachante = @Despachante)
      AND (@Cliente IS NULL OR Cliente = @Cliente)
      AND (@eMail IS NULL OR eMail = @eMail)
      AND (@Cuit IS NULL OR Cuit = @Cuit)
      AND (@VendedorComprador IS NULL OR VendedorComprador = @VendedorComprador)
      AND (@Mercaderia IS NULL OR Mercaderia = @Mercaderia)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@OrigenDestino IS NULL OR OrigenDestino = @OrigenDestino)
      AND (@OrigienDestinoDescripcion IS NULL OR OrigienDestinoDescripcion = @OrigienDestinoDescripcion)
      AND (@Aduana IS NULL OR Aduana = @Aduana)
      AND (@DescripcionAduana IS NULL OR DescripcionAduana = @DescripcionAduana)
      AND (@Contacto IS NULL OR Contacto = @Contacto)
      AND (@Telefono IS NULL OR Telefono = @Telefono)
      AND (@CondicionVenta IS NULL OR CondicionVenta = @CondicionVenta)
      AND (@CondicionVentaDescripcion IS NULL OR CondicionVentaDescripcion = @CondicionVentaDescripcion)
      AND (@Costos IS NULL OR Costos = @Costos)
      AND (@DivisasCostos IS NULL OR DivisasCostos = @DivisasCostos)
      AND (@DivisasCostosDescripcion IS NULL OR DivisasCostosDescripcion = @DivisasCostosDescripcion)
      AND (@PaseDolarCostos IS NULL OR PaseDolarCostos = @PaseDolarCostos)
      AND (@Seguro IS NULL OR Seguro = @Seguro)
      AND (@DivisasSeguro IS NULL OR DivisasSeguro = @DivisasSeguro)
      AND (@DescripcionDivisasSeguro IS NULL OR DescripcionDivisasSeguro = @DescripcionDivisasSeguro)
      AND (@PaseDolarSeguro IS NULL OR PaseDolarSeguro = @PaseDolarSeguro)
      AND (@Flete IS NULL OR Flete = @Flete)
      AND (@DivisaFlete IS NULL OR DivisaFlete = @DivisaFlete)
      AND (@DivisaFleteDescripcion IS NULL OR DivisaFleteDescripcion = @DivisaFleteDescripcion)
      AND (@PaseDolarFlete IS NULL OR PaseDolarFlete = @PaseDolarFlete)
      AND (@BaseImponible IS NULL OR BaseImponible = @BaseImponible)
      AND (@BaseIva IS NULL OR BaseIva = @BaseIva)
      AND (@AjusteIncluir IS NULL OR AjusteIncluir = @AjusteIncluir)
      AND (@AjusteDeducir IS NULL OR AjusteDeducir = @AjusteDeducir)
      AND (@Via IS NULL OR Via = @Via)
      AND (@MedioTransporte IS NULL OR MedioTransporte = @MedioTransporte)
      AND (@FechaArribo IS NULL OR FechaArribo = @FechaArribo)
      AND (@Giro IS NULL OR Giro = @Giro)
      AND (@TipoDeCambio IS NULL OR TipoDeCambio = @TipoDeCambio)
      AND (@FechaModificacion IS NULL OR FechaModificacion = @FechaModificacion)
      AND (@NroDocTransporte IS NULL OR NroDocTransporte = @NroDocTransporte)
      AND (@NombreTransporte IS NULL OR NombreTransporte = @NombreTransporte)
      AND (@NroOrdenCompra IS NULL OR NroOrdenCompra = @NroOrdenCompra)
      AND (@NroReferencia IS NULL OR NroReferencia = @NroReferencia)
      AND (@EstadoOperacion IS NULL OR EstadoOperacion = @EstadoOperacion)
      AND (@SolapaLegajoActivo IS NULL OR SolapaLegajoActivo = @SolapaLegajoActivo)
      AND (@ComentarioCancelacion IS NULL OR ComentarioCancelacion = @ComentarioCancelacion)
      AND (@VuestraReferencia IS NULL OR VuestraReferencia = @VuestraReferencia)
      AND (@DatosTransporte IS NULL OR DatosTransporte = @DatosTransporte)
      AND (@RazonSocial IS NULL OR RazonSocial = @RazonSocial)
      AND (@ServicioNombre IS NULL OR ServicioNombre = @ServicioNombre)
      AND (@SubRegimen IS NULL OR SubRegimen = @SubRegimen)
      AND (@SubRegimenDescripcion IS NULL OR SubRegimenDescripcion = @SubRegimenDescripcion)
      AND (@Depacho IS NULL OR Despacho = @Depacho)
      AND (@FechaOficializacion IS NULL OR FechaOficializacion = @FechaOficializacion)
      AND (@Canal IS NULL OR Canal = @Canal)
      AND (@Oficializacion IS NULL OR Oficializado = @Oficializacion)
END
GO

-- Full operations search: @Search matches folder, client, reference, dispatch or goods; each other text
-- filter matches as LIKE; @ListaOperaciones 1 = active folders (Estado not 5-8), 2 = finished (5-8);
-- @TipoFecha picks the date the range applies to (1 creation, 2 arrival, 4 officialisation).
-- The task, reference and container filters are accepted and not applied.
CREATE PROCEDURE BO_SeguimientoOperacionesSearch
    @Search nvarchar(200) = NULL,
    @Carpeta nvarchar(200) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @Referencias nvarchar(200) = NULL,
    @Despachante nvarchar(200) = NULL,
    @Mercaderia nvarchar(200) = NULL,
    @Descripcion nvarchar(200) = NULL,
    @DatosTransporte nvarchar(200) = NULL,
    @TareasNombre nvarchar(200) = NULL,
    @TareasDescripcion nvarchar(200) = NULL,
    @TareasReferencia nvarchar(200) = NULL,
    @Contenedores nvarchar(200) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @CodigoEstablecimiento int = NULL,
    @IdServicio int = NULL,
    @FechaInicio datetime = NULL,
    @FechaFin datetime = NULL,
    @Cliente nvarchar(200) = NULL,
    @IdSeguimientoTarea int = NULL,
    @Finalizado int = NULL,
    @ListaOperaciones int = NULL,
    @TipoFecha int = NULL,
    @Oficializada int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NombreOperacion, DescripcionOperacion, Despachante, Cliente, eMail, Cuit,
        VendedorComprador, Mercaderia, Descripcion, OrigenDestino, OrigienDestinoDescripcion, Aduana,
        DescripcionAduana, Contacto, Telefono, CondicionVenta, CondicionVentaDescripcion, Costos,
        DivisasCostos, DivisasCostosDescripcion, PaseDolarCostos, Seguro, DivisasSeguro,
        DescripcionDivisasSeguro, PaseDolarSeguro, Flete, DivisaFlete, DivisaFleteDescripcion,
        PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte,
        FechaArribo, Giro, TipoDeCambio, FechaCreacion, FechaModificacion, NroDocTransporte,
        NombreTransporte, NroOrdenCompra, NroReferencia, EstadoOperacion, SolapaLegajoActivo,
        ComentarioCancelacion, VuestraReferencia, DatosTransporte, RazonSocial, ServicioNombre, SubRegimen,
        SubRegimenDescripcion, Despacho, FechaOficializacion, EstadoDespacho, FechaVencimientoDjai,
        DiasFaltanteVencimiento, Prorrogada, Observaciones, StockDisponible, Canal, Oficializado,
        CantidadTareasPendientes, UltimaTareaFinalizada, Prioridad, FechaVencimientoForzoso,
        CantidadContenedores, FechaDeCarga
    FROM SeguimientoOperaciones
    WHERE (@Search IS NULL OR Carpeta LIKE '%' + @Search + '%' OR Cliente LIKE '%' + @Search + '%'
           OR VuestraReferencia LIKE '%' + @Search + '%' OR Despacho LIKE '%' + @Search + '%'
           OR Mercaderia LIKE '%' + @Search + '%')
      AND (@Carpeta IS NULL OR Carpeta LIKE '%' + @Carpeta + '%')
      AND (@VuestraReferencia IS NULL OR VuestraReferencia LIKE '%' + @VuestraReferencia + '%')
      AND (@Despachante IS NULL OR Despachante LIKE '%' + @Despachante + '%')
      AND (@Mercaderia IS NULL OR Mercaderia LIKE '%' + @Mercaderia + '%')
      AND (@Descripcion IS NULL OR Descripcion LIKE '%' + @Descripcion + '%')
      AND (@DatosTransporte IS NULL OR DatosTransporte LIKE '%' + @DatosTransporte + '%')
      AND (@Cliente IS NULL OR Cliente LIKE '%' + @Cliente + '%')
      AND (@GrupoId IS NULL OR GrupoId = @GrupoId)
      AND (@CodigoEstablecimiento IS NULL OR CodigoEstablecimiento = @CodigoEstablecimiento)
      AND (@IdServicio IS NULL OR IdServicio = @IdServicio)
      AND (@ListaOperaciones IS NULL OR (@ListaOperaciones = 1 AND Estado NOT IN (5, 6, 7, 8))
           OR (@ListaOperaciones = 2 AND Estado IN (5, 6, 7, 8)) OR @ListaOperaciones NOT IN (1, 2))
      AND (@Oficializada IS NULL OR FlagOficializado = @Oficializada)
      AND (@FechaInicio IS NULL OR (CASE WHEN @TipoFecha = 2 THEN FechaArribo WHEN @TipoFecha = 4 THEN FechaOficializacion ELSE FechaCreacion END) >= @FechaInicio)
      AND (@FechaFin IS NULL OR (CASE WHEN @TipoFecha = 2 THEN FechaArribo WHEN @TipoFecha = 4 THEN FechaOficializacion ELSE FechaCreacion END) <= @FechaFin)
    ORDER BY Id DESC
END
GO

-- Reduced operations search (same rules on the filters it has; dates on creation).
CREATE PROCEDURE BO_SeguimientoOperacionesReducidaSearch
    @Carpeta nvarchar(200) = NULL,
    @Despachante nvarchar(200) = NULL,
    @Mercaderia nvarchar(200) = NULL,
    @Descripcion nvarchar(200) = NULL,
    @NroReferencia nvarchar(200) = NULL,
    @TareasNombre nvarchar(200) = NULL,
    @TareasDescripcion nvarchar(200) = NULL,
    @TareasReferencia nvarchar(200) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @CodigoEstablecimiento int = NULL,
    @IdServicio int = NULL,
    @FechaCreacionInicio datetime = NULL,
    @FechaCreacionFin datetime = NULL,
    @Cliente nvarchar(200) = NULL,
    @IdSeguimientoTarea int = NULL,
    @Finalizado int = NULL,
    @ListaOperaciones int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Despachante, Cliente, eMail, Cuit, VendedorComprador, Mercaderia, Descripcion, Aduana,
        DescripcionAduana, Contacto, Telefono, Costos, DivisasCostos, PaseDolarCostos, Seguro,
        DivisasSeguro, PaseDolarSeguro, Flete, DivisaFlete, PaseDolarFlete, BaseImponible, BaseIva,
        AjusteIncluir, AjusteDeducir, MedioTransporte, FechaArribo, Giro, TipoDeCambio, FechaCreacion,
        FechaModificacion, NroDocTransporte, NombreTransporte, NroOrdenCompra, NroReferencia,
        ComentarioCancelacion, VuestraReferencia, DatosTransporte, RazonSocial, ServicioNombre, SubRegimen,
        SubRegimenDescripcion, Despacho, FechaOficializacion, Oficializado
    FROM SeguimientoOperaciones
    WHERE (@Carpeta IS NULL OR Carpeta LIKE '%' + @Carpeta + '%')
      AND (@Despachante IS NULL OR Despachante LIKE '%' + @Despachante + '%')
      AND (@Mercaderia IS NULL OR Mercaderia LIKE '%' + @Mercaderia + '%')
      AND (@Descripcion IS NULL OR Descripcion LIKE '%' + @Descripcion + '%')
      AND (@NroReferencia IS NULL OR NroReferencia LIKE '%' + @NroReferencia + '%')
      AND (@Cliente IS NULL OR Cliente LIKE '%' + @Cliente + '%')
      AND (@GrupoId IS NULL OR GrupoId = @GrupoId)
      AND (@CodigoEstablecimiento IS NULL OR CodigoEstablecimiento = @CodigoEstablecimiento)
      AND (@IdServicio IS NULL OR IdServicio = @IdServicio)
      AND (@FechaCreacionInicio IS NULL OR FechaCreacion >= @FechaCreacionInicio)
      AND (@FechaCreacionFin IS NULL OR FechaCreacion <= @FechaCreacionFin)
      AND (@ListaOperaciones IS NULL OR (@ListaOperaciones = 1 AND Estado NOT IN (5, 6, 7, 8))
           OR (@ListaOperaciones = 2 AND Estado IN (5, 6, 7, 8)) OR @ListaOperaciones NOT IN (1, 2))
    ORDER BY Id DESC
END
GO
