-- Part 004 (Privenex.DAO.Seguimiento, src/DA N-Z and src/DAL):
-- refunds, refund data, folder delays.
-- Tables and the procedures these DA classes call. Generated CRUD shape: XInsert (RETURN 0, new id in
-- the OUTPUT parameter where the caller reads one), XUpdate and XDelete (row count), XLoadAll,
-- XLoadByPrimaryKey, XLoadDynamically (a NULL parameter means no filter), XLoadSearch (text columns
-- match as LIKE '%value%'). Parameters the caller does not send take their NULL default.

CREATE TABLE Reintegros (
    id int,
    Carpeta nvarchar(200),
    NombreOperacion nvarchar(200),
    Cliente nvarchar(200),
    Mercaderia nvarchar(200),
    VuestraReferencia nvarchar(200),
    FechaOficializacion datetime,
    NumeroOficializacion nvarchar(200),
    Oficializado int,
    MONTO nvarchar(200),
    MONTO_BASE nvarchar(200),
    COEFICIENTE_APLICADO nvarchar(200),
    CODIGO_CONCEPTO nvarchar(200),
    IdEstadoReintegro int,
    ObservacionReintegro nvarchar(1000),
    FechaCreacion datetime,
    FechaActualizado datetime,
    FechaModificado datetime,
    EstadoOficializacion nvarchar(200),
    PRIMARY KEY (id)
)
GO

CREATE PROCEDURE sp_ReintegrosInsert
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @IdOperacion nvarchar(200) = NULL,
    @Cliente nvarchar(200) = NULL,
    @Mercaderia nvarchar(200) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @EstadoOficializacion nvarchar(200) = NULL,
    @ObservacionReintegro nvarchar(1000) = NULL,
    @MONTO nvarchar(200) = NULL,
    @MONTO_BASE nvarchar(200) = NULL,
    @COEFICIENTE_APLICADO nvarchar(200) = NULL,
    @CODIGO_CONCEPTO nvarchar(200) = NULL,
    @IdEstadoReintegro int = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Reintegros (id, Carpeta, NombreOperacion, Cliente, Mercaderia, VuestraReferencia, FechaOficializacion,
        NumeroOficializacion, EstadoOficializacion, ObservacionReintegro, MONTO, MONTO_BASE,
        COEFICIENTE_APLICADO, CODIGO_CONCEPTO, IdEstadoReintegro)
    VALUES (@Id, @Carpeta, @IdOperacion, @Cliente, @Mercaderia, @VuestraReferencia, @FechaOficializacion,
        @NumeroOficializacion, @EstadoOficializacion, @ObservacionReintegro, @MONTO, @MONTO_BASE,
        @COEFICIENTE_APLICADO, @CODIGO_CONCEPTO, @IdEstadoReintegro)
    RETURN 0
END
GO

CREATE PROCEDURE sp_ReintegrosUpdate
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @IdOperacion nvarchar(200) = NULL,
    @Cliente nvarchar(200) = NULL,
    @Mercaderia nvarchar(200) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @EstadoOficializacion nvarchar(200) = NULL,
    @ObservacionReintegro nvarchar(1000) = NULL,
    @MONTO nvarchar(200) = NULL,
    @MONTO_BASE nvarchar(200) = NULL,
    @COEFICIENTE_APLICADO nvarchar(200) = NULL,
    @CODIGO_CONCEPTO nvarchar(200) = NULL,
    @IdEstadoReintegro int = NULL
AS
BEGIN
    UPDATE Reintegros SET
        Carpeta = @Carpeta,
        NombreOperacion = @IdOperacion,
        Cliente = @Cliente,
        Mercaderia = @Mercaderia,
        VuestraReferencia = @VuestraReferencia,
        FechaOficializacion = @FechaOficializacion,
        NumeroOficializacion = @NumeroOficializacion,
        EstadoOficializacion = @EstadoOficializacion,
        ObservacionReintegro = @ObservacionReintegro,
        MONTO = @MONTO,
        MONTO_BASE = @MONTO_BASE,
        COEFICIENTE_APLICADO = @COEFICIENTE_APLICADO,
        CODIGO_CONCEPTO = @CODIGO_CONCEPTO,
        IdEstadoReintegro = @IdEstadoReintegro
    WHERE id = @id
