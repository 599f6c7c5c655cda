-- Part 004 (Privenex.DAO.Seguimiento, src/DA N-Z and src/DAL):
-- reports, status reports, report caches, database settings, tab captions, bank transfer data.
-- Tables and the procedures these DA classes call. Generated CRUD shape: XInsert (RETURN 0, new id in
-- the OUTPUT parameter where the caller reads one), XUpdate and XDelete (row count), XLoadAll,
-- XLoadByPrimaryKey, XLoadDynamically (a NULL parameter means no filter), XLoadSearch (text columns
-- match as LIKE '%value%'). Parameters the caller does not send take their NULL default.

CREATE TABLE Reportes (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Nombre nvarchar(200),
    Descripcion nvarchar(500),
    IdServicio int,
    Compiled int,
    CacheSql nvarchar(4000)
)
GO

CREATE PROCEDURE sp_ReportesInsert
    @Id int = NULL OUTPUT,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @IdServicio int = NULL,
    @Compiled int = NULL,
    @CacheSql nvarchar(4000) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Reportes (Nombre, Descripcion, IdServicio, Compiled, CacheSql)
    VALUES (@Nombre, @Descripcion, @IdServicio, @Compiled, @CacheSql)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_ReportesUpdate
    @Id int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @IdServicio int = NULL,
    @Compiled int = NULL,
    @CacheSql nvarchar(4000) = NULL
AS
BEGIN
    UPDATE Reportes SET
        Nombre = @Nombre,
        Descripcion = @Descripcion,
        IdServicio = @IdServicio,
        Compiled = @Compiled,
        CacheSql = @CacheSql
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_ReportesDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM Reportes WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_ReportesLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Descripcion, IdServicio, Compiled, CacheSql
    FROM Reportes
END
GO

CREATE PROCEDURE sp_ReportesLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Descripcion, IdServicio, Compiled, CacheSql
    FROM Reportes
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_ReportesLoadDynamically
    @Id int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @IdServicio int = NULL,
    @Compiled int = NULL,
    @CacheSql nvarchar(4000) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Descripcion, IdServicio, Compiled, CacheSql
    FROM Reportes
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@IdServicio IS NULL OR IdServicio = @IdServicio)
      AND (@Compiled IS NULL OR Compiled = @Compiled)
      AND (@CacheSql IS NULL OR CacheSql = @CacheSql)
END
GO

CREATE PROCEDURE sp_ReportesLoadSearch
    @Id int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @IdServicio int = NULL,
    @Compiled int = NULL,
    @CacheSql nvarchar(4000) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Nombre, Descripcion, IdServicio, Compiled, CacheSql
    FROM Reportes
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Nombre IS NULL OR Nombre LIKE '%' + @Nombre + '%')
      AND (@Descripcion IS NULL OR Descripcion LIKE '%' + @Descripcion + '%')
      AND (@IdServicio IS NULL OR IdServicio = @IdServicio)
      AND (@Compiled IS NULL OR Compiled = @Compiled)
      AND (@CacheSql IS NULL OR CacheSql LIKE '%' + @CacheSql + '%')
END
GO

-- Status reports over SeguimientoOperaciones: @TipoDespacho is a sub-regime prefix, @TipoFecha picks the
-- date the range applies to (1 creation, 2 arrival, 4 officialisation), @Oficializada 0/1, @Cliente LIKE.

