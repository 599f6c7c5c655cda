-- Part 004 (root files S-Z): folder header SeguimientoEstado1 (Estado: 1 activa, 2 finalizada, 3-6 anulada
-- by client/customs/bank/payment, as enum EstadoSeguimiento), its stage tabs 2-7, 10-12 (Id = the folder Id) and history
-- Tables and the procedures these classes call. Generated CRUD shape: XInsert (RETURN 0, @Id OUTPUT
-- where the caller reads it), XUpdate (rows affected), XDelete, XLoadByPrimaryKey, XLoadAll,
-- XLoadDynamically (a NULL parameter means no filter). Every parameter defaults to NULL.

CREATE TABLE SeguimientoEstado1 (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Carpeta nvarchar(200),
    IdPresupuesto int,
    IdOperacion int,
    Despachante nvarchar(200),
    IdCliente int,
    Cliente nvarchar(200),
    eMail nvarchar(200),
    Cuit nvarchar(200),
    VendedorComprador nvarchar(200),
    Mercaderia nvarchar(500),
    Descripcion nvarchar(500),
    OrigenDestino nvarchar(200),
    Aduana nvarchar(200),
    Contacto nvarchar(200),
    Telefono nvarchar(200),
    IdCondicionVenta int,
    Costos decimal(18,2),
    IdDivisasCostos nvarchar(200),
    PaseDolarCostos decimal(18,2),
    Seguro decimal(18,2),
    IdDivisasSeguro nvarchar(200),
    PaseDolarSeguro decimal(18,2),
    Flete decimal(18,2),
    IdDivisaFlete nvarchar(200),
    PaseDolarFlete decimal(18,2),
    BaseImponible decimal(18,2),
    BaseIva decimal(18,2),
    AjusteIncluir decimal(18,2),
    AjusteDeducir decimal(18,2),
    Via nvarchar(200),
    MedioTransporte nvarchar(200),
    FechaArribo datetime,
    Giro nvarchar(200),
    TipoDeCambio decimal(18,2),
    FechaCreacion datetime,
    UsuarioIdCreacion decimal(18,0),
    FechaModificacion datetime,
    UsuarioIdModificacion decimal(18,0),
    GrupoId decimal(18,0),
    NroDocTransporte nvarchar(200),
    NombreTransporte nvarchar(200),
    NroOrdenCompra nvarchar(200),
    NroReferencia nvarchar(200),
    Estado int,
    EstadoLegajoActivo int,
    ComentarioCancelacion nvarchar(1000),
    VuestraReferencia nvarchar(200),
    DatosTransporte nvarchar(1000),
    CodigoEstablecimiento int,
    IdServicio int,
    IdSubRegimen nvarchar(200),
    ParentId int,
    ActualizadoDesdeRet int,
    Prioridad nvarchar(200),
    FechaVencimientoForzoso datetime,
    CarpetaBase nvarchar(200),
    CodigoSubProducto nvarchar(200),
    Campo1 nvarchar(200),
    Campo2 nvarchar(200),
    Campo3 nvarchar(200),
    Campo4 nvarchar(200),
    Campo5 nvarchar(200),
    IdNroInternoDetalle int,
    Block int,
    UserBlock decimal(18,0),
    ObservacionReintegro nvarchar(1000),
    IdEstadoReintegro int
)
GO

CREATE PROCEDURE proc_SeguimientoEstado1Insert
    @Carpeta nvarchar(200) = NULL,
    @IdPresupuesto int = NULL,
    @IdOperacion int = NULL,
    @Despachante nvarchar(200) = NULL,
    @IdCliente int = NULL,
    @Cliente nvarchar(200) = NULL,
    @eMail nvarchar(200) = NULL,
    @Cuit nvarchar(200) = NULL,
    @VendedorComprador nvarchar(200) = NULL,
    @Mercaderia nvarchar(500) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @OrigenDestino nvarchar(200) = NULL,
    @Aduana nvarchar(200) = NULL,
    @Contacto nvarchar(200) = NULL,
    @Telefono nvarchar(200) = NULL,
    @IdCondicionVenta int = NULL,
    @Costos decimal(18,2) = NULL,
    @IdDivisasCostos nvarchar(200) = NULL,
    @PaseDolarCostos decimal(18,2) = NULL,
    @Seguro decimal(18,2) = NULL,
    @IdDivisasSeguro nvarchar(200) = NULL,
    @PaseDolarSeguro decimal(18,2) = NULL,
    @Flete decimal(18,2) = NULL,
    @IdDivisaFlete nvarchar(200) = NULL,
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
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @NroDocTransporte nvarchar(200) = NULL,
    @NombreTransporte nvarchar(200) = NULL,
    @NroOrdenCompra nvarchar(200) = NULL,
    @NroReferencia nvarchar(200) = NULL,
    @Estado int = NULL,
    @EstadoLegajoActivo int = NULL,
    @ComentarioCancelacion nvarchar(1000) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @DatosTransporte nvarchar(1000) = NULL,
    @CodigoEstablecimiento int = NULL,
    @IdServicio int = NULL,
    @IdSubRegimen nvarchar(200) = NULL,
    @ParentId int = NULL,
    @ActualizadoDesdeRet int = NULL,
    @Prioridad nvarchar(200) = NULL,
    @FechaVencimientoForzoso datetime = NULL,
    @CarpetaBase nvarchar(200) = NULL,
    @Campo1 nvarchar(200) = NULL,
    @Campo2 nvarchar(200) = NULL,
    @Campo3 nvarchar(200) = NULL,
    @Campo4 nvarchar(200) = NULL,
    @Campo5 nvarchar(200) = NULL,
    @IdNroInternoDetalle int = NULL,
    @CodigoSubProducto nvarchar(200) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,0) = NULL,
    @ObservacionReintegro nvarchar(1000) = NULL,
    @IdEstadoReintegro int = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoEstado1 (Carpeta, IdPresupuesto, IdOperacion, Despachante, IdCliente, Cliente, eMail, Cuit, VendedorComprador, Mercaderia, Descripcion, OrigenDestino, Aduana, Contacto, Telefono, IdCondicionVenta, Costos, IdDivisasCostos, PaseDolarCostos, Seguro, IdDivisasSeguro, PaseDolarSeguro, Flete, IdDivisaFlete, PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte, FechaArribo, Giro, TipoDeCambio, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, NroDocTransporte, NombreTransporte, NroOrdenCompra, NroReferencia, Estado, EstadoLegajoActivo, ComentarioCancelacion, VuestraReferencia, DatosTransporte, CodigoEstablecimiento, IdServicio, IdSubRegimen, ParentId, ActualizadoDesdeRet, Prioridad, FechaVencimientoForzoso, CarpetaBase, Campo1, Campo2, Campo3, Campo4, Campo5, IdNroInternoDetalle, CodigoSubProducto, Block, UserBlock, ObservacionReintegro, IdEstadoReintegro)
    VALUES (@Carpeta, @IdPresupuesto, @IdOperacion, @Despachante, @IdCliente, @Cliente, @eMail, @Cuit, @VendedorComprador, @Mercaderia, @Descripcion, @OrigenDestino, @Aduana, @Contacto, @Telefono, @IdCondicionVenta, @Costos, @IdDivisasCostos, @PaseDolarCostos, @Seguro, @IdDivisasSeguro, @PaseDolarSeguro, @Flete, @IdDivisaFlete, @PaseDolarFlete, @BaseImponible, @BaseIva, @AjusteIncluir, @AjusteDeducir, @Via, @MedioTransporte, @FechaArribo, @Giro, @TipoDeCambio, @FechaCreacion, @UsuarioIdCreacion, @FechaModificacion, @UsuarioIdModificacion, @GrupoId, @NroDocTransporte, @NombreTransporte, @NroOrdenCompra, @NroReferencia, @Estado, @EstadoLegajoActivo, @ComentarioCancelacion, @VuestraReferencia, @DatosTransporte, @CodigoEstablecimiento, @IdServicio, @IdSubRegimen, @ParentId, @ActualizadoDesdeRet, @Prioridad, @FechaVencimientoForzoso, @CarpetaBase, @Campo1, @Campo2, @Campo3, @Campo4, @Campo5, @IdNroInternoDetalle, @CodigoSubProducto, @Block, @UserBlock, @ObservacionReintegro, @IdEstadoReintegro)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_SeguimientoEstado1Update
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @IdPresupuesto int = NULL,
    @IdOperacion int = NULL,
    @Despachante nvarchar(200) = NULL,
    @IdCliente int = NULL,
    @Cliente nvarchar(200) = NULL,
    @eMail nvarchar(200) = NULL,
    @Cuit nvarchar(200) = NULL,
    @VendedorComprador nvarchar(200) = NULL,
    @Mercaderia nvarchar(500) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @OrigenDestino nvarchar(200) = NULL,
    @Aduana nvarchar(200) = NULL,
    @Contacto nvarchar(200) = NULL,
    @Telefono nvarchar(200) = NULL,
    @IdCondicionVenta int = NULL,
    @Costos decimal(18,2) = NULL,
    @IdDivisasCostos nvarchar(200) = NULL,
    @PaseDolarCostos decimal(18,2) = NULL,
    @Seguro decimal(18,2) = NULL,
    @IdDivisasSeguro nvarchar(200) = NULL,
    @PaseDolarSeguro decimal(18,2) = NULL,
    @Flete decimal(18,2) = NULL,
    @IdDivisaFlete nvarchar(200) = NULL,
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
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @NroDocTransporte nvarchar(200) = NULL,
    @NombreTransporte nvarchar(200) = NULL,
    @NroOrdenCompra nvarchar(200) = NULL,
    @NroReferencia nvarchar(200) = NULL,
    @Estado int = NULL,
    @EstadoLegajoActivo int = NULL,
    @ComentarioCancelacion nvarchar(1000) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @DatosTransporte nvarchar(1000) = NULL,
    @CodigoEstablecimiento int = NULL,
    @IdServicio int = NULL,
    @IdSubRegimen nvarchar(200) = NULL,
    @ParentId int = NULL,
    @ActualizadoDesdeRet int = NULL,
    @Prioridad nvarchar(200) = NULL,
    @FechaVencimientoForzoso datetime = NULL,
    @CarpetaBase nvarchar(200) = NULL,
    @CodigoSubProducto nvarchar(200) = NULL,
    @Campo1 nvarchar(200) = NULL,
    @Campo2 nvarchar(200) = NULL,
    @Campo3 nvarchar(200) = NULL,
    @Campo4 nvarchar(200) = NULL,
    @Campo5 nvarchar(200) = NULL,
    @IdNroInternoDetalle int = NULL