END
GO

CREATE PROCEDURE sp_ReintegrosDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM Reintegros WHERE id = @Id
END
GO

CREATE PROCEDURE sp_ReintegrosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT id, Carpeta, NombreOperacion, Cliente, Mercaderia, VuestraReferencia, FechaOficializacion,
        NumeroOficializacion, Oficializado, MONTO, MONTO_BASE, COEFICIENTE_APLICADO, CODIGO_CONCEPTO,
        IdEstadoReintegro, ObservacionReintegro, FechaCreacion, FechaActualizado, FechaModificado,
        EstadoOficializacion
    FROM Reintegros
END
GO

CREATE PROCEDURE sp_ReintegrosLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT id, Carpeta, NombreOperacion, Cliente, Mercaderia, VuestraReferencia, FechaOficializacion,
        NumeroOficializacion, Oficializado, MONTO, MONTO_BASE, COEFICIENTE_APLICADO, CODIGO_CONCEPTO,
        IdEstadoReintegro, ObservacionReintegro, FechaCreacion, FechaActualizado, FechaModificado,
        EstadoOficializacion
    FROM Reintegros
    WHERE id = @Id
END
GO

-- Refunds: the text filters match as LIKE and any of them is enough (selectSearchBy sends the same
-- text in each; search sends each field or NULL); date range on FechaOficializacion; state.
CREATE PROCEDURE sp_ReintegrosSearch
    @Carpeta nvarchar(200) = NULL,
    @Cliente nvarchar(200) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @FechaOficializacionDesde datetime = NULL,
    @FechaOficializacionHasta datetime = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @ObservacionReintegro nvarchar(1000) = NULL,
    @IdEstadoReintegro int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT id, Carpeta, NombreOperacion, Cliente, Mercaderia, VuestraReferencia, FechaOficializacion,
        NumeroOficializacion, Oficializado, MONTO, MONTO_BASE, COEFICIENTE_APLICADO, CODIGO_CONCEPTO,
        IdEstadoReintegro, ObservacionReintegro, FechaCreacion, FechaActualizado, FechaModificado,
        EstadoOficializacion
    FROM Reintegros
    WHERE ((@Carpeta IS NULL AND @Cliente IS NULL AND @VuestraReferencia IS NULL AND @NumeroOficializacion IS NULL AND @ObservacionReintegro IS NULL)
           OR Carpeta LIKE '%' + @Carpeta + '%'
           OR Cliente LIKE '%' + @Cliente + '%'
           OR VuestraReferencia LIKE '%' + @VuestraReferencia + '%'
           OR NumeroOficializacion LIKE '%' + @NumeroOficializacion + '%'
           OR ObservacionReintegro LIKE '%' + @ObservacionReintegro + '%')
      AND (@FechaOficializacionDesde IS NULL OR FechaOficializacion >= @FechaOficializacionDesde)
      AND (@FechaOficializacionHasta IS NULL OR FechaOficializacion <= @FechaOficializacionHasta)
      AND (@IdEstadoReintegro IS NULL OR IdEstadoReintegro = @IdEstadoReintegro)
END
GO

CREATE TABLE SeguimientoReintegroDatos (
    Despacho nvarchar(200),
    ObservacionReintegro nvarchar(1000),
    IdEstadoReintegro int,
    FechaCreacion datetime,
    FechaActualizado datetime,
    FechaModificado datetime,
    PRIMARY KEY (Despacho)
)
GO

CREATE PROCEDURE sp_SeguimientoReintegroDatosInsert
    @Despacho nvarchar(200) = NULL,
    @ObservacionReintegro nvarchar(1000) = NULL,
    @IdEstadoReintegro int = NULL,
    @FechaCreacion datetime = NULL,
    @FechaActualizado datetime = NULL,
    @FechaModificado datetime = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoReintegroDatos (Despacho, ObservacionReintegro, IdEstadoReintegro, FechaCreacion, FechaActualizado, FechaModificado)
    VALUES (@Despacho, @ObservacionReintegro, @IdEstadoReintegro, @FechaCreacion, @FechaActualizado,
        @FechaModificado)
    RETURN 0
