-- Part 004 (root files S-Z): budgets (SeguimientoPresupuesto) and their concepts, settlement lines and references
-- Tables and the procedures these classes call. Generated CRUD shape: XInsert (RETURN 0, @Id OUTPUT
-- where the caller reads it), XUpdate (rows affected), XDelete, XLoadByPrimaryKey, XLoadAll,
-- XLoadDynamically (a NULL parameter means no filter). Every parameter defaults to NULL.

CREATE TABLE SeguimientoPresupuesto (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Carpeta nvarchar(200),
    IdSeguimiento int,
    IdOperacion int,
    Despachante nvarchar(200),
    Cliente nvarchar(200),
    IdCliente int,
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
    Estado int,
    FechaCreacion datetime,
    UsuarioIdCreacion decimal(18,0),
    FechaModificado datetime,
    UsuarioIdModificacion decimal(18,0),
    GrupoId decimal(18,0),
    VuestraReferencia nvarchar(200),
    DatosTransporte nvarchar(1000),
    ValoresGarantizados int,
    CodigoEstablecimiento int,
    IdServicio int,
    IdSubRegimen nvarchar(200),
    TipoDeCambio2 decimal(18,2),
    IdDatosTransferenciaSolicitud int
)
GO

CREATE PROCEDURE proc_SeguimientoPresupuestoInsert
    @Carpeta nvarchar(200) = NULL,
    @IdSeguimiento int = NULL,
    @IdOperacion int = NULL,
    @Despachante nvarchar(200) = NULL,
    @Cliente nvarchar(200) = NULL,
    @IdCliente int = NULL,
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
    @Estado int = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificado datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @DatosTransporte nvarchar(1000) = NULL,
    @ValoresGarantizados int = NULL,
    @CodigoEstablecimiento int = NULL,
    @IdServicio int = NULL,
    @IdSubRegimen nvarchar(200) = NULL,
    @TipoDeCambio2 decimal(18,2) = NULL,
    @IdDatosTransferenciaSolicitud int = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoPresupuesto (Carpeta, IdSeguimiento, IdOperacion, Despachante, Cliente, IdCliente, eMail, Cuit, VendedorComprador, Mercaderia, Descripcion, OrigenDestino, Aduana, Contacto, Telefono, IdCondicionVenta, Costos, IdDivisasCostos, PaseDolarCostos, Seguro, IdDivisasSeguro, PaseDolarSeguro, Flete, IdDivisaFlete, PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte, FechaArribo, Giro, TipoDeCambio, Estado, FechaCreacion, UsuarioIdCreacion, FechaModificado, UsuarioIdModificacion, GrupoId, VuestraReferencia, DatosTransporte, ValoresGarantizados, CodigoEstablecimiento, IdServicio, IdSubRegimen, TipoDeCambio2, IdDatosTransferenciaSolicitud)
    VALUES (@Carpeta, @IdSeguimiento, @IdOperacion, @Despachante, @Cliente, @IdCliente, @eMail, @Cuit, @VendedorComprador, @Mercaderia, @Descripcion, @OrigenDestino, @Aduana, @Contacto, @Telefono, @IdCondicionVenta, @Costos, @IdDivisasCostos, @PaseDolarCostos, @Seguro, @IdDivisasSeguro, @PaseDolarSeguro, @Flete, @IdDivisaFlete, @PaseDolarFlete, @BaseImponible, @BaseIva, @AjusteIncluir, @AjusteDeducir, @Via, @MedioTransporte, @FechaArribo, @Giro, @TipoDeCambio, @Estado, @FechaCreacion, @UsuarioIdCreacion, @FechaModificado, @UsuarioIdModificacion, @GrupoId, @VuestraReferencia, @DatosTransporte, @ValoresGarantizados, @CodigoEstablecimiento, @IdServicio, @IdSubRegimen, @TipoDeCambio2, @IdDatosTransferenciaSolicitud)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_SeguimientoPresupuestoUpdate
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @IdSeguimiento int = NULL,
    @IdOperacion int = NULL,
    @Despachante nvarchar(200) = NULL,
    @Cliente nvarchar(200) = NULL,
    @IdCliente int = NULL,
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
    @Estado int = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificado datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @DatosTransporte nvarchar(1000) = NULL,
    @ValoresGarantizados int = NULL,
    @CodigoEstablecimiento int = NULL,
    @IdServicio int = NULL,
    @IdSubRegimen nvarchar(200) = NULL,
    @TipoDeCambio2 decimal(18,2) = NULL