AS
BEGIN
    UPDATE SeguimientoEstado1 SET
        Carpeta = @Carpeta,
        IdPresupuesto = @IdPresupuesto,
        IdOperacion = @IdOperacion,
        Despachante = @Despachante,
        IdCliente = @IdCliente,
        Cliente = @Cliente,
        eMail = @eMail,
        Cuit = @Cuit,
        VendedorComprador = @VendedorComprador,
        Mercaderia = @Mercaderia,
        Descripcion = @Descripcion,
        OrigenDestino = @OrigenDestino,
        Aduana = @Aduana,
        Contacto = @Contacto,
        Telefono = @Telefono,
        IdCondicionVenta = @IdCondicionVenta,
        Costos = @Costos,
        IdDivisasCostos = @IdDivisasCostos,
        PaseDolarCostos = @PaseDolarCostos,
        Seguro = @Seguro,
        IdDivisasSeguro = @IdDivisasSeguro,
        PaseDolarSeguro = @PaseDolarSeguro,
        Flete = @Flete,
        IdDivisaFlete = @IdDivisaFlete,
        PaseDolarFlete = @PaseDolarFlete,
        BaseImponible = @BaseImponible,
        BaseIva = @BaseIva,
        AjusteIncluir = @AjusteIncluir,
        AjusteDeducir = @AjusteDeducir,
        Via = @Via,
        MedioTransporte = @MedioTransporte,
        FechaArribo = @FechaArribo,
        Giro = @Giro,
        TipoDeCambio = @TipoDeCambio,
        FechaCreacion = @FechaCreacion,
        UsuarioIdCreacion = @UsuarioIdCreacion,
        FechaModificacion = @FechaModificacion,
        UsuarioIdModificacion = @UsuarioIdModificacion,
        GrupoId = @GrupoId,
        NroDocTransporte = @NroDocTransporte,
        NombreTransporte = @NombreTransporte,
        NroOrdenCompra = @NroOrdenCompra,
        NroReferencia = @NroReferencia,
        Estado = @Estado,
        EstadoLegajoActivo = @EstadoLegajoActivo,
        ComentarioCancelacion = @ComentarioCancelacion,
        VuestraReferencia = @VuestraReferencia,
        DatosTransporte = @DatosTransporte,
        CodigoEstablecimiento = @CodigoEstablecimiento,
        IdServicio = @IdServicio,
        IdSubRegimen = @IdSubRegimen,
        ParentId = @ParentId,
        ActualizadoDesdeRet = @ActualizadoDesdeRet,
        Prioridad = @Prioridad,
        FechaVencimientoForzoso = @FechaVencimientoForzoso,
        CarpetaBase = @CarpetaBase,
        CodigoSubProducto = @CodigoSubProducto,
        Campo1 = @Campo1,
        Campo2 = @Campo2,
        Campo3 = @Campo3,
        Campo4 = @Campo4,
        Campo5 = @Campo5,
        IdNroInternoDetalle = @IdNroInternoDetalle
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado1Delete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoEstado1 WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado1LoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, IdPresupuesto, IdOperacion, Despachante, IdCliente, Cliente, eMail, Cuit, VendedorComprador, Mercaderia, Descripcion, OrigenDestino, Aduana, Contacto, Telefono, IdCondicionVenta, Costos, IdDivisasCostos, PaseDolarCostos, Seguro, IdDivisasSeguro, PaseDolarSeguro, Flete, IdDivisaFlete, PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte, FechaArribo, Giro, TipoDeCambio, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, NroDocTransporte, NombreTransporte, NroOrdenCompra, NroReferencia, Estado, EstadoLegajoActivo, ComentarioCancelacion, VuestraReferencia, DatosTransporte, CodigoEstablecimiento, IdServicio, IdSubRegimen, ParentId, ActualizadoDesdeRet, Prioridad, FechaVencimientoForzoso, CarpetaBase, CodigoSubProducto, Campo1, Campo2, Campo3, Campo4, Campo5, IdNroInternoDetalle, Block, UserBlock, ObservacionReintegro, IdEstadoReintegro
    FROM SeguimientoEstado1
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado1LoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, IdPresupuesto, IdOperacion, Despachante, IdCliente, Cliente, eMail, Cuit, VendedorComprador, Mercaderia, Descripcion, OrigenDestino, Aduana, Contacto, Telefono, IdCondicionVenta, Costos, IdDivisasCostos, PaseDolarCostos, Seguro, IdDivisasSeguro, PaseDolarSeguro, Flete, IdDivisaFlete, PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte, FechaArribo, Giro, TipoDeCambio, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, NroDocTransporte, NombreTransporte, NroOrdenCompra, NroReferencia, Estado, EstadoLegajoActivo, ComentarioCancelacion, VuestraReferencia, DatosTransporte, CodigoEstablecimiento, IdServicio, IdSubRegimen, ParentId, ActualizadoDesdeRet, Prioridad, FechaVencimientoForzoso, CarpetaBase, CodigoSubProducto, Campo1, Campo2, Campo3, Campo4, Campo5, IdNroInternoDetalle, Block, UserBlock, ObservacionReintegro, IdEstadoReintegro
    FROM SeguimientoEstado1
END
GO