END
GO

CREATE PROCEDURE sp_SeguimientoReintegroDatosUpdate
    @Despacho nvarchar(200) = NULL,
    @ObservacionReintegro nvarchar(1000) = NULL,
    @IdEstadoReintegro int = NULL,
    @FechaCreacion datetime = NULL,
    @FechaActualizado datetime = NULL,
    @FechaModificado datetime = NULL
AS
BEGIN
    UPDATE SeguimientoReintegroDatos SET
        ObservacionReintegro = @ObservacionReintegro,
        IdEstadoReintegro = @IdEstadoReintegro,
        FechaCreacion = @FechaCreacion,
        FechaActualizado = @FechaActualizado,
        FechaModificado = @FechaModificado
    WHERE Despacho = @Despacho
END
GO

CREATE PROCEDURE sp_SeguimientoReintegroDatosDelete
    @Despacho nvarchar(200) = NULL
AS
BEGIN
    DELETE FROM SeguimientoReintegroDatos WHERE Despacho = @Despacho
END
GO

CREATE PROCEDURE sp_SeguimientoReintegroDatosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Despacho, ObservacionReintegro, IdEstadoReintegro, FechaCreacion, FechaActualizado, FechaModificado
    FROM SeguimientoReintegroDatos
END
GO

CREATE PROCEDURE sp_SeguimientoReintegroDatosLoadByPrimaryKey
    @Despacho nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Despacho, ObservacionReintegro, IdEstadoReintegro, FechaCreacion, FechaActualizado, FechaModificado
    FROM SeguimientoReintegroDatos
    WHERE Despacho = @Despacho
END
GO

CREATE PROCEDURE sp_SeguimientoReintegroDatosLoadDynamically
    @Despacho nvarchar(200) = NULL,
    @ObservacionReintegro nvarchar(1000) = NULL,
    @IdEstadoReintegro int = NULL,
    @FechaCreacion datetime = NULL,
    @FechaActualizado datetime = NULL,
    @FechaModificado datetime = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Despacho, ObservacionReintegro, IdEstadoReintegro, FechaCreacion, FechaActualizado, FechaModificado
    FROM SeguimientoReintegroDatos
    WHERE (@Despacho IS NULL OR Despacho = @Despacho)
      AND (@ObservacionReintegro IS NULL OR ObservacionReintegro = @ObservacionReintegro)
      AND (@IdEstadoReintegro IS NULL OR IdEstadoReintegro = @IdEstadoReintegro)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@FechaActualizado IS NULL OR FechaActualizado = @FechaActualizado)
      AND (@FechaModificado IS NULL OR FechaModificado = @FechaModificado)
END
GO

CREATE TABLE SeguimientoDemoras (
    Id int IDENTITY(1,1) PRIMARY KEY,
    IdSeguimiento int,
    Demoras nvarchar(200),
    Descripcion nvarchar(500),
    FechaCreacion datetime,
    UsuarioIdCreacion decimal(18,2),
    FechaModificacion datetime,
    UsuarioIdModificacion decimal(18,2),
    GrupoId decimal(18,2),
    Observacion nvarchar(1000),
    PostOficializacion int,
    AplicaIntervencion int
)
GO

CREATE PROCEDURE sp_SeguimientoDemorasInsert
    @Id int = NULL OUTPUT,
    @IdSeguimiento int = NULL,
    @Demoras nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Observacion nvarchar(1000) = NULL,
    @PostOficializacion int = NULL,
    @AplicaIntervencion int = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoDemoras (IdSeguimiento, Demoras, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion,
        UsuarioIdModificacion, GrupoId, Observacion, PostOficializacion, AplicaIntervencion)
    VALUES (@IdSeguimiento, @Demoras, @Descripcion, @FechaCreacion, @UsuarioIdCreacion, @FechaModificacion,
        @UsuarioIdModificacion, @GrupoId, @Observacion, @PostOficializacion, @AplicaIntervencion)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_SeguimientoDemorasUpdate
    @Id int = NULL,
    @IdSeguimiento int = NULL,
    @Demoras nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Observacion nvarchar(1000) = NULL,
    @PostOficializacion int = NULL,
    @AplicaIntervencion int = NULL
