-- Part 004 (Privenex.DAO.Seguimiento, files MailPresupuesto*DA): copies of the budgets sent by mail
-- Generated CRUD families: proc_<T>Insert (output id / @Return), Update (rows affected), Delete,
-- LoadByPrimaryKey, LoadAll, LoadDynamically (a parameter filters only when not NULL).

CREATE TABLE MailPresupuesto (
    ID int IDENTITY(1,1) PRIMARY KEY,
    IdPresupuesto int,
    IdOperacion int,
    Despachante nvarchar(200),
    Cliente nvarchar(200),
    eMail nvarchar(200),
    Cuit nvarchar(200),
    VendedorComprador nvarchar(200),
    Mercaderia nvarchar(200),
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
    HtmlSend nvarchar(max),
    Enviado int,
    FechaEnviado datetime,
    FechaCreacion datetime,
    UsuarioIdCreacion decimal(18,0),
    FechaModificado datetime,
    UsuarioIdModificacion decimal(18,0),
    GrupoId decimal(18,0),
    VuestraReferencia nvarchar(200),
    DatosTransporte nvarchar(200),
    ValoresGarantizados int,
    CodigoEstablecimiento int,
    IdServicio int,
    TipoDeCambio2 decimal(18,2)
)
GO

CREATE PROCEDURE proc_MailPresupuestoInsert
    @IdPresupuesto int = NULL,
    @IdOperacion int = NULL,
    @Despachante nvarchar(200) = NULL,
    @Cliente nvarchar(200) = NULL,
    @eMail nvarchar(200) = NULL,
    @Cuit nvarchar(200) = NULL,
    @VendedorComprador nvarchar(200) = NULL,
    @Mercaderia nvarchar(200) = NULL,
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
    @HtmlSend nvarchar(max) = NULL,
    @Enviado int = NULL,
    @FechaEnviado datetime = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificado datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @DatosTransporte nvarchar(200) = NULL,
    @ValoresGarantizados int = NULL,
    @CodigoEstablecimiento int = NULL,
    @IdServicio int = NULL,
    @TipoDeCambio2 decimal(18,2) = NULL,
    @ID int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO MailPresupuesto (IdPresupuesto, IdOperacion, Despachante, Cliente, eMail, Cuit, VendedorComprador, Mercaderia, Descripcion, OrigenDestino, Aduana, Contacto, Telefono, IdCondicionVenta, Costos, IdDivisasCostos, PaseDolarCostos, Seguro, IdDivisasSeguro, PaseDolarSeguro, Flete, IdDivisaFlete, PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte, FechaArribo, Giro, TipoDeCambio, Estado, HtmlSend, Enviado, FechaEnviado, FechaCreacion, UsuarioIdCreacion, FechaModificado, UsuarioIdModificacion, GrupoId, VuestraReferencia, DatosTransporte, ValoresGarantizados, CodigoEstablecimiento, IdServicio, TipoDeCambio2)
    VALUES (@IdPresupuesto, @IdOperacion, @Despachante, @Cliente, @eMail, @Cuit, @VendedorComprador, @Mercaderia, @Descripcion, @OrigenDestino, @Aduana, @Contacto, @Telefono, @IdCondicionVenta, @Costos, @IdDivisasCostos, @PaseDolarCostos, @Seguro, @IdDivisasSeguro, @PaseDolarSeguro, @Flete, @IdDivisaFlete, @PaseDolarFlete, @BaseImponible, @BaseIva, @AjusteIncluir, @AjusteDeducir, @Via, @MedioTransporte, @FechaArribo, @Giro, @TipoDeCambio, @Estado, @HtmlSend, @Enviado, @FechaEnviado, @FechaCreacion, @UsuarioIdCreacion, @FechaModificado, @UsuarioIdModificacion, @GrupoId, @VuestraReferencia, @DatosTransporte, @ValoresGarantizados, @CodigoEstablecimiento, @IdServicio, @TipoDeCambio2)
    SET @ID = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_MailPresupuestoUpdate
    @ID int = NULL,
    @IdPresupuesto int = NULL,
    @IdOperacion int = NULL,
    @Despachante nvarchar(200) = NULL,
    @Cliente nvarchar(200) = NULL,
    @eMail nvarchar(200) = NULL,
    @Cuit nvarchar(200) = NULL,
    @VendedorComprador nvarchar(200) = NULL,
    @Mercaderia nvarchar(200) = NULL,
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
    @HtmlSend nvarchar(max) = NULL,
    @Enviado int = NULL,
    @FechaEnviado datetime = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificado datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @DatosTransporte nvarchar(200) = NULL,
    @ValoresGarantizados int = NULL,
    @CodigoEstablecimiento int = NULL,
    @IdServicio int = NULL,
    @TipoDeCambio2 decimal(18,2) = NULL