CREATE PROCEDURE proc_SeguimientoEstado1LoadDynamically
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @IdPresupuesto int = NULL,
    @IdOperacion int = NULL,
    @Despachante nvarchar(200) = NULL,
    @IdCliente int = NULL,
    @Cliente nvarchar(200) = NULL,
    @eMail nvarchar(200) = NULL,
    @Cuit nvarchar(200) = NULL,
    @VendedorComprador nvarchar(200) = NULL,
    @Mercaderia nvarchar(500) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @OrigenDestino nvarchar(200) = NULL,
    @Aduana nvarchar(200) = NULL,
    @Contacto nvarchar(200) = NULL,
    @Telefono nvarchar(200) = NULL,
    @IdCondicionVenta int = NULL,
    @Costos decimal(18,2) = NULL,
    @IdDivisasCostos nvarchar(200) = NULL,
    @PaseDolarCostos decimal(18,2) = NULL,
    @Seguro decimal(18,2) = NULL,
    @IdDivisasSeguro nvarchar(200) = NULL,
    @PaseDolarSeguro decimal(18,2) = NULL,
    @Flete decimal(18,2) = NULL,
    @IdDivisaFlete nvarchar(200) = NULL,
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
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @NroDocTransporte nvarchar(200) = NULL,
    @NombreTransporte nvarchar(200) = NULL,
    @NroOrdenCompra nvarchar(200) = NULL,
    @NroReferencia nvarchar(200) = NULL,
    @Estado int = NULL,
    @EstadoLegajoActivo int = NULL,
    @ComentarioCancelacion nvarchar(1000) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @DatosTransporte nvarchar(1000) = NULL,
    @CodigoEstablecimiento int = NULL,
    @IdServicio int = NULL,
    @IdSubRegimen nvarchar(200) = NULL,
    @ParentId int = NULL,
    @ActualizadoDesdeRet int = NULL,
    @Prioridad nvarchar(200) = NULL,
    @FechaVencimientoForzoso datetime = NULL,
    @CarpetaBase nvarchar(200) = NULL,
    @Campo1 nvarchar(200) = NULL,
    @Campo2 nvarchar(200) = NULL,
    @Campo3 nvarchar(200) = NULL,
    @Campo4 nvarchar(200) = NULL,
    @Campo5 nvarchar(200) = NULL,
    @IdNroInternoDetalle int = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, IdPresupuesto, IdOperacion, Despachante, IdCliente, Cliente, eMail, Cuit, VendedorComprador, Mercaderia, Descripcion, OrigenDestino, Aduana, Contacto, Telefono, IdCondicionVenta, Costos, IdDivisasCostos, PaseDolarCostos, Seguro, IdDivisasSeguro, PaseDolarSeguro, Flete, IdDivisaFlete, PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte, FechaArribo, Giro, TipoDeCambio, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, NroDocTransporte, NombreTransporte, NroOrdenCompra, NroReferencia, Estado, EstadoLegajoActivo, ComentarioCancelacion, VuestraReferencia, DatosTransporte, CodigoEstablecimiento, IdServicio, IdSubRegimen, ParentId, ActualizadoDesdeRet, Prioridad, FechaVencimientoForzoso, CarpetaBase, CodigoSubProducto, Campo1, Campo2, Campo3, Campo4, Campo5, IdNroInternoDetalle, Block, UserBlock, ObservacionReintegro, IdEstadoReintegro
    FROM SeguimientoEstado1
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@IdPresupuesto IS NULL OR IdPresupuesto = @IdPresupuesto)
      AND (@IdOperacion IS NULL OR IdOperacion = @IdOperacion)
      AND (@Despachante IS NULL OR Despachante = @Despachante)
      AND (@IdCliente IS NULL OR IdCliente = @IdCliente)
      AND (@Cliente IS NULL OR Cliente = @Cliente)
      AND (@eMail IS NULL OR eMail = @eMail)
      AND (@Cuit IS NULL OR Cuit = @Cuit)
      AND (@VendedorComprador IS NULL OR VendedorComprador = @VendedorComprador)
      AND (@Mercaderia IS NULL OR Mercaderia = @Mercaderia)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@OrigenDestino IS NULL OR OrigenDestino = @OrigenDestino)
      AND (@Aduana IS NULL OR Aduana = @Aduana)
      AND (@Contacto IS NULL OR Contacto = @Contacto)
      AND (@Telefono IS NULL OR Telefono = @Telefono)
      AND (@IdCondicionVenta IS NULL OR IdCondicionVenta = @IdCondicionVenta)
      AND (@Costos IS NULL OR Costos = @Costos)
      AND (@IdDivisasCostos IS NULL OR IdDivisasCostos = @IdDivisasCostos)
      AND (@PaseDolarCostos IS NULL OR PaseDolarCostos = @PaseDolarCostos)
      AND (@Seguro IS NULL OR Seguro = @Seguro)
      AND (@IdDivisasSeguro IS NULL OR IdDivisasSeguro = @IdDivisasSeguro)
      AND (@PaseDolarSeguro IS NULL OR PaseDolarSeguro = @PaseDolarSeguro)
      AND (@Flete IS NULL OR Flete = @Flete)
      AND (@IdDivisaFlete IS NULL OR IdDivisaFlete = @IdDivisaFlete)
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
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@UsuarioIdCreacion IS NULL OR UsuarioIdCreacion = @UsuarioIdCreacion)
      AND (@FechaModificacion IS NULL OR FechaModificacion = @FechaModificacion)
      AND (@UsuarioIdModificacion IS NULL OR UsuarioIdModificacion = @UsuarioIdModificacion)
      AND (@GrupoId IS NULL OR GrupoId = @GrupoId)
      AND (@NroDocTransporte IS NULL OR NroDocTransporte = @NroDocTransporte)
      AND (@NombreTransporte IS NULL OR NombreTransporte = @NombreTransporte)
      AND (@NroOrdenCompra IS NULL OR NroOrdenCompra = @NroOrdenCompra)
      AND (@NroReferencia IS NULL OR NroReferencia = @NroReferencia)
      AND (@Estado IS NULL OR Estado = @Estado)
      AND (@EstadoLegajoActivo IS NULL OR EstadoLegajoActivo = @EstadoLegajoActivo)
      AND (@ComentarioCancelacion IS NULL OR ComentarioCancelacion = @ComentarioCancelacion)
      AND (@VuestraReferencia IS NULL OR VuestraReferencia = @VuestraReferencia)
      AND (@DatosTransporte IS NULL OR DatosTransporte = @DatosTransporte)
      AND (@CodigoEstablecimiento IS NULL OR CodigoEstablecimiento = @CodigoEstablecimiento)
      AND (@IdServicio IS NULL OR IdServicio = @IdServicio)
      AND (@IdSubRegimen IS NULL OR IdSubRegimen = @IdSubRegimen)
      AND (@ParentId IS NULL OR ParentId = @ParentId)
      AND (@ActualizadoDesdeRet IS NULL OR ActualizadoDesdeRet = @ActualizadoDesdeRet)
      AND (@Prioridad IS NULL OR Prioridad = @Prioridad)
      AND (@FechaVencimientoForzoso IS NULL OR FechaVencimientoForzoso = @FechaVencimientoForzoso)
      AND (@CarpetaBase IS NULL OR CarpetaBase = @CarpetaBase)
      AND (@Campo1 IS NULL OR Campo1 = @Campo1)
      AND (@Campo2 IS NULL OR Campo2 = @Campo2)
      AND (@Campo3 IS NULL OR Campo3 = @Campo3)
      AND (@Campo4 IS NULL OR Campo4 = @Campo4)
      AND (@Campo5 IS NULL OR Campo5 = @Campo5)
      AND (@IdNroInternoDetalle IS NULL OR IdNroInternoDetalle = @IdNroInternoDetalle)
      AND (@Block IS NULL OR Block = @Block)
      AND (@UserBlock IS NULL OR UserBlock = @UserBlock)
END
GO

CREATE TABLE SeguimientoEstado2 (
    Id int PRIMARY KEY,
    Carpeta nvarchar(200),
    NroDocTransporte nvarchar(200),
    NombreTransporte nvarchar(200),
    NroOrdenCompra nvarchar(200),
    NroReferencia nvarchar(200),
    Descripcion nvarchar(500)
)
GO

CREATE PROCEDURE proc_SeguimientoEstado2Insert
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NroDocTransporte nvarchar(200) = NULL,
    @NombreTransporte nvarchar(200) = NULL,
    @NroOrdenCompra nvarchar(200) = NULL,
    @NroReferencia nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoEstado2 (Id, Carpeta, NroDocTransporte, NombreTransporte, NroOrdenCompra, NroReferencia, Descripcion)
    VALUES (@Id, @Carpeta, @NroDocTransporte, @NombreTransporte, @NroOrdenCompra, @NroReferencia, @Descripcion)
    RETURN 0
END
GO

CREATE PROCEDURE proc_SeguimientoEstado2Update
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NroDocTransporte nvarchar(200) = NULL,
    @NombreTransporte nvarchar(200) = NULL,
    @NroOrdenCompra nvarchar(200) = NULL,
    @NroReferencia nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    UPDATE SeguimientoEstado2 SET
        Carpeta = @Carpeta,
        NroDocTransporte = @NroDocTransporte,
        NombreTransporte = @NombreTransporte,
        NroOrdenCompra = @NroOrdenCompra,
        NroReferencia = @NroReferencia,
        Descripcion = @Descripcion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado2Delete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoEstado2 WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado2LoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NroDocTransporte, NombreTransporte, NroOrdenCompra, NroReferencia, Descripcion
    FROM SeguimientoEstado2
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado2LoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NroDocTransporte, NombreTransporte, NroOrdenCompra, NroReferencia, Descripcion
    FROM SeguimientoEstado2