CREATE PROCEDURE sp_ReporteWebSeguimiento
    @TipoDespacho nvarchar(20) = NULL,
    @TipoFecha int = NULL,
    @FechaInicio datetime = NULL,
    @FechaFin datetime = NULL,
    @Oficializada int = NULL,
    @Cliente nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Cliente, VuestraReferencia, ServicioNombre, NombreOperacion, SubRegimen, Despacho,
        FechaCreacion, FechaArribo, FechaOficializacion, Canal, Oficializado
    FROM SeguimientoOperaciones
    WHERE (@TipoDespacho IS NULL OR SubRegimen LIKE @TipoDespacho + '%')
      AND (@Oficializada IS NULL OR FlagOficializado = @Oficializada)
      AND (@Cliente IS NULL OR Cliente LIKE '%' + @Cliente + '%')
      AND (@FechaInicio IS NULL OR (CASE WHEN @TipoFecha = 2 THEN FechaArribo WHEN @TipoFecha = 4 THEN FechaOficializacion ELSE FechaCreacion END) >= @FechaInicio)
      AND (@FechaFin IS NULL OR (CASE WHEN @TipoFecha = 2 THEN FechaArribo WHEN @TipoFecha = 4 THEN FechaOficializacion ELSE FechaCreacion END) <= @FechaFin)
    ORDER BY Carpeta
END
GO

CREATE PROCEDURE sp_ReporteStatusZalbevik
    @TipoDespacho nvarchar(20) = NULL,
    @TipoFecha int = NULL,
    @FechaInicio datetime = NULL,
    @FechaFin datetime = NULL,
    @Oficializada int = NULL,
    @Cliente nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Cliente, VuestraReferencia, ServicioNombre, NombreOperacion, SubRegimen, Despacho,
        FechaCreacion, FechaArribo, FechaOficializacion, Canal, Oficializado
    FROM SeguimientoOperaciones
    WHERE (@TipoDespacho IS NULL OR SubRegimen LIKE @TipoDespacho + '%')
      AND (@Oficializada IS NULL OR FlagOficializado = @Oficializada)
      AND (@Cliente IS NULL OR Cliente LIKE '%' + @Cliente + '%')
      AND (@FechaInicio IS NULL OR (CASE WHEN @TipoFecha = 2 THEN FechaArribo WHEN @TipoFecha = 4 THEN FechaOficializacion ELSE FechaCreacion END) >= @FechaInicio)
      AND (@FechaFin IS NULL OR (CASE WHEN @TipoFecha = 2 THEN FechaArribo WHEN @TipoFecha = 4 THEN FechaOficializacion ELSE FechaCreacion END) <= @FechaFin)
    ORDER BY Carpeta
END
GO

CREATE PROCEDURE sp_ReporteStatusDRAVARIO
    @TipoDespacho nvarchar(20) = NULL,
    @TipoFecha int = NULL,
    @FechaInicio datetime = NULL,
    @FechaFin datetime = NULL,
    @Oficializada int = NULL,
    @Cliente nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Cliente, VuestraReferencia, ServicioNombre, NombreOperacion, SubRegimen, Despacho,
        FechaCreacion, FechaArribo, FechaOficializacion, Canal, Oficializado
    FROM SeguimientoOperaciones
    WHERE (@TipoDespacho IS NULL OR SubRegimen LIKE @TipoDespacho + '%')
      AND (@Oficializada IS NULL OR FlagOficializado = @Oficializada)
      AND (@Cliente IS NULL OR Cliente LIKE '%' + @Cliente + '%')
      AND (@FechaInicio IS NULL OR (CASE WHEN @TipoFecha = 2 THEN FechaArribo WHEN @TipoFecha = 4 THEN FechaOficializacion ELSE FechaCreacion END) >= @FechaInicio)
      AND (@FechaFin IS NULL OR (CASE WHEN @TipoFecha = 2 THEN FechaArribo WHEN @TipoFecha = 4 THEN FechaOficializacion ELSE FechaCreacion END) <= @FechaFin)
    ORDER BY Carpeta
END
GO