AS
BEGIN
    UPDATE MailPresupuesto SET
        IdPresupuesto = @IdPresupuesto,
        IdOperacion = @IdOperacion,
        Despachante = @Despachante,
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
        Estado = @Estado,
        HtmlSend = @HtmlSend,
        Enviado = @Enviado,
        FechaEnviado = @FechaEnviado,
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
        TipoDeCambio2 = @TipoDeCambio2
    WHERE ID = @ID
END
GO

CREATE PROCEDURE proc_MailPresupuestoDelete
    @ID int = NULL
AS
BEGIN
    DELETE FROM MailPresupuesto WHERE ID = @ID
END
GO

CREATE PROCEDURE proc_MailPresupuestoLoadByPrimaryKey
    @ID int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, IdPresupuesto, IdOperacion, Despachante, Cliente, eMail, Cuit, VendedorComprador, Mercaderia, Descripcion, OrigenDestino, Aduana, Contacto, Telefono, IdCondicionVenta, Costos, IdDivisasCostos, PaseDolarCostos, Seguro, IdDivisasSeguro, PaseDolarSeguro, Flete, IdDivisaFlete, PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte, FechaArribo, Giro, TipoDeCambio, Estado, HtmlSend, Enviado, FechaEnviado, FechaCreacion, UsuarioIdCreacion, FechaModificado, UsuarioIdModificacion, GrupoId, VuestraReferencia, DatosTransporte, ValoresGarantizados, CodigoEstablecimiento, IdServicio, TipoDeCambio2
    FROM MailPresupuesto
    WHERE ID = @ID
END
GO

CREATE PROCEDURE proc_MailPresupuestoLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, IdPresupuesto, IdOperacion, Despachante, Cliente, eMail, Cuit, VendedorComprador, Mercaderia, Descripcion, OrigenDestino, Aduana, Contacto, Telefono, IdCondicionVenta, Costos, IdDivisasCostos, PaseDolarCostos, Seguro, IdDivisasSeguro, PaseDolarSeguro, Flete, IdDivisaFlete, PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte, FechaArribo, Giro, TipoDeCambio, Estado, HtmlSend, Enviado, FechaEnviado, FechaCreacion, UsuarioIdCreacion, FechaModificado, UsuarioIdModificacion, GrupoId, VuestraReferencia, DatosTransporte, ValoresGarantizados, CodigoEstablecimiento, IdServicio, TipoDeCambio2
    FROM MailPresupuesto
END
GO