END
GO

CREATE PROCEDURE proc_SeguimientoEstado2LoadDynamically
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NroDocTransporte nvarchar(200) = NULL,
    @NombreTransporte nvarchar(200) = NULL,
    @NroOrdenCompra nvarchar(200) = NULL,
    @NroReferencia nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NroDocTransporte, NombreTransporte, NroOrdenCompra, NroReferencia, Descripcion
    FROM SeguimientoEstado2
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@NroDocTransporte IS NULL OR NroDocTransporte = @NroDocTransporte)
      AND (@NombreTransporte IS NULL OR NombreTransporte = @NombreTransporte)
      AND (@NroOrdenCompra IS NULL OR NroOrdenCompra = @NroOrdenCompra)
      AND (@NroReferencia IS NULL OR NroReferencia = @NroReferencia)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
END
GO

CREATE TABLE SeguimientoEstado3 (
    Id int PRIMARY KEY,
    Carpeta nvarchar(200),
    Descripcion nvarchar(500),
    FechaCreacion datetime,
    UsuarioIdCreacion decimal(18,0),
    FechaModificacion datetime,
    UsuarioIdModificacion decimal(18,0),
    GrupoId decimal(18,0)
)
GO

CREATE PROCEDURE proc_SeguimientoEstado3Insert
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoEstado3 (Id, Carpeta, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId)
    VALUES (@Id, @Carpeta, @Descripcion, @FechaCreacion, @UsuarioIdCreacion, @FechaModificacion, @UsuarioIdModificacion, @GrupoId)
    RETURN 0
END
GO

CREATE PROCEDURE proc_SeguimientoEstado3Update
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL
AS
BEGIN
    UPDATE SeguimientoEstado3 SET
        Carpeta = @Carpeta,
        Descripcion = @Descripcion,
        FechaCreacion = @FechaCreacion,
        UsuarioIdCreacion = @UsuarioIdCreacion,
        FechaModificacion = @FechaModificacion,
        UsuarioIdModificacion = @UsuarioIdModificacion,
        GrupoId = @GrupoId
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado3Delete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoEstado3 WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado3LoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId
    FROM SeguimientoEstado3
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado3LoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId
    FROM SeguimientoEstado3
END
GO

CREATE PROCEDURE proc_SeguimientoEstado3LoadDynamically
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId
    FROM SeguimientoEstado3
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@UsuarioIdCreacion IS NULL OR UsuarioIdCreacion = @UsuarioIdCreacion)
      AND (@FechaModificacion IS NULL OR FechaModificacion = @FechaModificacion)
      AND (@UsuarioIdModificacion IS NULL OR UsuarioIdModificacion = @UsuarioIdModificacion)
      AND (@GrupoId IS NULL OR GrupoId = @GrupoId)
END
GO

CREATE TABLE SeguimientoEstado4 (
    Id int PRIMARY KEY,
    Carpeta nvarchar(200),
    NumeroOficializacion nvarchar(200),
    FechaOficializacion datetime,
    EstadoOficializacion int,
    Canal nvarchar(200),
    Descripcion nvarchar(500),
    FechaCreacion datetime,
    UsuarioIdCreacion decimal(18,0),
    FechaModificacion datetime,
    UsuarioIdModificacion decimal(18,0),
    GrupoId decimal(18,0),
    Block int,
    UserBlock decimal(18,0),
    MontoAfectado decimal(18,2),
    FechaPresentacion datetime,
    PlazoOrigen datetime,
    NroPoliza nvarchar(200),
    NroAutorizacion nvarchar(200),
    Prorroga datetime,
    PlazoSuspensiva int,
    EstadoPSAD nvarchar(200),
    FechaDigitalizacion datetime
)
GO

CREATE PROCEDURE proc_SeguimientoEstado4Insert
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @EstadoOficializacion int = NULL,
    @Canal nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,0) = NULL,
    @MontoAfectado decimal(18,2) = NULL,
    @FechaPresentacion datetime = NULL,
    @PlazoOrigen datetime = NULL,
    @NroPoliza nvarchar(200) = NULL,
    @NroAutorizacion nvarchar(200) = NULL,
    @Prorroga datetime = NULL,
    @PlazoSuspensiva int = NULL,
    @EstadoPSAD nvarchar(200) = NULL,
    @FechaDigitalizacion datetime = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoEstado4 (Id, Carpeta, NumeroOficializacion, FechaOficializacion, EstadoOficializacion, Canal, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock, MontoAfectado, FechaPresentacion, PlazoOrigen, NroPoliza, NroAutorizacion, Prorroga, PlazoSuspensiva, EstadoPSAD, FechaDigitalizacion)
    VALUES (@Id, @Carpeta, @NumeroOficializacion, @FechaOficializacion, @EstadoOficializacion, @Canal, @Descripcion, @FechaCreacion, @UsuarioIdCreacion, @FechaModificacion, @UsuarioIdModificacion, @GrupoId, @Block, @UserBlock, @MontoAfectado, @FechaPresentacion, @PlazoOrigen, @NroPoliza, @NroAutorizacion, @Prorroga, @PlazoSuspensiva, @EstadoPSAD, @FechaDigitalizacion)
    RETURN 0
END
GO

CREATE PROCEDURE proc_SeguimientoEstado4Update
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @EstadoOficializacion int = NULL,
    @Canal nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,0) = NULL,
    @MontoAfectado decimal(18,2) = NULL,
    @FechaPresentacion datetime = NULL,
    @PlazoOrigen datetime = NULL,
    @NroPoliza nvarchar(200) = NULL,
    @NroAutorizacion nvarchar(200) = NULL,
    @Prorroga datetime = NULL,
    @PlazoSuspensiva int = NULL,
    @EstadoPSAD nvarchar(200) = NULL,
    @FechaDigitalizacion datetime = NULL
AS
BEGIN
    UPDATE SeguimientoEstado4 SET
        Carpeta = @Carpeta,
        NumeroOficializacion = @NumeroOficializacion,
        FechaOficializacion = @FechaOficializacion,
        EstadoOficializacion = @EstadoOficializacion,
        Canal = @Canal,
        Descripcion = @Descripcion,
        FechaCreacion = @FechaCreacion,
        UsuarioIdCreacion = @UsuarioIdCreacion,
        FechaModificacion = @FechaModificacion,
        UsuarioIdModificacion = @UsuarioIdModificacion,
        GrupoId = @GrupoId,
        Block = @Block,
        UserBlock = @UserBlock,
        MontoAfectado = @MontoAfectado,
        FechaPresentacion = @FechaPresentacion,
        PlazoOrigen = @PlazoOrigen,
        NroPoliza = @NroPoliza,
        NroAutorizacion = @NroAutorizacion,
        Prorroga = @Prorroga,
        PlazoSuspensiva = @PlazoSuspensiva,
        EstadoPSAD = @EstadoPSAD,
        FechaDigitalizacion = @FechaDigitalizacion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado4Delete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoEstado4 WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado4LoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NumeroOficializacion, FechaOficializacion, EstadoOficializacion, Canal, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock, MontoAfectado, FechaPresentacion, PlazoOrigen, NroPoliza, NroAutorizacion, Prorroga, PlazoSuspensiva, EstadoPSAD, FechaDigitalizacion
    FROM SeguimientoEstado4
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado4LoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NumeroOficializacion, FechaOficializacion, EstadoOficializacion, Canal, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock, MontoAfectado, FechaPresentacion, PlazoOrigen, NroPoliza, NroAutorizacion, Prorroga, PlazoSuspensiva, EstadoPSAD, FechaDigitalizacion
    FROM SeguimientoEstado4
END
GO