CREATE PROCEDURE sp_ReporteStatusDRAVARIOCompleto
    @TipoDespacho nvarchar(20) = NULL,
    @TipoFecha int = NULL,
    @FechaInicio datetime = NULL,
    @FechaFin datetime = NULL,
    @Oficializada int = NULL,
    @Cliente nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Cliente, VuestraReferencia, ServicioNombre, NombreOperacion, SubRegimen, Despacho,
        FechaCreacion, FechaArribo, FechaOficializacion, Canal, Oficializado
    FROM SeguimientoOperaciones
    WHERE (@TipoDespacho IS NULL OR SubRegimen LIKE @TipoDespacho + '%')
      AND (@Oficializada IS NULL OR FlagOficializado = @Oficializada)
      AND (@Cliente IS NULL OR Cliente LIKE '%' + @Cliente + '%')
      AND (@FechaInicio IS NULL OR (CASE WHEN @TipoFecha = 2 THEN FechaArribo WHEN @TipoFecha = 4 THEN FechaOficializacion ELSE FechaCreacion END) >= @FechaInicio)
      AND (@FechaFin IS NULL OR (CASE WHEN @TipoFecha = 2 THEN FechaArribo WHEN @TipoFecha = 4 THEN FechaOficializacion ELSE FechaCreacion END) <= @FechaFin)
    ORDER BY Carpeta
END
GO

CREATE PROCEDURE sp_ReporteSimiDRAVARIO
    @TipoDespacho nvarchar(20) = NULL,
    @TipoFecha int = NULL,
    @FechaInicio datetime = NULL,
    @FechaFin datetime = NULL,
    @Oficializada int = NULL,
    @Cliente nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Cliente, VuestraReferencia, ServicioNombre, NombreOperacion, SubRegimen, Despacho,
        FechaCreacion, FechaArribo, FechaOficializacion, Canal, Oficializado
    FROM SeguimientoOperaciones
    WHERE (@TipoDespacho IS NULL OR SubRegimen LIKE @TipoDespacho + '%')
      AND (@Oficializada IS NULL OR FlagOficializado = @Oficializada)
      AND (@Cliente IS NULL OR Cliente LIKE '%' + @Cliente + '%')
      AND (@FechaInicio IS NULL OR (CASE WHEN @TipoFecha = 2 THEN FechaArribo WHEN @TipoFecha = 4 THEN FechaOficializacion ELSE FechaCreacion END) >= @FechaInicio)
      AND (@FechaFin IS NULL OR (CASE WHEN @TipoFecha = 2 THEN FechaArribo WHEN @TipoFecha = 4 THEN FechaOficializacion ELSE FechaCreacion END) <= @FechaFin)
      AND SubRegimen IN ('SIMI', 'SIRA', 'DJAI', 'SEDI')
    ORDER BY Carpeta
END
GO

CREATE PROCEDURE sp_ReporteTemporalesDescarga
    @TipoDespacho nvarchar(20) = NULL,
    @TipoFecha int = NULL,
    @FechaInicio datetime = NULL,
    @FechaFin datetime = NULL,
    @Oficializada int = NULL,
    @Cliente nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Cliente, VuestraReferencia, ServicioNombre, NombreOperacion, SubRegimen, Despacho,
        FechaCreacion, FechaArribo, FechaOficializacion, Canal, Oficializado
    FROM SeguimientoOperaciones
    WHERE (@TipoDespacho IS NULL OR SubRegimen LIKE @TipoDespacho + '%')
      AND (@Oficializada IS NULL OR FlagOficializado = @Oficializada)
      AND (@Cliente IS NULL OR Cliente LIKE '%' + @Cliente + '%')
      AND (@FechaInicio IS NULL OR (CASE WHEN @TipoFecha = 2 THEN FechaArribo WHEN @TipoFecha = 4 THEN FechaOficializacion ELSE FechaCreacion END) >= @FechaInicio)
      AND (@FechaFin IS NULL OR (CASE WHEN @TipoFecha = 2 THEN FechaArribo WHEN @TipoFecha = 4 THEN FechaOficializacion ELSE FechaCreacion END) <= @FechaFin)
      AND (SubRegimen LIKE '%IT%' OR SubRegimen LIKE '%ET%')
    ORDER BY Carpeta