AS
BEGIN
    UPDATE SeguimientoPresupuesto SET
        Carpeta = @Carpeta,
        IdSeguimiento = @IdSeguimiento,
        IdOperacion = @IdOperacion,
        Despachante = @Despachante,
        Cliente = @Cliente,
        IdCliente = @IdCliente,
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
        Estado = @Estado,
        FechaCreacion = @FechaCreacion,
        UsuarioIdCreacion = @UsuarioIdCreacion,
        FechaModificado = @FechaModificado,
        UsuarioIdModificacion = @UsuarioIdModificacion,
        GrupoId = @GrupoId,
        VuestraReferencia = @VuestraReferencia,
        DatosTransporte = @DatosTransporte,
        ValoresGarantizados = @ValoresGarantizados,
        CodigoEstablecimiento = @CodigoEstablecimiento,
        IdServicio = @IdServicio,
        IdSubRegimen = @IdSubRegimen,
        TipoDeCambio2 = @TipoDeCambio2
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoPresupuestoDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoPresupuesto WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoPresupuestoLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, IdSeguimiento, IdOperacion, Despachante, Cliente, IdCliente, eMail, Cuit, VendedorComprador, Mercaderia, Descripcion, OrigenDestino, Aduana, Contacto, Telefono, IdCondicionVenta, Costos, IdDivisasCostos, PaseDolarCostos, Seguro, IdDivisasSeguro, PaseDolarSeguro, Flete, IdDivisaFlete, PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte, FechaArribo, Giro, TipoDeCambio, Estado, FechaCreacion, UsuarioIdCreacion, FechaModificado, UsuarioIdModificacion, GrupoId, VuestraReferencia, DatosTransporte, ValoresGarantizados, CodigoEstablecimiento, IdServicio, IdSubRegimen, TipoDeCambio2, IdDatosTransferenciaSolicitud
    FROM SeguimientoPresupuesto
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoPresupuestoLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, IdSeguimiento, IdOperacion, Despachante, Cliente, IdCliente, eMail, Cuit, VendedorComprador, Mercaderia, Descripcion, OrigenDestino, Aduana, Contacto, Telefono, IdCondicionVenta, Costos, IdDivisasCostos, PaseDolarCostos, Seguro, IdDivisasSeguro, PaseDolarSeguro, Flete, IdDivisaFlete, PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte, FechaArribo, Giro, TipoDeCambio, Estado, FechaCreacion, UsuarioIdCreacion, FechaModificado, UsuarioIdModificacion, GrupoId, VuestraReferencia, DatosTransporte, ValoresGarantizados, CodigoEstablecimiento, IdServicio, IdSubRegimen, TipoDeCambio2, IdDatosTransferenciaSolicitud
    FROM SeguimientoPresupuesto
END
GO