CREATE TABLE SeguimientoEstado5 (
    Id int PRIMARY KEY,
    Carpeta nvarchar(200),
    Deposito nvarchar(200),
    FechaLiberacion datetime,
    Transportista nvarchar(200),
    MedioTransporte nvarchar(200),
    Custoria nvarchar(200),
    Descripcion nvarchar(500),
    FechaCreacion datetime,
    UsuarioIdCreacion decimal(18,0),
    FechaModificacion datetime,
    UsuarioIdModificacion decimal(18,0),
    GrupoId decimal(18,0),
    IdMedioTransporte int,
    IdOperativos int
)
GO

CREATE PROCEDURE proc_SeguimientoEstado5Insert
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @Deposito nvarchar(200) = NULL,
    @FechaLiberacion datetime = NULL,
    @Transportista nvarchar(200) = NULL,
    @MedioTransporte nvarchar(200) = NULL,
    @Custoria nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @IdMedioTransporte int = NULL,
    @IdOperativos int = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoEstado5 (Id, Carpeta, Deposito, FechaLiberacion, Transportista, MedioTransporte, Custoria, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, IdMedioTransporte, IdOperativos)
    VALUES (@Id, @Carpeta, @Deposito, @FechaLiberacion, @Transportista, @MedioTransporte, @Custoria, @Descripcion, @FechaCreacion, @UsuarioIdCreacion, @FechaModificacion, @UsuarioIdModificacion, @GrupoId, @IdMedioTransporte, @IdOperativos)
    RETURN 0
END
GO

CREATE PROCEDURE proc_SeguimientoEstado5Update
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @Deposito nvarchar(200) = NULL,
    @FechaLiberacion datetime = NULL,
    @Transportista nvarchar(200) = NULL,
    @MedioTransporte nvarchar(200) = NULL,
    @Custoria nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @IdMedioTransporte int = NULL,
    @IdOperativos int = NULL
AS
BEGIN
    UPDATE SeguimientoEstado5 SET
        Carpeta = @Carpeta,
        Deposito = @Deposito,
        FechaLiberacion = @FechaLiberacion,
        Transportista = @Transportista,
        MedioTransporte = @MedioTransporte,
        Custoria = @Custoria,
        Descripcion = @Descripcion,
        FechaCreacion = @FechaCreacion,
        UsuarioIdCreacion = @UsuarioIdCreacion,
        FechaModificacion = @FechaModificacion,
        UsuarioIdModificacion = @UsuarioIdModificacion,
        GrupoId = @GrupoId,
        IdMedioTransporte = @IdMedioTransporte,
        IdOperativos = @IdOperativos
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado5Delete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoEstado5 WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado5LoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Deposito, FechaLiberacion, Transportista, MedioTransporte, Custoria, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, IdMedioTransporte, IdOperativos
    FROM SeguimientoEstado5
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado5LoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Deposito, FechaLiberacion, Transportista, MedioTransporte, Custoria, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, IdMedioTransporte, IdOperativos
    FROM SeguimientoEstado5
END
GO

CREATE PROCEDURE proc_SeguimientoEstado5LoadDynamically
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @Deposito nvarchar(200) = NULL,
    @FechaLiberacion datetime = NULL,
    @Transportista nvarchar(200) = NULL,
    @MedioTransporte nvarchar(200) = NULL,
    @Custoria nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @IdMedioTransporte int = NULL,
    @IdOperativos int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Deposito, FechaLiberacion, Transportista, MedioTransporte, Custoria, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, IdMedioTransporte, IdOperativos
    FROM SeguimientoEstado5
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@Deposito IS NULL OR Deposito = @Deposito)
      AND (@FechaLiberacion IS NULL OR FechaLiberacion = @FechaLiberacion)
      AND (@Transportista IS NULL OR Transportista = @Transportista)
      AND (@MedioTransporte IS NULL OR MedioTransporte = @MedioTransporte)
      AND (@Custoria IS NULL OR Custoria = @Custoria)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@UsuarioIdCreacion IS NULL OR UsuarioIdCreacion = @UsuarioIdCreacion)
      AND (@FechaModificacion IS NULL OR FechaModificacion = @FechaModificacion)
      AND (@UsuarioIdModificacion IS NULL OR UsuarioIdModificacion = @UsuarioIdModificacion)
      AND (@GrupoId IS NULL OR GrupoId = @GrupoId)
      AND (@IdMedioTransporte IS NULL OR IdMedioTransporte = @IdMedioTransporte)
      AND (@IdOperativos IS NULL OR IdOperativos = @IdOperativos)
END
GO

CREATE TABLE SeguimientoEstado6 (
    Id int PRIMARY KEY,
    Carpeta nvarchar(200),
    NumeroOficializacion nvarchar(200),
    FechaOficializacion datetime,
    FechaCreacion datetime,
    UsuarioIdCreacion decimal(18,0),
    FechaModificacion datetime,
    UsuarioIdModificacion decimal(18,0),
    GrupoId decimal(18,0)
)
GO

CREATE PROCEDURE proc_SeguimientoEstado6Insert
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoEstado6 (Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId)
    VALUES (@Id, @Carpeta, @NumeroOficializacion, @FechaOficializacion, @FechaCreacion, @UsuarioIdCreacion, @FechaModificacion, @UsuarioIdModificacion, @GrupoId)
    RETURN 0
END
GO

CREATE PROCEDURE proc_SeguimientoEstado6Update
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL
AS
BEGIN
    UPDATE SeguimientoEstado6 SET
        Carpeta = @Carpeta,
        NumeroOficializacion = @NumeroOficializacion,
        FechaOficializacion = @FechaOficializacion,
        FechaCreacion = @FechaCreacion,
        UsuarioIdCreacion = @UsuarioIdCreacion,
        FechaModificacion = @FechaModificacion,
        UsuarioIdModificacion = @UsuarioIdModificacion,
        GrupoId = @GrupoId
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado6Delete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoEstado6 WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado6LoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId
    FROM SeguimientoEstado6
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado6LoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId
    FROM SeguimientoEstado6
END
GO

CREATE PROCEDURE proc_SeguimientoEstado6LoadDynamically
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId
    FROM SeguimientoEstado6
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@NumeroOficializacion IS NULL OR NumeroOficializacion = @NumeroOficializacion)
      AND (@FechaOficializacion IS NULL OR FechaOficializacion = @FechaOficializacion)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@UsuarioIdCreacion IS NULL OR UsuarioIdCreacion = @UsuarioIdCreacion)
      AND (@FechaModificacion IS NULL OR FechaModificacion = @FechaModificacion)
      AND (@UsuarioIdModificacion IS NULL OR UsuarioIdModificacion = @UsuarioIdModificacion)
      AND (@GrupoId IS NULL OR GrupoId = @GrupoId)
END
GO

CREATE TABLE SeguimientoEstado7 (
    Id int PRIMARY KEY,
    Carpeta nvarchar(200),
    NumeroOficializacion nvarchar(200),
    FechaOficializacion datetime,
    FechaCreacion datetime,
    UsuarioIdCreacion decimal(18,0),
    FechaModificacion datetime,
    UsuarioIdModificacion decimal(18,0),
    GrupoId decimal(18,0)
)
GO

CREATE PROCEDURE proc_SeguimientoEstado7Insert
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoEstado7 (Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId)
    VALUES (@Id, @Carpeta, @NumeroOficializacion, @FechaOficializacion, @FechaCreacion, @UsuarioIdCreacion, @FechaModificacion, @UsuarioIdModificacion, @GrupoId)
    RETURN 0
END
GO

CREATE PROCEDURE proc_SeguimientoEstado7Update
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL
AS
BEGIN
    UPDATE SeguimientoEstado7 SET
        Carpeta = @Carpeta,
        NumeroOficializacion = @NumeroOficializacion,
        FechaOficializacion = @FechaOficializacion,
        FechaCreacion = @FechaCreacion,
        UsuarioIdCreacion = @UsuarioIdCreacion,
        FechaModificacion = @FechaModificacion,
        UsuarioIdModificacion = @UsuarioIdModificacion,
        GrupoId = @GrupoId
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado7Delete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoEstado7 WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado7LoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId
    FROM SeguimientoEstado7
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado7LoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId
    FROM SeguimientoEstado7
END
GO