CREATE PROCEDURE proc_MailPresupuestoLoadDynamically
    @ID int = NULL,
    @IdPresupuesto int = NULL,
    @IdOperacion int = NULL,
    @Despachante nvarchar(200) = NULL,
    @Cliente nvarchar(200) = NULL,
    @eMail nvarchar(200) = NULL,
    @Cuit nvarchar(200) = NULL,
    @VendedorComprador nvarchar(200) = NULL,
    @Mercaderia nvarchar(200) = NULL,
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
    @HtmlSend nvarchar(max) = NULL,
    @Enviado int = NULL,
    @FechaEnviado datetime = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificado datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @DatosTransporte nvarchar(200) = NULL,
    @ValoresGarantizados int = NULL,
    @CodigoEstablecimiento int = NULL,
    @IdServicio int = NULL,
    @TipoDeCambio2 decimal(18,2) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, IdPresupuesto, IdOperacion, Despachante, Cliente, eMail, Cuit, VendedorComprador, Mercaderia, Descripcion, OrigenDestino, Aduana, Contacto, Telefono, IdCondicionVenta, Costos, IdDivisasCostos, PaseDolarCostos, Seguro, IdDivisasSeguro, PaseDolarSeguro, Flete, IdDivisaFlete, PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte, FechaArribo, Giro, TipoDeCambio, Estado, HtmlSend, Enviado, FechaEnviado, FechaCreacion, UsuarioIdCreacion, FechaModificado, UsuarioIdModificacion, GrupoId, VuestraReferencia, DatosTransporte, ValoresGarantizados, CodigoEstablecimiento, IdServicio, TipoDeCambio2
    FROM MailPresupuesto
    WHERE (@ID IS NULL OR ID = @ID)
      AND (@IdPresupuesto IS NULL OR IdPresupuesto = @IdPresupuesto)
      AND (@IdOperacion IS NULL OR IdOperacion = @IdOperacion)
      AND (@Despachante IS NULL OR Despachante = @Despachante)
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
      AND (@Estado IS NULL OR Estado = @Estado)
      AND (@HtmlSend IS NULL OR HtmlSend = @HtmlSend)
      AND (@Enviado IS NULL OR Enviado = @Enviado)
      AND (@FechaEnviado IS NULL OR FechaEnviado = @FechaEnviado)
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
      AND (@TipoDeCambio2 IS NULL OR TipoDeCambio2 = @TipoDeCambio2)
END
GO

CREATE TABLE MailPresupuestoConceptos (
    Id int IDENTITY(1,1) PRIMARY KEY,
    IdPresupuestoMail int,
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
    IdTipoDeCambio int
)
GO

CREATE PROCEDURE proc_MailPresupuestoConceptosInsert
    @IdPresupuestoMail int = NULL,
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
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO MailPresupuestoConceptos (IdPresupuestoMail, Conceptos, ValorP, ValorD, Pesos, Gravado, Iva, ValorNetoP, ValorIvaP, ValorNetoD, ValorIvaD, IdTipoDeCambio)
    VALUES (@IdPresupuestoMail, @Conceptos, @ValorP, @ValorD, @Pesos, @Gravado, @Iva, @ValorNetoP, @ValorIvaP, @ValorNetoD, @ValorIvaD, @IdTipoDeCambio)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_MailPresupuestoConceptosUpdate
    @Id int = NULL,
    @IdPresupuestoMail int = NULL,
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
    UPDATE MailPresupuestoConceptos SET
        IdPresupuestoMail = @IdPresupuestoMail,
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

CREATE PROCEDURE proc_MailPresupuestoConceptosDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM MailPresupuestoConceptos WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_MailPresupuestoConceptosLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdPresupuestoMail, Conceptos, ValorP, ValorD, Pesos, Gravado, Iva, ValorNetoP, ValorIvaP, ValorNetoD, ValorIvaD, IdTipoDeCambio
    FROM MailPresupuestoConceptos
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_MailPresupuestoConceptosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdPresupuestoMail, Conceptos, ValorP, ValorD, Pesos, Gravado, Iva, ValorNetoP, ValorIvaP, ValorNetoD, ValorIvaD, IdTipoDeCambio
    FROM MailPresupuestoConceptos
END
GO

CREATE PROCEDURE proc_MailPresupuestoConceptosLoadDynamically
    @Id int = NULL,
    @IdPresupuestoMail int = NULL,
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
    SELECT Id, IdPresupuestoMail, Conceptos, ValorP, ValorD, Pesos, Gravado, Iva, ValorNetoP, ValorIvaP, ValorNetoD, ValorIvaD, IdTipoDeCambio
    FROM MailPresupuestoConceptos
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@IdPresupuestoMail IS NULL OR IdPresupuestoMail = @IdPresupuestoMail)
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