END
GO

-- Folders officialised more than one day after they were created.
CREATE PROCEDURE sp_ReporteOperacionesOficializadasMasDeUnDia
    @TipoDespacho nvarchar(20) = NULL,
    @TipoFecha int = NULL,
    @FechaInicio datetime = NULL,
    @FechaFin datetime = NULL,
    @Oficializada int = NULL,
    @Cliente nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Cliente, VuestraReferencia, ServicioNombre, NombreOperacion, SubRegimen, Despacho,
        FechaCreacion, FechaArribo, FechaOficializacion, Canal, Oficializado
    FROM SeguimientoOperaciones
    WHERE (@TipoDespacho IS NULL OR SubRegimen LIKE @TipoDespacho + '%')
      AND (@Oficializada IS NULL OR FlagOficializado = @Oficializada)
      AND (@Cliente IS NULL OR Cliente LIKE '%' + @Cliente + '%')
      AND (@FechaInicio IS NULL OR (CASE WHEN @TipoFecha = 2 THEN FechaArribo WHEN @TipoFecha = 4 THEN FechaOficializacion ELSE FechaCreacion END) >= @FechaInicio)
      AND (@FechaFin IS NULL OR (CASE WHEN @TipoFecha = 2 THEN FechaArribo WHEN @TipoFecha = 4 THEN FechaOficializacion ELSE FechaCreacion END) <= @FechaFin)
      AND FechaOficializacion IS NOT NULL AND DATEDIFF(dd, FechaCreacion, FechaOficializacion) > 1
    ORDER BY Carpeta
END
GO

-- Caches that ReporteStatusCacheDA empties (deleteCache, deleteCacheDRAVARIO).
CREATE TABLE ReporteStatusCache (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Carpeta nvarchar(200),
    Fecha datetime
)
GO
CREATE TABLE ReporteStatusDRAVARIOCompleto (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Carpeta nvarchar(200),
    Fecha datetime
)
GO
-- Settings stored in the database (ParametrosConfiguracionDA: a missing name is inserted with its default).
CREATE TABLE ParametrosConfiguracion (
    Nombre nvarchar(200) PRIMARY KEY,
    Valor nvarchar(1000),
    Descripcion nvarchar(1000)
)
GO

CREATE TABLE SolapasNombres (
    Id int IDENTITY(1,1) PRIMARY KEY,
    SolapaSeguimiento nvarchar(200),
    SolapaTemplate nvarchar(200),
    Visible int,
    Label nvarchar(200),
    Orden int,
    Estado int,
    IdServicio int,
    SolapaDefault int
)
GO

CREATE PROCEDURE sp_SolapasNombresInsert
    @Id int = NULL OUTPUT,
    @SolapaSeguimiento nvarchar(200) = NULL,
    @SolapaTemplate nvarchar(200) = NULL,
    @Visible int = NULL,
    @Label nvarchar(200) = NULL,
    @Orden int = NULL,
    @Estado int = NULL,
    @IdServicio int = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SolapasNombres (SolapaSeguimiento, SolapaTemplate, Visible, Label, Orden, Estado, IdServicio)
    VALUES (@SolapaSeguimiento, @SolapaTemplate, @Visible, @Label, @Orden, @Estado, @IdServicio)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_SolapasNombresLoadDynamically
    @Id int = NULL,
    @SolapaSeguimiento nvarchar(200) = NULL,
    @SolapaTemplate nvarchar(200) = NULL,
    @Visible int = NULL,
    @Label nvarchar(200) = NULL,
    @Orden int = NULL,
    @Estado int = NULL,
    @IdServicio int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, SolapaSeguimiento, SolapaTemplate, Visible, Label, Orden, Estado, IdServicio, SolapaDefault
    FROM SolapasNombres
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@SolapaSeguimiento IS NULL OR SolapaSeguimiento = @SolapaSeguimiento)
      AND (@SolapaTemplate IS NULL OR SolapaTemplate = @SolapaTemplate)
      AND (@Visible IS NULL OR Visible = @Visible)
      AND (@Label IS NULL OR Label = @Label)
      AND (@Orden IS NULL OR Orden = @Orden)
      AND (@Estado IS NULL OR Estado = @Estado)
      AND (@IdServicio IS NULL OR IdServicio = @IdServicio)