CREATE PROCEDURE proc_SeguimientoEstado7LoadDynamically
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NumeroOficializacion, FechaOficializacion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId
    FROM SeguimientoEstado7
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@NumeroOficializacion IS NULL OR NumeroOficializacion = @NumeroOficializacion)
      AND (@FechaOficializacion IS NULL OR FechaOficializacion = @FechaOficializacion)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@UsuarioIdCreacion IS NULL OR UsuarioIdCreacion = @UsuarioIdCreacion)
      AND (@FechaModificacion IS NULL OR FechaModificacion = @FechaModificacion)
      AND (@UsuarioIdModificacion IS NULL OR UsuarioIdModificacion = @UsuarioIdModificacion)
      AND (@GrupoId IS NULL OR GrupoId = @GrupoId)
END
GO

CREATE TABLE SeguimientoEstado10 (
    FechaPresentado datetime,
    FechaAutorizado datetime,
    FechaCancelado datetime,
    Id int PRIMARY KEY,
    Carpeta nvarchar(200),
    Descripcion nvarchar(500),
    FechaCreacion datetime,
    UsuarioIdCreacion decimal(18,0),
    FechaModificacion datetime,
    UsuarioIdModificacion decimal(18,0),
    GrupoId decimal(18,0),
    Block int,
    UserBlock decimal(18,0)
)
GO

CREATE PROCEDURE proc_SeguimientoEstado10Insert
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,0) = NULL,
    @FechaPresentado datetime = NULL,
    @FechaAutorizado datetime = NULL,
    @FechaCancelado datetime = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoEstado10 (Id, Carpeta, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock, FechaPresentado, FechaAutorizado, FechaCancelado)
    VALUES (@Id, @Carpeta, @Descripcion, @FechaCreacion, @UsuarioIdCreacion, @FechaModificacion, @UsuarioIdModificacion, @GrupoId, @Block, @UserBlock, @FechaPresentado, @FechaAutorizado, @FechaCancelado)
    RETURN 0
END
GO

CREATE PROCEDURE proc_SeguimientoEstado10Update
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,0) = NULL,
    @FechaPresentado datetime = NULL,
    @FechaAutorizado datetime = NULL,
    @FechaCancelado datetime = NULL
AS
BEGIN
    UPDATE SeguimientoEstado10 SET
        Carpeta = @Carpeta,
        Descripcion = @Descripcion,
        FechaCreacion = @FechaCreacion,
        UsuarioIdCreacion = @UsuarioIdCreacion,
        FechaModificacion = @FechaModificacion,
        UsuarioIdModificacion = @UsuarioIdModificacion,
        GrupoId = @GrupoId,
        Block = @Block,
        UserBlock = @UserBlock,
        FechaPresentado = @FechaPresentado,
        FechaAutorizado = @FechaAutorizado,
        FechaCancelado = @FechaCancelado
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado10Delete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoEstado10 WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado10LoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT FechaPresentado, FechaAutorizado, FechaCancelado, Id, Carpeta, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoEstado10
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado10LoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT FechaPresentado, FechaAutorizado, FechaCancelado, Id, Carpeta, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoEstado10
END
GO

CREATE TABLE SeguimientoEstado11 (
    Id int PRIMARY KEY,
    Carpeta nvarchar(200),
    Descripcion nvarchar(500),
    FechaCreacion datetime,
    UsuarioIdCreacion decimal(18,0),
    FechaModificacion datetime,
    UsuarioIdModificacion decimal(18,0),
    GrupoId decimal(18,0),
    Block int,
    UserBlock decimal(18,0)
)
GO

CREATE PROCEDURE proc_SeguimientoEstado11Insert
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoEstado11 (Id, Carpeta, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock)
    VALUES (@Id, @Carpeta, @Descripcion, @FechaCreacion, @UsuarioIdCreacion, @FechaModificacion, @UsuarioIdModificacion, @GrupoId, @Block, @UserBlock)
    RETURN 0
END
GO

CREATE PROCEDURE proc_SeguimientoEstado11Update
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,0) = NULL
AS
BEGIN
    UPDATE SeguimientoEstado11 SET
        Carpeta = @Carpeta,
        Descripcion = @Descripcion,
        FechaCreacion = @FechaCreacion,
        UsuarioIdCreacion = @UsuarioIdCreacion,
        FechaModificacion = @FechaModificacion,
        UsuarioIdModificacion = @UsuarioIdModificacion,
        GrupoId = @GrupoId,
        Block = @Block,
        UserBlock = @UserBlock
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado11Delete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoEstado11 WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado11LoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoEstado11
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado11LoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoEstado11
END
GO

CREATE PROCEDURE proc_SeguimientoEstado11LoadDynamically
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoEstado11
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@UsuarioIdCreacion IS NULL OR UsuarioIdCreacion = @UsuarioIdCreacion)
      AND (@FechaModificacion IS NULL OR FechaModificacion = @FechaModificacion)
      AND (@UsuarioIdModificacion IS NULL OR UsuarioIdModificacion = @UsuarioIdModificacion)
      AND (@GrupoId IS NULL OR GrupoId = @GrupoId)
      AND (@Block IS NULL OR Block = @Block)
      AND (@UserBlock IS NULL OR UserBlock = @UserBlock)
END
GO

CREATE TABLE SeguimientoEstado12 (
    Id int PRIMARY KEY,
    Carpeta nvarchar(200),
    Descripcion nvarchar(500),
    FechaCreacion datetime,
    UsuarioIdCreacion decimal(18,0),
    FechaModificacion datetime,
    UsuarioIdModificacion decimal(18,0),
    GrupoId decimal(18,0),
    Block int,
    UserBlock decimal(18,0)
)
GO

CREATE PROCEDURE proc_SeguimientoEstado12Insert
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoEstado12 (Id, Carpeta, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock)
    VALUES (@Id, @Carpeta, @Descripcion, @FechaCreacion, @UsuarioIdCreacion, @FechaModificacion, @UsuarioIdModificacion, @GrupoId, @Block, @UserBlock)
    RETURN 0
END
GO

CREATE PROCEDURE proc_SeguimientoEstado12Update
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,0) = NULL
AS
BEGIN
    UPDATE SeguimientoEstado12 SET
        Carpeta = @Carpeta,
        Descripcion = @Descripcion,
        FechaCreacion = @FechaCreacion,
        UsuarioIdCreacion = @UsuarioIdCreacion,
        FechaModificacion = @FechaModificacion,
        UsuarioIdModificacion = @UsuarioIdModificacion,
        GrupoId = @GrupoId,
        Block = @Block,
        UserBlock = @UserBlock
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado12Delete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoEstado12 WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado12LoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoEstado12
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoEstado12LoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoEstado12
END
GO

CREATE PROCEDURE proc_SeguimientoEstado12LoadDynamically
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock
    FROM SeguimientoEstado12
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@UsuarioIdCreacion IS NULL OR UsuarioIdCreacion = @UsuarioIdCreacion)
      AND (@FechaModificacion IS NULL OR FechaModificacion = @FechaModificacion)
      AND (@UsuarioIdModificacion IS NULL OR UsuarioIdModificacion = @UsuarioIdModificacion)
      AND (@GrupoId IS NULL OR GrupoId = @GrupoId)
      AND (@Block IS NULL OR Block = @Block)
      AND (@UserBlock IS NULL OR UserBlock = @UserBlock)
END
GO

CREATE TABLE SeguimientoEstado1History (
    Id int IDENTITY(1,1) PRIMARY KEY,
    IdSeguimientoEstado1 int,
    Carpeta nvarchar(200),
    IdPresupuesto int,
    IdOperacion int,
    Despachante nvarchar(200),
    IdCliente int,
    Cliente nvarchar(200),
    eMail nvarchar(200),
    Cuit nvarchar(200),
    VendedorComprador nvarchar(200),
    Mercaderia nvarchar(500),
    Descripcion nvarchar(500),
    OrigenDestino nvarchar(200),
    Aduana nvarchar(200),
    Contacto nvarchar(200),
    Telefono nvarchar(200),
    IdCondicionVenta int,
    Costos decimal(18,2),
    IdDivisasCostos nvarchar(200),
    PaseDolarCostos decimal(18,2),
    Seguro decimal(18,2),
    IdDivisasSeguro nvarchar(200),
    PaseDolarSeguro decimal(18,2),
    Flete decimal(18,2),
    IdDivisaFlete nvarchar(200),
    PaseDolarFlete decimal(18,2),
    BaseImponible decimal(18,2),
    BaseIva decimal(18,2),
    AjusteIncluir decimal(18,2),
    AjusteDeducir decimal(18,2),
    Via nvarchar(200),
    MedioTransporte nvarchar(200),
    FechaArribo datetime,
    Giro nvarchar(200),
    TipoDeCambio decimal(18,2),
    FechaCreacion datetime,
    UsuarioIdCreacion decimal(18,0),
    FechaModificacion datetime,
    UsuarioIdModificacion decimal(18,0),
    GrupoId decimal(18,0),
    NroDocTransporte nvarchar(200),
    NombreTransporte nvarchar(200),
    NroOrdenCompra nvarchar(200),
    NroReferencia nvarchar(200),
    Block int,
    UserBlock decimal(18,0),
    Estado int,
    EstadoLegajoActivo int,
    ComentarioCancelacion nvarchar(1000),
    VuestraReferencia nvarchar(200),
    ABM nvarchar(200),
    DatosTransporte nvarchar(1000),
    CodigoSubProducto nvarchar(200),
    IdServicio int,
    IdSubRegimen nvarchar(200),
    Prioridad nvarchar(200),
    FechaVencimientoForzoso datetime
)
GO

