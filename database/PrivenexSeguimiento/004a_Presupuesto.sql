-- Part 004 (Privenex.DAO.Seguimiento, HeaderCarpetaDA): the older budget table "Presupuesto" that
-- HeaderCarpetaDA keeps (proc_Presupuesto*); the program's budgets are SeguimientoPresupuesto
-- (SeguimientoPresupuestoDA). Generated CRUD family, columns as HeaderCarpetaDA reads them.

CREATE TABLE Presupuesto (
    Id int IDENTITY(1,1) PRIMARY KEY,
    IdOperacion int,
    Despachante nvarchar(200),
    IdCliente int,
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
    FechaCreacion datetime,
    UsuarioIdCreacion decimal(18,0),
    FechaModificado datetime,
    UsuarioIdModificacion decimal(18,0),
    GrupoId decimal(18,0)
)
GO

CREATE PROCEDURE proc_PresupuestoInsert
    @IdOperacion int = NULL,
    @Despachante nvarchar(200) = NULL,
    @IdCliente int = NULL,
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
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificado datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Presupuesto (IdOperacion, Despachante, IdCliente, Cliente, eMail, Cuit, VendedorComprador, Mercaderia, Descripcion, OrigenDestino, Aduana, Contacto, Telefono, IdCondicionVenta, Costos, IdDivisasCostos, PaseDolarCostos, Seguro, IdDivisasSeguro, PaseDolarSeguro, Flete, IdDivisaFlete, PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte, FechaArribo, Giro, TipoDeCambio, Estado, FechaCreacion, UsuarioIdCreacion, FechaModificado, UsuarioIdModificacion, GrupoId)
    VALUES (@IdOperacion, @Despachante, @IdCliente, @Cliente, @eMail, @Cuit, @VendedorComprador, @Mercaderia, @Descripcion, @OrigenDestino, @Aduana, @Contacto, @Telefono, @IdCondicionVenta, @Costos, @IdDivisasCostos, @PaseDolarCostos, @Seguro, @IdDivisasSeguro, @PaseDolarSeguro, @Flete, @IdDivisaFlete, @PaseDolarFlete, @BaseImponible, @BaseIva, @AjusteIncluir, @AjusteDeducir, @Via, @MedioTransporte, @FechaArribo, @Giro, @TipoDeCambio, @Estado, @FechaCreacion, @UsuarioIdCreacion, @FechaModificado, @UsuarioIdModificacion, @GrupoId)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_PresupuestoUpdate
    @Id int = NULL,
    @IdOperacion int = NULL,
    @Despachante nvarchar(200) = NULL,
    @IdCliente int = NULL,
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
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificado datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL,
    @VuestraReferencia nvarchar(200) = NULL
AS
BEGIN
    UPDATE Presupuesto SET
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
        Estado = @Estado,
        FechaCreacion = @FechaCreacion,
        UsuarioIdCreacion = @UsuarioIdCreacion,
        FechaModificado = @FechaModificado,
        UsuarioIdModificacion = @UsuarioIdModificacion,
        GrupoId = @GrupoId
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_PresupuestoDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM Presupuesto WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_PresupuestoLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdOperacion, Despachante, IdCliente, Cliente, eMail, Cuit, VendedorComprador, Mercaderia, Descripcion, OrigenDestino, Aduana, Contacto, Telefono, IdCondicionVenta, Costos, IdDivisasCostos, PaseDolarCostos, Seguro, IdDivisasSeguro, PaseDolarSeguro, Flete, IdDivisaFlete, PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte, FechaArribo, Giro, TipoDeCambio, Estado, FechaCreacion, UsuarioIdCreacion, FechaModificado, UsuarioIdModificacion, GrupoId
    FROM Presupuesto
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_PresupuestoLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdOperacion, Despachante, IdCliente, Cliente, eMail, Cuit, VendedorComprador, Mercaderia, Descripcion, OrigenDestino, Aduana, Contacto, Telefono, IdCondicionVenta, Costos, IdDivisasCostos, PaseDolarCostos, Seguro, IdDivisasSeguro, PaseDolarSeguro, Flete, IdDivisaFlete, PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte, FechaArribo, Giro, TipoDeCambio, Estado, FechaCreacion, UsuarioIdCreacion, FechaModificado, UsuarioIdModificacion, GrupoId
    FROM Presupuesto
END
GO

CREATE PROCEDURE proc_PresupuestoLoadDynamically
    @Id int = NULL,
    @IdOperacion int = NULL,
    @Despachante nvarchar(200) = NULL,
    @IdCliente int = NULL,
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
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,0) = NULL,
    @FechaModificado datetime = NULL,
    @UsuarioIdModificacion decimal(18,0) = NULL,
    @GrupoId decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdOperacion, Despachante, IdCliente, Cliente, eMail, Cuit, VendedorComprador, Mercaderia, Descripcion, OrigenDestino, Aduana, Contacto, Telefono, IdCondicionVenta, Costos, IdDivisasCostos, PaseDolarCostos, Seguro, IdDivisasSeguro, PaseDolarSeguro, Flete, IdDivisaFlete, PaseDolarFlete, BaseImponible, BaseIva, AjusteIncluir, AjusteDeducir, Via, MedioTransporte, FechaArribo, Giro, TipoDeCambio, Estado, FechaCreacion, UsuarioIdCreacion, FechaModificado, UsuarioIdModificacion, GrupoId
    FROM Presupuesto
    WHERE (@Id IS NULL OR Id = @Id)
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
      AND (@Estado IS NULL OR Estado = @Estado)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@UsuarioIdCreacion IS NULL OR UsuarioIdCreacion = @UsuarioIdCreacion)
      AND (@FechaModificado IS NULL OR FechaModificado = @FechaModificado)
      AND (@UsuarioIdModificacion IS NULL OR UsuarioIdModificacion = @UsuarioIdModificacion)
      AND (@GrupoId IS NULL OR GrupoId = @GrupoId)
END
GO