CREATE PROCEDURE proc_SeguimientoPresupuestoLoadDynamically
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @IdSeguimiento int = NULL,
    @IdOperacion int = NULL,
    @Despachante nvarchar(200) = NULL,
    @Cliente nvarchar(200) = NULL,
    @IdCliente int = NULL,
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
    @Estado int = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificado datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @DatosTransporte nvarchar(1000) = NULL,
    @ValoresGarantizados int = NULL,
    @CodigoEstablecimiento int = NULL,
    @IdServicio int = NULL,
    @IdSubRegimen nvarchar(200) = NULL,
    @TipoDeCambio2 decimal(18,2) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, IdSeguimiento, IdOperacion, Despachante, Cliente, IdCliente, eMail, Cuit, VendedorComprador, Mercaderia, Descripcion, OrigenDestino, Aduana, Contacto, Telefono, IdCondicionVenta, Costos, IdDivisasCostos, PaseDolarCostos, Seguro, IdDivisasSeguro, PaseDolarSeguro, Flete, IdDivisaFlete, PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte, FechaArribo, Giro, TipoDeCambio, Estado, FechaCreacion, UsuarioIdCreacion, FechaModificado, UsuarioIdModificacion, GrupoId, VuestraReferencia, DatosTransporte, ValoresGarantizados, CodigoEstablecimiento, IdServicio, IdSubRegimen, TipoDeCambio2, IdDatosTransferenciaSolicitud
    FROM SeguimientoPresupuesto
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@IdSeguimiento IS NULL OR IdSeguimiento = @IdSeguimiento)
      AND (@IdOperacion IS NULL OR IdOperacion = @IdOperacion)
      AND (@Despachante IS NULL OR Despachante = @Despachante)
      AND (@Cliente IS NULL OR Cliente = @Cliente)
      AND (@IdCliente IS NULL OR IdCliente = @IdCliente)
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
      AND (@Estado IS NULL OR Estado = @Estado)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@UsuarioIdCreacion IS NULL OR UsuarioIdCreacion = @UsuarioIdCreacion)
      AND (@FechaModificado IS NULL OR FechaModificado = @FechaModificado)
      AND (@UsuarioIdModificacion IS NULL OR UsuarioIdModificacion = @UsuarioIdModificacion)
      AND (@GrupoId IS NULL OR GrupoId = @GrupoId)
      AND (@VuestraReferencia IS NULL OR VuestraReferencia = @VuestraReferencia)
      AND (@DatosTransporte IS NULL OR DatosTransporte = @DatosTransporte)
      AND (@ValoresGarantizados IS NULL OR ValoresGarantizados = @ValoresGarantizados)
      AND (@CodigoEstablecimiento IS NULL OR CodigoEstablecimiento = @CodigoEstablecimiento)
      AND (@IdServicio IS NULL OR IdServicio = @IdServicio)
      AND (@IdSubRegimen IS NULL OR IdSubRegimen = @IdSubRegimen)
      AND (@TipoDeCambio2 IS NULL OR TipoDeCambio2 = @TipoDeCambio2)
END
GO

CREATE TABLE SeguimientoPresuConceptos (
    Id int IDENTITY(1,1) PRIMARY KEY,
    IdPresupuesto int,
    Conceptos nvarchar(200),
    ValorP decimal(18,2),
    ValorD decimal(18,2),
    Pesos int,
    Gravado int,
    Iva decimal(18,2),
    ValorNetoP decimal(18,2),
    ValorIvaP decimal(18,2),
    ValorNetoD decimal(18,2),
    ValorIvaD decimal(18,2),
    IdTipoDeCambio int,
    CategoriaConcepto nvarchar(200)
)
GO

CREATE PROCEDURE proc_SeguimientoPresuConceptosInsert
    @IdPresupuesto int = NULL,
    @Conceptos nvarchar(200) = NULL,
    @ValorP decimal(18,2) = NULL,
    @ValorD decimal(18,2) = NULL,
    @Pesos int = NULL,
    @Gravado int = NULL,
    @Iva decimal(18,2) = NULL,
    @ValorNetoP decimal(18,2) = NULL,
    @ValorIvaP decimal(18,2) = NULL,
    @ValorNetoD decimal(18,2) = NULL,
    @ValorIvaD decimal(18,2) = NULL,
    @IdTipoDeCambio int = NULL,
    @CategoriaConcepto nvarchar(200) = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoPresuConceptos (IdPresupuesto, Conceptos, ValorP, ValorD, Pesos, Gravado, Iva, ValorNetoP, ValorIvaP, ValorNetoD, ValorIvaD, IdTipoDeCambio, CategoriaConcepto)
    VALUES (@IdPresupuesto, @Conceptos, @ValorP, @ValorD, @Pesos, @Gravado, @Iva, @ValorNetoP, @ValorIvaP, @ValorNetoD, @ValorIvaD, @IdTipoDeCambio, @CategoriaConcepto)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_SeguimientoPresuConceptosUpdate
    @Id int = NULL,
    @IdPresupuesto int = NULL,
    @Conceptos nvarchar(200) = NULL,
    @ValorP decimal(18,2) = NULL,
    @ValorD decimal(18,2) = NULL,
    @Pesos int = NULL,
    @Gravado int = NULL,
    @Iva decimal(18,2) = NULL,
    @ValorNetoP decimal(18,2) = NULL,
    @ValorIvaP decimal(18,2) = NULL,
    @ValorNetoD decimal(18,2) = NULL,
    @ValorIvaD decimal(18,2) = NULL,
    @IdTipoDeCambio int = NULL