CREATE PROCEDURE proc_SeguimientoEstado1HistoryInsert
    @IdSeguimientoEstado1 int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @IdPresupuesto int = NULL,
    @IdOperacion int = NULL,
    @Despachante nvarchar(200) = NULL,
    @IdCliente int = NULL,
    @Cliente nvarchar(200) = NULL,
    @eMail nvarchar(200) = NULL,
    @Cuit nvarchar(200) = NULL,
    @VendedorComprador nvarchar(200) = NULL,
    @Mercaderia nvarchar(500) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @OrigenDestino nvarchar(200) = NULL,
    @Aduana nvarchar(200) = NULL,
    @Contacto nvarchar(200) = NULL,
    @Telefono nvarchar(200) = NULL,
    @IdCondicionVenta int = NULL,
    @Costos decimal(18,2) = NULL,
    @IdDivisasCostos nvarchar(200) = NULL,
    @PaseDolarCostos decimal(18,2) = NULL,
    @Seguro decimal(18,2) = NULL,
    @IdDivisasSeguro nvarchar(200) = NULL,
    @PaseDolarSeguro decimal(18,2) = NULL,
    @Flete decimal(18,2) = NULL,
    @IdDivisaFlete nvarchar(200) = NULL,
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
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @NroDocTransporte nvarchar(200) = NULL,
    @NombreTransporte nvarchar(200) = NULL,
    @NroOrdenCompra nvarchar(200) = NULL,
    @NroReferencia nvarchar(200) = NULL,
    @Block int = NULL,
    @UserBlock decimal(18,0) = NULL,
    @Estado int = NULL,
    @EstadoLegajoActivo int = NULL,
    @ComentarioCancelacion nvarchar(1000) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @ABM nvarchar(200) = NULL,
    @DatosTransporte nvarchar(1000) = NULL,
    @IdServicio int = NULL,
    @IdSubRegimen nvarchar(200) = NULL,
    @Prioridad nvarchar(200) = NULL,
    @CodigoSubProducto nvarchar(200) = NULL,
    @FechaVencimientoForzoso datetime = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoEstado1History (IdSeguimientoEstado1, Carpeta, IdPresupuesto, IdOperacion, Despachante, IdCliente, Cliente, eMail, Cuit, VendedorComprador, Mercaderia, Descripcion, OrigenDestino, Aduana, Contacto, Telefono, IdCondicionVenta, Costos, IdDivisasCostos, PaseDolarCostos, Seguro, IdDivisasSeguro, PaseDolarSeguro, Flete, IdDivisaFlete, PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte, FechaArribo, Giro, TipoDeCambio, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, NroDocTransporte, NombreTransporte, NroOrdenCompra, NroReferencia, Block, UserBlock, Estado, EstadoLegajoActivo, ComentarioCancelacion, VuestraReferencia, ABM, DatosTransporte, IdServicio, IdSubRegimen, Prioridad, CodigoSubProducto, FechaVencimientoForzoso)
    VALUES (@IdSeguimientoEstado1, @Carpeta, @IdPresupuesto, @IdOperacion, @Despachante, @IdCliente, @Cliente, @eMail, @Cuit, @VendedorComprador, @Mercaderia, @Descripcion, @OrigenDestino, @Aduana, @Contacto, @Telefono, @IdCondicionVenta, @Costos, @IdDivisasCostos, @PaseDolarCostos, @Seguro, @IdDivisasSeguro, @PaseDolarSeguro, @Flete, @IdDivisaFlete, @PaseDolarFlete, @BaseImponible, @BaseIva, @AjusteIncluir, @AjusteDeducir, @Via, @MedioTransporte, @FechaArribo, @Giro, @TipoDeCambio, @FechaCreacion, @UsuarioIdCreacion, @FechaModificacion, @UsuarioIdModificacion, @GrupoId, @NroDocTransporte, @NombreTransporte, @NroOrdenCompra, @NroReferencia, @Block, @UserBlock, @Estado, @EstadoLegajoActivo, @ComentarioCancelacion, @VuestraReferencia, @ABM, @DatosTransporte, @IdServicio, @IdSubRegimen, @Prioridad, @CodigoSubProducto, @FechaVencimientoForzoso)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

-- Folders created between two dates for a group, optionally by operation, client and whether the
-- declaration is officialised (SeguimientoEstado4.NumeroOficializacion filled in).
CREATE PROCEDURE BO_SeguimientoEstado1FilterBy
    @FechaCreacionInicio datetime = NULL,
    @FechaCreacionFin datetime = NULL,
    @GrupoId decimal(18,0) = NULL,
    @IdOperacion int = NULL,
    @IdCliente int = NULL,
    @Oficializado int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT s.Id, s.Carpeta, s.IdPresupuesto, s.IdOperacion, s.Despachante, s.IdCliente, s.Cliente, s.eMail, s.Cuit, s.VendedorComprador, s.Mercaderia, s.Descripcion, s.OrigenDestino, s.Aduana, s.Contacto, s.Telefono, s.IdCondicionVenta, s.Costos, s.IdDivisasCostos, s.PaseDolarCostos, s.Seguro, s.IdDivisasSeguro, s.PaseDolarSeguro, s.Flete, s.IdDivisaFlete, s.PaseDolarFlete, s.BaseImponible, s.BaseIva, s.AjusteIncluir, s.AjusteDeducir, s.Via, s.MedioTransporte, s.FechaArribo, s.Giro, s.TipoDeCambio, s.FechaCreacion, s.UsuarioIdCreacion, s.FechaModificacion, s.UsuarioIdModificacion, s.GrupoId, s.NroDocTransporte, s.NombreTransporte, s.NroOrdenCompra, s.NroReferencia, s.Estado, s.EstadoLegajoActivo, s.ComentarioCancelacion, s.VuestraReferencia, s.DatosTransporte, s.CodigoEstablecimiento, s.IdServicio, s.IdSubRegimen, s.ParentId, s.ActualizadoDesdeRet, s.Prioridad, s.FechaVencimientoForzoso, s.CarpetaBase, s.CodigoSubProducto, s.Campo1, s.Campo2, s.Campo3, s.Campo4, s.Campo5, s.IdNroInternoDetalle, s.Block, s.UserBlock, s.ObservacionReintegro, s.IdEstadoReintegro
    FROM SeguimientoEstado1 s
    LEFT JOIN SeguimientoEstado4 e4 ON e4.Id = s.Id
    WHERE (@FechaCreacionInicio IS NULL OR s.FechaCreacion >= @FechaCreacionInicio)
      AND (@FechaCreacionFin IS NULL OR s.FechaCreacion <= @FechaCreacionFin)
      AND (@GrupoId IS NULL OR s.GrupoId = @GrupoId)
      AND (@IdOperacion IS NULL OR s.IdOperacion = @IdOperacion)
      AND (@IdCliente IS NULL OR s.IdCliente = @IdCliente)
      AND (@Oficializado IS NULL
           OR (@Oficializado = 1 AND e4.NumeroOficializacion IS NOT NULL AND e4.NumeroOficializacion <> '')
           OR (@Oficializado = 0 AND (e4.NumeroOficializacion IS NULL OR e4.NumeroOficializacion = '')))
    ORDER BY s.Id
END
GO