AS
BEGIN
    UPDATE SeguimientoDemoras SET
        IdSeguimiento = @IdSeguimiento,
        Demoras = @Demoras,
        Descripcion = @Descripcion,
        FechaCreacion = @FechaCreacion,
        UsuarioIdCreacion = @UsuarioIdCreacion,
        FechaModificacion = @FechaModificacion,
        UsuarioIdModificacion = @UsuarioIdModificacion,
        GrupoId = @GrupoId,
        Observacion = @Observacion,
        PostOficializacion = @PostOficializacion,
        AplicaIntervencion = @AplicaIntervencion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoDemorasDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoDemoras WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoDemorasLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdSeguimiento, Demoras, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion,
        UsuarioIdModificacion, GrupoId, Observacion, PostOficializacion, AplicaIntervencion
    FROM SeguimientoDemoras
END
GO

CREATE PROCEDURE sp_SeguimientoDemorasLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdSeguimiento, Demoras, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion,
        UsuarioIdModificacion, GrupoId, Observacion, PostOficializacion, AplicaIntervencion
    FROM SeguimientoDemoras
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoDemorasLoadDynamically
    @Id int = NULL,
    @IdSeguimiento int = NULL,
    @Demoras nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion decimal(18,2) = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion decimal(18,2) = NULL,
    @GrupoId decimal(18,2) = NULL,
    @Observacion nvarchar(1000) = NULL,
    @PostOficializacion int = NULL,
    @AplicaIntervencion int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdSeguimiento, Demoras, Descripcion, FechaCreacion, UsuarioIdCreacion, FechaModificacion,
        UsuarioIdModificacion, GrupoId, Observacion, PostOficializacion, AplicaIntervencion
    FROM SeguimientoDemoras
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@IdSeguimiento IS NULL OR IdSeguimiento = @IdSeguimiento)
      AND (@Demoras IS NULL OR Demoras = @Demoras)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@UsuarioIdCreacion IS NULL OR UsuarioIdCreacion = @UsuarioIdCreacion)
      AND (@FechaModificacion IS NULL OR FechaModificacion = @FechaModificacion)
      AND (@UsuarioIdModificacion IS NULL OR UsuarioIdModificacion = @UsuarioIdModificacion)
      AND (@GrupoId IS NULL OR GrupoId = @GrupoId)
      AND (@Observacion IS NULL OR Observacion = @Observacion)
      AND (@PostOficializacion IS NULL OR PostOficializacion = @PostOficializacion)
      AND (@AplicaIntervencion IS NULL OR AplicaIntervencion = @AplicaIntervencion)
END
GO

-- Delays recorded on folders (SeguimientoEstado1, part 004 root) of a branch and service created in
-- the date range; a NULL filter takes all.
CREATE PROCEDURE Bo_ListDemoras
    @CodigoEstablecimiento int = NULL,
    @IdServicio int = NULL,
    @FechaCreacionDesde datetime = NULL,
    @FechaCreacionHasta datetime = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT s1.Carpeta, d.Demoras, d.Descripcion, s1.Despachante, d.FechaCreacion AS FechaDemora
    FROM SeguimientoDemoras d
    INNER JOIN SeguimientoEstado1 s1 ON s1.Id = d.IdSeguimiento
    WHERE (@CodigoEstablecimiento IS NULL OR s1.CodigoEstablecimiento = @CodigoEstablecimiento)
      AND (@IdServicio IS NULL OR s1.IdServicio = @IdServicio)
      AND (@FechaCreacionDesde IS NULL OR s1.FechaCreacion >= @FechaCreacionDesde)
      AND (@FechaCreacionHasta IS NULL OR s1.FechaCreacion <= @FechaCreacionHasta)
    ORDER BY s1.Carpeta
END
GO