AS
BEGIN
    UPDATE SeguimientoPresuConceptos SET
        IdPresupuesto = @IdPresupuesto,
        Conceptos = @Conceptos,
        ValorP = @ValorP,
        ValorD = @ValorD,
        Pesos = @Pesos,
        Gravado = @Gravado,
        Iva = @Iva,
        ValorNetoP = @ValorNetoP,
        ValorIvaP = @ValorIvaP,
        ValorNetoD = @ValorNetoD,
        ValorIvaD = @ValorIvaD,
        IdTipoDeCambio = @IdTipoDeCambio
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoPresuConceptosDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoPresuConceptos WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoPresuConceptosLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdPresupuesto, Conceptos, ValorP, ValorD, Pesos, Gravado, Iva, ValorNetoP, ValorIvaP, ValorNetoD, ValorIvaD, IdTipoDeCambio, CategoriaConcepto
    FROM SeguimientoPresuConceptos
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoPresuConceptosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdPresupuesto, Conceptos, ValorP, ValorD, Pesos, Gravado, Iva, ValorNetoP, ValorIvaP, ValorNetoD, ValorIvaD, IdTipoDeCambio, CategoriaConcepto
    FROM SeguimientoPresuConceptos
END
GO

CREATE PROCEDURE proc_SeguimientoPresuConceptosLoadDynamically
    @Id int = NULL,
    @IdPresupuesto int = NULL,
    @Conceptos nvarchar(200) = NULL,
    @ValorP decimal(18,2) = NULL,
    @ValorD decimal(18,2) = NULL,
    @Pesos int = NULL,
    @Gravado int = NULL,
    @Iva decimal(18,2) = NULL,
    @ValorNetoP decimal(18,2) = NULL,
    @ValorIvaP decimal(18,2) = NULL,
    @ValorNetoD decimal(18,2) = NULL,
    @ValorIvaD decimal(18,2) = NULL,
    @IdTipoDeCambio int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdPresupuesto, Conceptos, ValorP, ValorD, Pesos, Gravado, Iva, ValorNetoP, ValorIvaP, ValorNetoD, ValorIvaD, IdTipoDeCambio, CategoriaConcepto
    FROM SeguimientoPresuConceptos
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@IdPresupuesto IS NULL OR IdPresupuesto = @IdPresupuesto)
      AND (@Conceptos IS NULL OR Conceptos = @Conceptos)
      AND (@ValorP IS NULL OR ValorP = @ValorP)
      AND (@ValorD IS NULL OR ValorD = @ValorD)
      AND (@Pesos IS NULL OR Pesos = @Pesos)
      AND (@Gravado IS NULL OR Gravado = @Gravado)
      AND (@Iva IS NULL OR Iva = @Iva)
      AND (@ValorNetoP IS NULL OR ValorNetoP = @ValorNetoP)
      AND (@ValorIvaP IS NULL OR ValorIvaP = @ValorIvaP)
      AND (@ValorNetoD IS NULL OR ValorNetoD = @ValorNetoD)
      AND (@ValorIvaD IS NULL OR ValorIvaD = @ValorIvaD)
      AND (@IdTipoDeCambio IS NULL OR IdTipoDeCambio = @IdTipoDeCambio)
END
GO