CREATE PROCEDURE BO_SeguimientoEstado1FilterByCreacion
    @FechaCreacionInicio datetime = NULL,
    @FechaCreacionFin datetime = NULL,
    @GrupoId decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, IdPresupuesto, IdOperacion, Despachante, IdCliente, Cliente, eMail, Cuit, VendedorComprador, Mercaderia, Descripcion, OrigenDestino, Aduana, Contacto, Telefono, IdCondicionVenta, Costos, IdDivisasCostos, PaseDolarCostos, Seguro, IdDivisasSeguro, PaseDolarSeguro, Flete, IdDivisaFlete, PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte, FechaArribo, Giro, TipoDeCambio, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, NroDocTransporte, NombreTransporte, NroOrdenCompra, NroReferencia, Estado, EstadoLegajoActivo, ComentarioCancelacion, VuestraReferencia, DatosTransporte, CodigoEstablecimiento, IdServicio, IdSubRegimen, ParentId, ActualizadoDesdeRet, Prioridad, FechaVencimientoForzoso, CarpetaBase, CodigoSubProducto, Campo1, Campo2, Campo3, Campo4, Campo5, IdNroInternoDetalle, Block, UserBlock, ObservacionReintegro, IdEstadoReintegro
    FROM SeguimientoEstado1
    WHERE (@FechaCreacionInicio IS NULL OR FechaCreacion >= @FechaCreacionInicio)
      AND (@FechaCreacionFin IS NULL OR FechaCreacion <= @FechaCreacionFin)
      AND (@GrupoId IS NULL OR GrupoId = @GrupoId)
    ORDER BY Id
END
GO

-- Free search: text parameters match a part of the column; the Tareas* ones match a task of the folder.
CREATE PROCEDURE BO_SeguimientoEstado1Search
    @Carpeta nvarchar(200) = NULL,
    @Despachante nvarchar(200) = NULL,
    @Mercaderia nvarchar(500) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @NroReferencia nvarchar(200) = NULL,
    @TareasNombre nvarchar(200) = NULL,
    @TareasDescripcion nvarchar(500) = NULL,
    @TareasReferencia nvarchar(200) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @CodigoEstablecimiento int = NULL,
    @IdServicio int = NULL,
    @FechaCreacionInicio datetime = NULL,
    @FechaCreacionFin datetime = NULL,
    @estado int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT s.Id, s.Carpeta, s.IdPresupuesto, s.IdOperacion, s.Despachante, s.IdCliente, s.Cliente, s.eMail, s.Cuit, s.VendedorComprador, s.Mercaderia, s.Descripcion, s.OrigenDestino, s.Aduana, s.Contacto, s.Telefono, s.IdCondicionVenta, s.Costos, s.IdDivisasCostos, s.PaseDolarCostos, s.Seguro, s.IdDivisasSeguro, s.PaseDolarSeguro, s.Flete, s.IdDivisaFlete, s.PaseDolarFlete, s.BaseImponible, s.BaseIva, s.AjusteIncluir, s.AjusteDeducir, s.Via, s.MedioTransporte, s.FechaArribo, s.Giro, s.TipoDeCambio, s.FechaCreacion, s.UsuarioIdCreacion, s.FechaModificacion, s.UsuarioIdModificacion, s.GrupoId, s.NroDocTransporte, s.NombreTransporte, s.NroOrdenCompra, s.NroReferencia, s.Estado, s.EstadoLegajoActivo, s.ComentarioCancelacion, s.VuestraReferencia, s.DatosTransporte, s.CodigoEstablecimiento, s.IdServicio, s.IdSubRegimen, s.ParentId, s.ActualizadoDesdeRet, s.Prioridad, s.FechaVencimientoForzoso, s.CarpetaBase, s.CodigoSubProducto, s.Campo1, s.Campo2, s.Campo3, s.Campo4, s.Campo5, s.IdNroInternoDetalle, s.Block, s.UserBlock, s.ObservacionReintegro, s.IdEstadoReintegro
    FROM SeguimientoEstado1 s
    WHERE (@Carpeta IS NULL OR s.Carpeta LIKE '%' + @Carpeta + '%')
      AND (@Despachante IS NULL OR s.Despachante LIKE '%' + @Despachante + '%')
      AND (@Mercaderia IS NULL OR s.Mercaderia LIKE '%' + @Mercaderia + '%')
      AND (@Descripcion IS NULL OR s.Descripcion LIKE '%' + @Descripcion + '%')
      AND (@NroReferencia IS NULL OR s.NroReferencia LIKE '%' + @NroReferencia + '%' OR s.VuestraReferencia LIKE '%' + @NroReferencia + '%')
      AND (@TareasNombre IS NULL OR EXISTS (SELECT 1 FROM SeguimientoTareas t WHERE t.IdSeguimiento = s.Id AND t.Nombre LIKE '%' + @TareasNombre + '%'))
      AND (@TareasDescripcion IS NULL OR EXISTS (SELECT 1 FROM SeguimientoTareas t WHERE t.IdSeguimiento = s.Id AND t.Descripcion LIKE '%' + @TareasDescripcion + '%'))
      AND (@TareasReferencia IS NULL OR EXISTS (SELECT 1 FROM SeguimientoTareas t WHERE t.IdSeguimiento = s.Id AND t.Referencia LIKE '%' + @TareasReferencia + '%'))
      AND (@GrupoId IS NULL OR s.GrupoId = @GrupoId)
      AND (@CodigoEstablecimiento IS NULL OR s.CodigoEstablecimiento = @CodigoEstablecimiento)
      AND (@IdServicio IS NULL OR s.IdServicio = @IdServicio)
      AND (@FechaCreacionInicio IS NULL OR s.FechaCreacion >= @FechaCreacionInicio)
      AND (@FechaCreacionFin IS NULL OR s.FechaCreacion <= @FechaCreacionFin)
      AND (@estado IS NULL OR s.Estado = @estado)
    ORDER BY s.Id
END
GO

-- Caratula report of one folder: the folder header with its officialisation data.
CREATE PROCEDURE sp_SeguimientoEstado1Reporte
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT s.Id, s.Carpeta, s.IdPresupuesto, s.IdOperacion, s.Despachante, s.IdCliente, s.Cliente, s.eMail, s.Cuit, s.VendedorComprador, s.Mercaderia, s.Descripcion, s.OrigenDestino, s.Aduana, s.Contacto, s.Telefono, s.IdCondicionVenta, s.Costos, s.IdDivisasCostos, s.PaseDolarCostos, s.Seguro, s.IdDivisasSeguro, s.PaseDolarSeguro, s.Flete, s.IdDivisaFlete, s.PaseDolarFlete, s.BaseImponible, s.BaseIva, s.AjusteIncluir, s.AjusteDeducir, s.Via, s.MedioTransporte, s.FechaArribo, s.Giro, s.TipoDeCambio, s.FechaCreacion, s.UsuarioIdCreacion, s.FechaModificacion, s.UsuarioIdModificacion, s.GrupoId, s.NroDocTransporte, s.NombreTransporte, s.NroOrdenCompra, s.NroReferencia, s.Estado, s.EstadoLegajoActivo, s.ComentarioCancelacion, s.VuestraReferencia, s.DatosTransporte, s.CodigoEstablecimiento, s.IdServicio, s.IdSubRegimen, s.ParentId, s.ActualizadoDesdeRet, s.Prioridad, s.FechaVencimientoForzoso, s.CarpetaBase, s.CodigoSubProducto, s.Campo1, s.Campo2, s.Campo3, s.Campo4, s.Campo5, s.IdNroInternoDetalle, s.Block, s.UserBlock, s.ObservacionReintegro, s.IdEstadoReintegro, e4.NumeroOficializacion, e4.FechaOficializacion, e4.Canal
    FROM SeguimientoEstado1 s
    LEFT JOIN SeguimientoEstado4 e4 ON e4.Id = s.Id
    WHERE s.Id = @Id
END
GO

-- Suspensive (PSAD) declarations still pending: officialised, with a PSAD state other than closed.
CREATE PROCEDURE proc_SeguimientoEstado4LoadPsadUpdate
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, NumeroOficializacion, FechaOficializacion, EstadoOficializacion, Canal, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock, MontoAfectado, FechaPresentacion, PlazoOrigen, NroPoliza, NroAutorizacion, Prorroga, PlazoSuspensiva, EstadoPSAD, FechaDigitalizacion
    FROM SeguimientoEstado4
    WHERE NumeroOficializacion IS NOT NULL AND NumeroOficializacion <> ''
      AND (EstadoPSAD IS NULL OR EstadoPSAD <> 'CANCELADO')
END
GO