END
GO

CREATE TABLE SolapasNombresV2 (
    Id int IDENTITY(1,1) PRIMARY KEY,
    SolapaSeguimiento nvarchar(200),
    SolapaTemplate nvarchar(200),
    Label nvarchar(200),
    Estado int
)
GO

CREATE PROCEDURE sp_SolapasNombresV2Insert
    @Id int = NULL OUTPUT,
    @SolapaSeguimiento nvarchar(200) = NULL,
    @SolapaTemplate nvarchar(200) = NULL,
    @Label nvarchar(200) = NULL,
    @Estado int = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SolapasNombresV2 (SolapaSeguimiento, SolapaTemplate, Label, Estado)
    VALUES (@SolapaSeguimiento, @SolapaTemplate, @Label, @Estado)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_SolapasNombresV2Update
    @Id int = NULL,
    @SolapaSeguimiento nvarchar(200) = NULL,
    @SolapaTemplate nvarchar(200) = NULL,
    @Label nvarchar(200) = NULL,
    @Estado int = NULL
AS
BEGIN
    UPDATE SolapasNombresV2 SET
        SolapaTemplate = @SolapaTemplate,
        Label = @Label,
        Estado = @Estado
    WHERE SolapaSeguimiento = @SolapaSeguimiento
END
GO

CREATE PROCEDURE sp_SolapasNombresV2Delete
    @SolapaSeguimiento nvarchar(200) = NULL
AS
BEGIN
    DELETE FROM SolapasNombresV2 WHERE SolapaSeguimiento = @SolapaSeguimiento
END
GO

CREATE PROCEDURE sp_SolapasNombresV2LoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, SolapaSeguimiento, SolapaTemplate, Label, Estado
    FROM SolapasNombresV2
END
GO

CREATE PROCEDURE sp_SolapasNombresV2LoadByPrimaryKey
    @SolapaSeguimiento nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, SolapaSeguimiento, SolapaTemplate, Label, Estado
    FROM SolapasNombresV2
    WHERE SolapaSeguimiento = @SolapaSeguimiento
END
GO

CREATE PROCEDURE sp_SolapasNombresV2LoadDynamically
    @Id int = NULL,
    @SolapaSeguimiento nvarchar(200) = NULL,
    @SolapaTemplate nvarchar(200) = NULL,
    @Label nvarchar(200) = NULL,
    @Estado int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, SolapaSeguimiento, SolapaTemplate, Label, Estado
    FROM SolapasNombresV2
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@SolapaSeguimiento IS NULL OR SolapaSeguimiento = @SolapaSeguimiento)
      AND (@SolapaTemplate IS NULL OR SolapaTemplate = @SolapaTemplate)
      AND (@Label IS NULL OR Label = @Label)
      AND (@Estado IS NULL OR Estado = @Estado)
END
GO

CREATE TABLE SolapasServicios (
    SolapaSeguimiento nvarchar(200),
    IdServicio int,
    Visible int,
    Orden int,
    SolapaDefault int,
    PRIMARY KEY (SolapaSeguimiento, IdServicio)
)
GO

CREATE PROCEDURE sp_SolapasServiciosInsert
    @SolapaSeguimiento nvarchar(200) = NULL,
    @IdServicio int = NULL,
    @Visible int = NULL,
    @Orden int = NULL,
    @SolapaDefault int = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SolapasServicios (SolapaSeguimiento, IdServicio, Visible, Orden, SolapaDefault)
    VALUES (@SolapaSeguimiento, @IdServicio, @Visible, @Orden, @SolapaDefault)
    RETURN 0