CREATE TABLE SeguimientoPresuLiquidacion (
    Id int IDENTITY(1,1) PRIMARY KEY,
    IdPresupuesto int,
    Codigo nvarchar(200),
    Descripcion nvarchar(500),
    Value decimal(18,2),
    TipoLiquidacion nvarchar(200)
)
GO

CREATE PROCEDURE proc_SeguimientoPresuLiquidacionInsert
    @Id int = NULL,
    @IdPresupuesto int = NULL,
    @Codigo nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Value decimal(18,2) = NULL,
    @TipoLiquidacion nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoPresuLiquidacion (IdPresupuesto, Codigo, Descripcion, Value, TipoLiquidacion)
    VALUES (@IdPresupuesto, @Codigo, @Descripcion, @Value, @TipoLiquidacion)
    RETURN 0
END
GO

CREATE PROCEDURE proc_SeguimientoPresuLiquidacionUpdate
    @Id int = NULL,
    @IdPresupuesto int = NULL,
    @Codigo nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Value decimal(18,2) = NULL,
    @TipoLiquidacion nvarchar(200) = NULL
AS
BEGIN
    UPDATE SeguimientoPresuLiquidacion SET
        IdPresupuesto = @IdPresupuesto,
        Codigo = @Codigo,
        Descripcion = @Descripcion,
        Value = @Value,
        TipoLiquidacion = @TipoLiquidacion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoPresuLiquidacionDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoPresuLiquidacion WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoPresuLiquidacionLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdPresupuesto, Codigo, Descripcion, Value, TipoLiquidacion
    FROM SeguimientoPresuLiquidacion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoPresuLiquidacionLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdPresupuesto, Codigo, Descripcion, Value, TipoLiquidacion
    FROM SeguimientoPresuLiquidacion
END
GO

CREATE PROCEDURE proc_SeguimientoPresuLiquidacionLoadDynamically
    @Id int = NULL,
    @IdPresupuesto int = NULL,
    @Codigo nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Value decimal(18,2) = NULL,
    @TipoLiquidacion nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdPresupuesto, Codigo, Descripcion, Value, TipoLiquidacion
    FROM SeguimientoPresuLiquidacion
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@IdPresupuesto IS NULL OR IdPresupuesto = @IdPresupuesto)
      AND (@Codigo IS NULL OR Codigo = @Codigo)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@Value IS NULL OR Value = @Value)
      AND (@TipoLiquidacion IS NULL OR TipoLiquidacion = @TipoLiquidacion)
END
GO

CREATE TABLE SeguimientoPresuReferencias (
    Id int IDENTITY(1,1) PRIMARY KEY,
    IdPresupuesto int,
    Referencia nvarchar(200),
    Descripcion nvarchar(500)
)
GO

CREATE PROCEDURE proc_SeguimientoPresuReferenciasInsert
    @IdPresupuesto int = NULL,
    @Referencia nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoPresuReferencias (IdPresupuesto, Referencia, Descripcion)
    VALUES (@IdPresupuesto, @Referencia, @Descripcion)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_SeguimientoPresuReferenciasUpdate
    @Id int = NULL,
    @IdPresupuesto int = NULL,
    @Referencia nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    UPDATE SeguimientoPresuReferencias SET
        IdPresupuesto = @IdPresupuesto,
        Referencia = @Referencia,
        Descripcion = @Descripcion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoPresuReferenciasDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoPresuReferencias WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoPresuReferenciasLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdPresupuesto, Referencia, Descripcion
    FROM SeguimientoPresuReferencias
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_SeguimientoPresuReferenciasLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdPresupuesto, Referencia, Descripcion
    FROM SeguimientoPresuReferencias
END
GO

CREATE PROCEDURE proc_SeguimientoPresuReferenciasLoadDynamically
    @Id int = NULL,
    @IdPresupuesto int = NULL,
    @Referencia nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdPresupuesto, Referencia, Descripcion
    FROM SeguimientoPresuReferencias
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@IdPresupuesto IS NULL OR IdPresupuesto = @IdPresupuesto)
      AND (@Referencia IS NULL OR Referencia = @Referencia)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
END
GO