CREATE TABLE MailPresupuestoLiquidacion (
    Id int IDENTITY(1,1) PRIMARY KEY,
    IdPresupuestoMail int,
    Codigo nvarchar(200),
    Descripcion nvarchar(500),
    Value decimal(18,2),
    TipoLiquidacion nvarchar(200)
)
GO

CREATE PROCEDURE proc_MailPresupuestoLiquidacionInsert
    @IdPresupuestoMail int = NULL,
    @Codigo nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Value decimal(18,2) = NULL,
    @TipoLiquidacion nvarchar(200) = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO MailPresupuestoLiquidacion (IdPresupuestoMail, Codigo, Descripcion, Value, TipoLiquidacion)
    VALUES (@IdPresupuestoMail, @Codigo, @Descripcion, @Value, @TipoLiquidacion)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_MailPresupuestoLiquidacionUpdate
    @Id int = NULL,
    @IdPresupuestoMail int = NULL,
    @Codigo nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Value decimal(18,2) = NULL,
    @TipoLiquidacion nvarchar(200) = NULL
AS
BEGIN
    UPDATE MailPresupuestoLiquidacion SET
        IdPresupuestoMail = @IdPresupuestoMail,
        Codigo = @Codigo,
        Descripcion = @Descripcion,
        Value = @Value,
        TipoLiquidacion = @TipoLiquidacion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_MailPresupuestoLiquidacionDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM MailPresupuestoLiquidacion WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_MailPresupuestoLiquidacionLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdPresupuestoMail, Codigo, Descripcion, Value, TipoLiquidacion
    FROM MailPresupuestoLiquidacion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_MailPresupuestoLiquidacionLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdPresupuestoMail, Codigo, Descripcion, Value, TipoLiquidacion
    FROM MailPresupuestoLiquidacion
END
GO

CREATE PROCEDURE proc_MailPresupuestoLiquidacionLoadDynamically
    @Id int = NULL,
    @IdPresupuestoMail int = NULL,
    @Codigo nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Value decimal(18,2) = NULL,
    @TipoLiquidacion nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdPresupuestoMail, Codigo, Descripcion, Value, TipoLiquidacion
    FROM MailPresupuestoLiquidacion
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@IdPresupuestoMail IS NULL OR IdPresupuestoMail = @IdPresupuestoMail)
      AND (@Codigo IS NULL OR Codigo = @Codigo)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@Value IS NULL OR Value = @Value)
      AND (@TipoLiquidacion IS NULL OR TipoLiquidacion = @TipoLiquidacion)
END
GO

CREATE TABLE MailPresupuestoReferencia (
    Id int IDENTITY(1,1) PRIMARY KEY,
    IdPresupuestoMail int,
    Referencia nvarchar(200),
    Descripcion nvarchar(500)
)
GO

CREATE PROCEDURE proc_MailPresupuestoReferenciaInsert
    @IdPresupuestoMail int = NULL,
    @Referencia nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO MailPresupuestoReferencia (IdPresupuestoMail, Referencia, Descripcion)
    VALUES (@IdPresupuestoMail, @Referencia, @Descripcion)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_MailPresupuestoReferenciaUpdate
    @Id int = NULL,
    @IdPresupuestoMail int = NULL,
    @Referencia nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    UPDATE MailPresupuestoReferencia SET
        IdPresupuestoMail = @IdPresupuestoMail,
        Referencia = @Referencia,
        Descripcion = @Descripcion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_MailPresupuestoReferenciaDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM MailPresupuestoReferencia WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_MailPresupuestoReferenciaLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdPresupuestoMail, Referencia, Descripcion
    FROM MailPresupuestoReferencia
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_MailPresupuestoReferenciaLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdPresupuestoMail, Referencia, Descripcion
    FROM MailPresupuestoReferencia
END
GO

CREATE PROCEDURE proc_MailPresupuestoReferenciaLoadDynamically
    @Id int = NULL,
    @IdPresupuestoMail int = NULL,
    @Referencia nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdPresupuestoMail, Referencia, Descripcion
    FROM MailPresupuestoReferencia
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@IdPresupuestoMail IS NULL OR IdPresupuestoMail = @IdPresupuestoMail)
      AND (@Referencia IS NULL OR Referencia = @Referencia)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