END
GO

CREATE PROCEDURE sp_SolapasServiciosUpdate
    @SolapaSeguimiento nvarchar(200) = NULL,
    @IdServicio int = NULL,
    @Visible int = NULL,
    @Orden int = NULL,
    @SolapaDefault int = NULL
AS
BEGIN
    UPDATE SolapasServicios SET
        Visible = @Visible,
        Orden = @Orden,
        SolapaDefault = @SolapaDefault
    WHERE SolapaSeguimiento = @SolapaSeguimiento AND IdServicio = @IdServicio
END
GO

CREATE PROCEDURE sp_SolapasServiciosDelete
    @SolapaSeguimiento nvarchar(200) = NULL,
    @IdServicio int = NULL
AS
BEGIN
    DELETE FROM SolapasServicios WHERE SolapaSeguimiento = @SolapaSeguimiento AND IdServicio = @IdServicio
END
GO

CREATE PROCEDURE sp_SolapasServiciosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT SolapaSeguimiento, IdServicio, Visible, Orden, SolapaDefault
    FROM SolapasServicios
END
GO

CREATE PROCEDURE sp_SolapasServiciosLoadByPrimaryKey
    @SolapaSeguimiento nvarchar(200) = NULL,
    @IdServicio int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT SolapaSeguimiento, IdServicio, Visible, Orden, SolapaDefault
    FROM SolapasServicios
    WHERE SolapaSeguimiento = @SolapaSeguimiento AND IdServicio = @IdServicio
END
GO

CREATE PROCEDURE sp_SolapasServiciosLoadDynamically
    @SolapaSeguimiento nvarchar(200) = NULL,
    @IdServicio int = NULL,
    @Visible int = NULL,
    @Orden int = NULL,
    @SolapaDefault int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT SolapaSeguimiento, IdServicio, Visible, Orden, SolapaDefault
    FROM SolapasServicios
    WHERE (@SolapaSeguimiento IS NULL OR SolapaSeguimiento = @SolapaSeguimiento)
      AND (@IdServicio IS NULL OR IdServicio = @IdServicio)
      AND (@Visible IS NULL OR Visible = @Visible)
      AND (@Orden IS NULL OR Orden = @Orden)
      AND (@SolapaDefault IS NULL OR SolapaDefault = @SolapaDefault)
END
GO

-- Bank transfer data per establishment for the budget mail (V_DatosTransferenciaSolicitudDA).
CREATE TABLE DatosTransferenciaSolicitud (
    Generadorid int IDENTITY(1,1) PRIMARY KEY,
    BancoNombre nvarchar(200),
    BancoCC nvarchar(200),
    TitularCuenta nvarchar(200),
    CuitCuenta nvarchar(20),
    CBU nvarchar(30),
    CuitDespaduana nvarchar(20),
    CodigoEstablecimiento int
)
GO
CREATE PROCEDURE sp_DatosTransferenciaSolicitud
    @Generadorid int = NULL,
    @CodigoEstablecimiento int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, BancoNombre, BancoCC, TitularCuenta, CuitCuenta, CBU, CuitDespaduana, CodigoEstablecimiento
    FROM DatosTransferenciaSolicitud
    WHERE (@Generadorid IS NULL OR Generadorid = @Generadorid)
      AND (@CodigoEstablecimiento IS NULL OR CodigoEstablecimiento = @CodigoEstablecimiento)
END
GO
INSERT INTO DatosTransferenciaSolicitud (BancoNombre, BancoCC, TitularCuenta, CuitCuenta, CBU, CuitDespaduana, CodigoEstablecimiento)
VALUES ('Banco de la Nacion Argentina', '1234-567/8', 'Privenex S.A.', '30-70000000-1', '0110123430012345678901', '30-70000000-1', 1)
GO