END
GO

-- MailPresupuestoDA.MailPresupuestoInsert(idPresupuesto, html, ...) and 011 MailPresupuestoAdapter:
-- records a budget that was sent by mail: a copy of the budget (SeguimientoPresupuesto) with the
-- HTML sent, and copies of its concept, settlement and reference lines. @Result is the new
-- MailPresupuesto ID (0 when the budget does not exist).
CREATE PROCEDURE BO_PresupuestoMailInsert
    @Result int = NULL OUTPUT,
    @IdPresupuesto int = NULL,
    @HtmlSend nvarchar(max) = NULL,
    @Enviado int = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SET @Result = 0
    IF NOT EXISTS (SELECT Id FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto)
        RETURN 0
    INSERT INTO MailPresupuesto (IdPresupuesto, IdOperacion, Despachante, Cliente, eMail, Cuit, VendedorComprador,
        Mercaderia, Descripcion, OrigenDestino, Aduana, Contacto, Telefono, IdCondicionVenta, Costos, IdDivisasCostos,
        PaseDolarCostos, Seguro, IdDivisasSeguro, PaseDolarSeguro, Flete, IdDivisaFlete, PaseDolarFlete, BaseImponible,
        BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte, FechaArribo, Giro, TipoDeCambio, Estado, HtmlSend,
        Enviado, FechaEnviado, FechaCreacion, UsuarioIdCreacion, FechaModificado, UsuarioIdModificacion, GrupoId,
        VuestraReferencia, DatosTransporte, ValoresGarantizados, CodigoEstablecimiento, IdServicio, TipoDeCambio2)
    SELECT Id, IdOperacion, Despachante, Cliente, eMail, Cuit, VendedorComprador,
        Mercaderia, Descripcion, OrigenDestino, Aduana, Contacto, Telefono, IdCondicionVenta, Costos, IdDivisasCostos,
        PaseDolarCostos, Seguro, IdDivisasSeguro, PaseDolarSeguro, Flete, IdDivisaFlete, PaseDolarFlete, BaseImponible,
        BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte, FechaArribo, Giro, TipoDeCambio, Estado, @HtmlSend,
        ISNULL(@Enviado, 1), GETDATE(), GETDATE(), ISNULL(@UsuarioIdCreacion, UsuarioIdCreacion), GETDATE(),
        ISNULL(@UsuarioIdCreacion, UsuarioIdCreacion), ISNULL(@GrupoId, GrupoId),
        VuestraReferencia, DatosTransporte, ValoresGarantizados, CodigoEstablecimiento, IdServicio, TipoDeCambio2
    FROM SeguimientoPresupuesto WHERE Id = @IdPresupuesto
    SET @Result = SCOPE_IDENTITY()
    INSERT INTO MailPresupuestoConceptos (IdPresupuestoMail, Conceptos, ValorP, ValorD, Pesos, Gravado, Iva,
        ValorNetoP, ValorIvaP, ValorNetoD, ValorIvaD, IdTipoDeCambio)
    SELECT @Result, Conceptos, ValorP, ValorD, Pesos, Gravado, Iva, ValorNetoP, ValorIvaP, ValorNetoD, ValorIvaD, IdTipoDeCambio
    FROM SeguimientoPresuConceptos WHERE IdPresupuesto = @IdPresupuesto ORDER BY Id
    INSERT INTO MailPresupuestoLiquidacion (IdPresupuestoMail, Codigo, Descripcion, Value, TipoLiquidacion)
    SELECT @Result, Codigo, Descripcion, Value, TipoLiquidacion
    FROM SeguimientoPresuLiquidacion WHERE IdPresupuesto = @IdPresupuesto ORDER BY Id
    INSERT INTO MailPresupuestoReferencia (IdPresupuestoMail, Referencia, Descripcion)
    SELECT @Result, Referencia, Descripcion
    FROM SeguimientoPresuReferencias WHERE IdPresupuesto = @IdPresupuesto ORDER BY Id
    RETURN 0
END
GO
