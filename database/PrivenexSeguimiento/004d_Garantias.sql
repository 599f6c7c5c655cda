-- Part 004 (Privenex.DAO.Seguimiento, src/DA N-Z and src/DAL):
-- guarantees, guarantee types, stamps.
-- Tables and the procedures these DA classes call. Generated CRUD shape: XInsert (RETURN 0, new id in
-- the OUTPUT parameter where the caller reads one), XUpdate and XDelete (row count), XLoadAll,
-- XLoadByPrimaryKey, XLoadDynamically (a NULL parameter means no filter), XLoadSearch (text columns
-- match as LIKE '%value%'). Parameters the caller does not send take their NULL default.

CREATE TABLE TipoGarantia (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Nombre nvarchar(200),
    Descripcion nvarchar(500)
)
GO

CREATE PROCEDURE sp_TipoGarantiaInsert
    @ID int = NULL OUTPUT,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO TipoGarantia (Nombre, Descripcion)
    VALUES (@Nombre, @Descripcion)
    SET @ID = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_TipoGarantiaUpdate
    @ID int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    UPDATE TipoGarantia SET
        Nombre = @Nombre,
        Descripcion = @Descripcion
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_TipoGarantiaDelete
    @ID int = NULL
AS
BEGIN
    DELETE FROM TipoGarantia WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_TipoGarantiaLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Nombre, Descripcion
    FROM TipoGarantia
END
GO

CREATE PROCEDURE sp_TipoGarantiaLoadByPrimaryKey
    @ID int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Nombre, Descripcion
    FROM TipoGarantia
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_TipoGarantiaLoadDynamically
    @ID int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Nombre, Descripcion
    FROM TipoGarantia
    WHERE (@ID IS NULL OR ID = @ID)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
END
GO

CREATE TABLE SeguimientoGarantias (
    Id int,
    Carpeta nvarchar(200),
    Cliente nvarchar(200),
    VuestraReferencia nvarchar(200),
    NumeroOficializacion nvarchar(200),
    FechaOficializacion datetime,
    NRO_LINEA nvarchar(200),
    NRO_GARANTIA nvarchar(200),
    CODIGO_MOTIVO nvarchar(200),
    MONTO_AFECTADO nvarchar(200),
    IDN_DESPACHO nvarchar(200),
    IdCompania int,
    InstBancaria int,
    PriceList int,
    Catalogo int,
    DeclaracionExpo int,
    Muestra int,
    Parcial2 int,
    FechaMemoAfip datetime,
    FechaPresentacionDescargo datetime,
    IdTipoGarantia int,
    IdEstadoGarantia int,
    FechaDeEntrega datetime,
    FechaDeCumplido datetime,
    FechaCreacion datetime,
    FechaActualizado datetime,
    FechaModificado datetime,
    FechaCopiaParcial datetime,
    VencimientoPresentacionCO datetime,
    FechaPostLibramiento datetime,
    FechaRatificacion datetime,
    PRIMARY KEY (Id, NRO_LINEA)
)
GO

CREATE PROCEDURE sp_SeguimientoGarantiasInsert
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @Cliente nvarchar(200) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @NRO_LINEA nvarchar(200) = NULL,
    @NRO_GARANTIA nvarchar(200) = NULL,
    @CODIGO_MOTIVO nvarchar(200) = NULL,
    @MONTO_AFECTADO nvarchar(200) = NULL,
    @IDN_DESPACHO nvarchar(200) = NULL,
    @IdCompania int = NULL,
    @InstBancaria int = NULL,
    @PriceList int = NULL,
    @Catalago int = NULL,
    @DeclaracionExpo int = NULL,
    @Muestra int = NULL,
    @Parcial2 int = NULL,
    @FechaMemoAfip datetime = NULL,
    @FechaPresentacionDescargo datetime = NULL,
    @IdTipoGarantia int = NULL,
    @IdEstadoGarantia int = NULL,
    @FechaDeEntrega datetime = NULL,
    @FechaDeCumplido datetime = NULL,
    @FechaCreacion datetime = NULL,
    @FechaActualizado datetime = NULL,
    @FechaModificado datetime = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoGarantias (Id, Carpeta, Cliente, VuestraReferencia, NumeroOficializacion, FechaOficializacion, NRO_LINEA,
        NRO_GARANTIA, CODIGO_MOTIVO, MONTO_AFECTADO, IDN_DESPACHO, IdCompania, InstBancaria, PriceList,
        Catalogo, DeclaracionExpo, Muestra, Parcial2, FechaMemoAfip, FechaPresentacionDescargo,
        IdTipoGarantia, IdEstadoGarantia, FechaDeEntrega, FechaDeCumplido, FechaCreacion, FechaActualizado,
        FechaModificado)
    VALUES (@Id, @Carpeta, @Cliente, @VuestraReferencia, @NumeroOficializacion, @FechaOficializacion,
        @NRO_LINEA, @NRO_GARANTIA, @CODIGO_MOTIVO, @MONTO_AFECTADO, @IDN_DESPACHO, @IdCompania,
        @InstBancaria, @PriceList, @Catalago, @DeclaracionExpo, @Muestra, @Parcial2, @FechaMemoAfip,
        @FechaPresentacionDescargo, @IdTipoGarantia, @IdEstadoGarantia, @FechaDeEntrega, @FechaDeCumplido,
        @FechaCreacion, @FechaActualizado, @FechaModificado)
    RETURN 0
END
GO

CREATE PROCEDURE sp_SeguimientoGarantiasUpdate
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @Cliente nvarchar(200) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @NRO_LINEA nvarchar(200) = NULL,
    @NRO_GARANTIA nvarchar(200) = NULL,
    @CODIGO_MOTIVO nvarchar(200) = NULL,
    @MONTO_AFECTADO nvarchar(200) = NULL,
    @IDN_DESPACHO nvarchar(200) = NULL,
    @IdCompania int = NULL,
    @InstBancaria int = NULL,
    @PriceList int = NULL,
    @Catalago int = NULL,
    @DeclaracionExpo int = NULL,
    @Muestra int = NULL,
    @Parcial2 int = NULL,
    @FechaMemoAfip datetime = NULL,
    @FechaPresentacionDescargo datetime = NULL,
    @IdTipoGarantia int = NULL,
    @IdEstadoGarantia int = NULL,
    @FechaDeEntrega datetime = NULL,
    @FechaDeCumplido datetime = NULL,
    @FechaCreacion datetime = NULL,
    @FechaActualizado datetime = NULL,
    @FechaModificado datetime = NULL
AS
BEGIN
    UPDATE SeguimientoGarantias SET
        Carpeta = @Carpeta,
        Cliente = @Cliente,
        VuestraReferencia = @VuestraReferencia,
        NumeroOficializacion = @NumeroOficializacion,
        FechaOficializacion = @FechaOficializacion,
        NRO_LINEA = @NRO_LINEA,
        NRO_GARANTIA = @NRO_GARANTIA,
        CODIGO_MOTIVO = @CODIGO_MOTIVO,
        MONTO_AFECTADO = @MONTO_AFECTADO,
        IDN_DESPACHO = @IDN_DESPACHO,
        IdCompania = @IdCompania,
        InstBancaria = @InstBancaria,
        PriceList = @PriceList,
        Catalogo = @Catalago,
        DeclaracionExpo = @DeclaracionExpo,
        Muestra = @Muestra,
        Parcial2 = @Parcial2,
        FechaMemoAfip = @FechaMemoAfip,
        FechaPresentacionDescargo = @FechaPresentacionDescargo,
        IdTipoGarantia = @IdTipoGarantia,
        IdEstadoGarantia = @IdEstadoGarantia,
        FechaDeEntrega = @FechaDeEntrega,
        FechaDeCumplido = @FechaDeCumplido,
        FechaCreacion = @FechaCreacion,
        FechaActualizado = @FechaActualizado,
        FechaModificado = @FechaModificado
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoGarantiasDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoGarantias WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoGarantiasLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Cliente, VuestraReferencia, NumeroOficializacion, FechaOficializacion, NRO_LINEA,
        NRO_GARANTIA, CODIGO_MOTIVO, MONTO_AFECTADO, IDN_DESPACHO, IdCompania, InstBancaria, PriceList,
        Catalogo, DeclaracionExpo, Muestra, Parcial2, FechaMemoAfip, FechaPresentacionDescargo,
        IdTipoGarantia, IdEstadoGarantia, FechaDeEntrega, FechaDeCumplido, FechaCreacion, FechaActualizado,
        FechaModificado, FechaCopiaParcial, VencimientoPresentacionCO, FechaPostLibramiento,
        FechaRatificacion
    FROM SeguimientoGarantias
END
GO

CREATE PROCEDURE sp_SeguimientoGarantiasLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Cliente, VuestraReferencia, NumeroOficializacion, FechaOficializacion, NRO_LINEA,
        NRO_GARANTIA, CODIGO_MOTIVO, MONTO_AFECTADO, IDN_DESPACHO, IdCompania, InstBancaria, PriceList,
        Catalogo, DeclaracionExpo, Muestra, Parcial2, FechaMemoAfip, FechaPresentacionDescargo,
        IdTipoGarantia, IdEstadoGarantia, FechaDeEntrega, FechaDeCumplido, FechaCreacion, FechaActualizado,
        FechaModificado, FechaCopiaParcial, VencimientoPresentacionCO, FechaPostLibramiento,
        FechaRatificacion
    FROM SeguimientoGarantias
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoGarantiasLoadDynamically
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @Cliente nvarchar(200) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @NRO_LINEA nvarchar(200) = NULL,
    @NRO_GARANTIA nvarchar(200) = NULL,
    @CODIGO_MOTIVO nvarchar(200) = NULL,
    @MONTO_AFECTADO nvarchar(200) = NULL,
    @IDN_DESPACHO nvarchar(200) = NULL,
    @IdCompania int = NULL,
    @InstBancaria int = NULL,
    @PriceList int = NULL,
    @Catalago int = NULL,
    @DeclaracionExpo int = NULL,
    @Muestra int = NULL,
    @Parcial2 int = NULL,
    @FechaMemoAfip datetime = NULL,
    @FechaPresentacionDescargo datetime = NULL,
    @IdTipoGarantia int = NULL,
    @IdEstadoGarantia int = NULL,
    @FechaDeEntrega datetime = NULL,
    @FechaDeCumplido datetime = NULL,
    @FechaCreacion datetime = NULL,
    @FechaActualizado datetime = NULL,
    @FechaModificado datetime = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Cliente, VuestraReferencia, NumeroOficializacion, FechaOficializacion, NRO_LINEA,
        NRO_GARANTIA, CODIGO_MOTIVO, MONTO_AFECTADO, IDN_DESPACHO, IdCompania, InstBancaria, PriceList,
        Catalogo, DeclaracionExpo, Muestra, Parcial2, FechaMemoAfip, FechaPresentacionDescargo,
        IdTipoGarantia, IdEstadoGarantia, FechaDeEntrega, FechaDeCumplido, FechaCreacion, FechaActualizado,
        FechaModificado, FechaCopiaParcial, VencimientoPresentacionCO, FechaPostLibramiento,
        FechaRatificacion
    FROM SeguimientoGarantias
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@Cliente IS NULL OR Cliente = @Cliente)
      AND (@VuestraReferencia IS NULL OR VuestraReferencia = @VuestraReferencia)
      AND (@NumeroOficializacion IS NULL OR NumeroOficializacion = @NumeroOficializacion)
      AND (@FechaOficializacion IS NULL OR FechaOficializacion = @FechaOficializacion)
      AND (@NRO_LINEA IS NULL OR NRO_LINEA = @NRO_LINEA)
      AND (@NRO_GARANTIA IS NULL OR NRO_GARANTIA = @NRO_GARANTIA)
      AND (@CODIGO_MOTIVO IS NULL OR CODIGO_MOTIVO = @CODIGO_MOTIVO)
      AND (@MONTO_AFECTADO IS NULL OR MONTO_AFECTADO = @MONTO_AFECTADO)
      AND (@IDN_DESPACHO IS NULL OR IDN_DESPACHO = @IDN_DESPACHO)
      AND (@IdCompania IS NULL OR IdCompania = @IdCompania)
      AND (@InstBancaria IS NULL OR InstBancaria = @InstBancaria)
      AND (@PriceList IS NULL OR PriceList = @PriceList)
      AND (@Catalago IS NULL OR Catalogo = @Catalago)
      AND (@DeclaracionExpo IS NULL OR DeclaracionExpo = @DeclaracionExpo)
      AND (@Muestra IS NULL OR Muestra = @Muestra)
      AND (@Parcial2 IS NULL OR Parcial2 = @Parcial2)
      AND (@FechaMemoAfip IS NULL OR FechaMemoAfip = @FechaMemoAfip)
      AND (@FechaPresentacionDescargo IS NULL OR FechaPresentacionDescargo = @FechaPresentacionDescargo)
      AND (@IdTipoGarantia IS NULL OR IdTipoGarantia = @IdTipoGarantia)
      AND (@IdEstadoGarantia IS NULL OR IdEstadoGarantia = @IdEstadoGarantia)
      AND (@FechaDeEntrega IS NULL OR FechaDeEntrega = @FechaDeEntrega)
      AND (@FechaDeCumplido IS NULL OR FechaDeCumplido = @FechaDeCumplido)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@FechaActualizado IS NULL OR FechaActualizado = @FechaActualizado)
      AND (@FechaModificado IS NULL OR FechaModificado = @FechaModificado)
END
GO

CREATE TABLE SeguimientoGarantiasDatos (
    Id int IDENTITY(1,1) PRIMARY KEY,
    IdSeguimiento int,
    NRO_LINEA nvarchar(200),
    IdCompania int,
    InstBancaria int,
    PriceList int,
    Catalago int,
    DeclaracionExpo int,
    Muestra int,
    Parcial2 int,
    FechaMemoAfip datetime,
    FechaPresentacionDescargo datetime,
    IdTipoGarantia int,
    IdEstadoGarantia int,
    FechaDeEntrega datetime,
    FechaDeCumplido datetime,
    Despacho nvarchar(200),
    FechaCreacion datetime,
    FechaActualizado datetime,
    FechaModificado datetime,
    FechaCopiaParcial datetime,
    VencimientoPresentacionCO datetime,
    FechaPostLibramiento datetime,
    FechaRatificacion datetime
)
GO

CREATE PROCEDURE sp_SeguimientoGarantiasDatosInsert
    @Id int = NULL OUTPUT,
    @IdSeguimiento int = NULL,
    @NRO_LINEA nvarchar(200) = NULL,
    @IdCompania int = NULL,
    @InstBancaria int = NULL,
    @PriceList int = NULL,
    @Catalago int = NULL,
    @DeclaracionExpo int = NULL,
    @Muestra int = NULL,
    @Parcial2 int = NULL,
    @FechaMemoAfip datetime = NULL,
    @FechaPresentacionDescargo datetime = NULL,
    @IdTipoGarantia int = NULL,
    @IdEstadoGarantia int = NULL,
    @FechaDeEntrega datetime = NULL,
    @FechaDeCumplido datetime = NULL,
    @Despacho nvarchar(200) = NULL,
    @FechaCreacion datetime = NULL,
    @FechaActualizado datetime = NULL,
    @FechaModificado datetime = NULL,
    @FechaCopiaParcial datetime = NULL,
    @VencimientoPresentacionCO datetime = NULL,
    @FechaPostLibramiento datetime = NULL,
    @FechaRatificacion datetime = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoGarantiasDatos (IdSeguimiento, NRO_LINEA, IdCompania, InstBancaria, PriceList, Catalago, DeclaracionExpo, Muestra,
        Parcial2, FechaMemoAfip, FechaPresentacionDescargo, IdTipoGarantia, IdEstadoGarantia,
        FechaDeEntrega, FechaDeCumplido, Despacho, FechaCreacion, FechaActualizado, FechaModificado,
        FechaCopiaParcial, VencimientoPresentacionCO, FechaPostLibramiento, FechaRatificacion)
    VALUES (@IdSeguimiento, @NRO_LINEA, @IdCompania, @InstBancaria, @PriceList, @Catalago, @DeclaracionExpo,
        @Muestra, @Parcial2, @FechaMemoAfip, @FechaPresentacionDescargo, @IdTipoGarantia, @IdEstadoGarantia,
        @FechaDeEntrega, @FechaDeCumplido, @Despacho, @FechaCreacion, @FechaActualizado, @FechaModificado,
        @FechaCopiaParcial, @VencimientoPresentacionCO, @FechaPostLibramiento, @FechaRatificacion)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_SeguimientoGarantiasDatosUpdate
    @Id int = NULL,
    @IdSeguimiento int = NULL,
    @NRO_LINEA nvarchar(200) = NULL,
    @IdCompania int = NULL,
    @InstBancaria int = NULL,
    @PriceList int = NULL,
    @Catalago int = NULL,
    @DeclaracionExpo int = NULL,
    @Muestra int = NULL,
    @Parcial2 int = NULL,
    @FechaMemoAfip datetime = NULL,
    @FechaPresentacionDescargo datetime = NULL,
    @IdTipoGarantia int = NULL,
    @IdEstadoGarantia int = NULL,
    @FechaDeEntrega datetime = NULL,
    @FechaDeCumplido datetime = NULL,
    @Despacho nvarchar(200) = NULL,
    @FechaCreacion datetime = NULL,
    @FechaActualizado datetime = NULL,
    @FechaModificado datetime = NULL,
    @FechaCopiaParcial datetime = NULL,
    @VencimientoPresentacionCO datetime = NULL,
    @FechaPostLibramiento datetime = NULL,
    @FechaRatificacion datetime = NULL
AS
BEGIN
    UPDATE SeguimientoGarantiasDatos SET
        IdSeguimiento = @IdSeguimiento,
        NRO_LINEA = @NRO_LINEA,
        IdCompania = @IdCompania,
        InstBancaria = @InstBancaria,
        PriceList = @PriceList,
        Catalago = @Catalago,
        DeclaracionExpo = @DeclaracionExpo,
        Muestra = @Muestra,
        Parcial2 = @Parcial2,
        FechaMemoAfip = @FechaMemoAfip,
        FechaPresentacionDescargo = @FechaPresentacionDescargo,
        IdTipoGarantia = @IdTipoGarantia,
        IdEstadoGarantia = @IdEstadoGarantia,
        FechaDeEntrega = @FechaDeEntrega,
        FechaDeCumplido = @FechaDeCumplido,
        Despacho = @Despacho,
        FechaCreacion = @FechaCreacion,
        FechaActualizado = @FechaActualizado,
        FechaModificado = @FechaModificado,
        FechaCopiaParcial = @FechaCopiaParcial,
        VencimientoPresentacionCO = @VencimientoPresentacionCO,
        FechaPostLibramiento = @FechaPostLibramiento,
        FechaRatificacion = @FechaRatificacion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoGarantiasDatosDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoGarantiasDatos WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoGarantiasDatosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdSeguimiento, NRO_LINEA, IdCompania, InstBancaria, PriceList, Catalago, DeclaracionExpo,
        Muestra, Parcial2, FechaMemoAfip, FechaPresentacionDescargo, IdTipoGarantia, IdEstadoGarantia,
        FechaDeEntrega, FechaDeCumplido, Despacho, FechaCreacion, FechaActualizado, FechaModificado,
        FechaCopiaParcial, VencimientoPresentacionCO, FechaPostLibramiento, FechaRatificacion
    FROM SeguimientoGarantiasDatos
END
GO

CREATE PROCEDURE sp_SeguimientoGarantiasDatosLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdSeguimiento, NRO_LINEA, IdCompania, InstBancaria, PriceList, Catalago, DeclaracionExpo,
        Muestra, Parcial2, FechaMemoAfip, FechaPresentacionDescargo, IdTipoGarantia, IdEstadoGarantia,
        FechaDeEntrega, FechaDeCumplido, Despacho, FechaCreacion, FechaActualizado, FechaModificado,
        FechaCopiaParcial, VencimientoPresentacionCO, FechaPostLibramiento, FechaRatificacion
    FROM SeguimientoGarantiasDatos
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoGarantiasDatosLoadDynamically
    @Id int = NULL,
    @IdSeguimiento int = NULL,
    @NRO_LINEA nvarchar(200) = NULL,
    @IdCompania int = NULL,
    @InstBancaria int = NULL,
    @PriceList int = NULL,
    @Catalago int = NULL,
    @DeclaracionExpo int = NULL,
    @Muestra int = NULL,
    @Parcial2 int = NULL,
    @FechaMemoAfip datetime = NULL,
    @FechaPresentacionDescargo datetime = NULL,
    @IdTipoGarantia int = NULL,
    @IdEstadoGarantia int = NULL,
    @FechaDeEntrega datetime = NULL,
    @FechaDeCumplido datetime = NULL,
    @Despacho nvarchar(200) = NULL,
    @FechaCreacion datetime = NULL,
    @FechaActualizado datetime = NULL,
    @FechaModificado datetime = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdSeguimiento, NRO_LINEA, IdCompania, InstBancaria, PriceList, Catalago, DeclaracionExpo,
        Muestra, Parcial2, FechaMemoAfip, FechaPresentacionDescargo, IdTipoGarantia, IdEstadoGarantia,
        FechaDeEntrega, FechaDeCumplido, Despacho, FechaCreacion, FechaActualizado, FechaModificado,
        FechaCopiaParcial, VencimientoPresentacionCO, FechaPostLibramiento, FechaRatificacion
    FROM SeguimientoGarantiasDatos
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@IdSeguimiento IS NULL OR IdSeguimiento = @IdSeguimiento)
      AND (@NRO_LINEA IS NULL OR NRO_LINEA = @NRO_LINEA)
      AND (@IdCompania IS NULL OR IdCompania = @IdCompania)
      AND (@InstBancaria IS NULL OR InstBancaria = @InstBancaria)
      AND (@PriceList IS NULL OR PriceList = @PriceList)
      AND (@Catalago IS NULL OR Catalago = @Catalago)
      AND (@DeclaracionExpo IS NULL OR DeclaracionExpo = @DeclaracionExpo)
      AND (@Muestra IS NULL OR Muestra = @Muestra)
      AND (@Parcial2 IS NULL OR Parcial2 = @Parcial2)
      AND (@FechaMemoAfip IS NULL OR FechaMemoAfip = @FechaMemoAfip)
      AND (@FechaPresentacionDescargo IS NULL OR FechaPresentacionDescargo = @FechaPresentacionDescargo)
      AND (@IdTipoGarantia IS NULL OR IdTipoGarantia = @IdTipoGarantia)
      AND (@IdEstadoGarantia IS NULL OR IdEstadoGarantia = @IdEstadoGarantia)
      AND (@FechaDeEntrega IS NULL OR FechaDeEntrega = @FechaDeEntrega)
      AND (@FechaDeCumplido IS NULL OR FechaDeCumplido = @FechaDeCumplido)
      AND (@Despacho IS NULL OR Despacho = @Despacho)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@FechaActualizado IS NULL OR FechaActualizado = @FechaActualizado)
      AND (@FechaModificado IS NULL OR FechaModificado = @FechaModificado)
END
GO

CREATE TABLE SeguimientoEstampillasDatos (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Despacho nvarchar(200),
    FechaLiberacionPlaza datetime,
    FechaSolicitud datetime,
    FechaDeRetiro datetime,
    FechaSolicitudFinalizacion datetime,
    Urgente int,
    FechaDeFinalizacion datetime,
    SendMailAlertaNuevaGarantia int,
    SendMailAlertaSolicitudEstampilla int,
    SendMailAlertaFinalizacion int
)
GO

CREATE PROCEDURE sp_SeguimientoEstampillasDatosInsert
    @ID int = NULL OUTPUT,
    @Despacho nvarchar(200) = NULL,
    @FechaLiberacionPlaza datetime = NULL,
    @FechaSolicitud datetime = NULL,
    @FechaDeRetiro datetime = NULL,
    @FechaSolicitudFinalizacion datetime = NULL,
    @Urgente int = NULL,
    @FechaDeFinalizacion datetime = NULL,
    @SendMailAlertaNuevaGarantia int = NULL,
    @SendMailAlertaSolicitudEstampilla int = NULL,
    @SendMailAlertaFinalizacion int = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoEstampillasDatos (Despacho, FechaLiberacionPlaza, FechaSolicitud, FechaDeRetiro, FechaSolicitudFinalizacion, Urgente,
        FechaDeFinalizacion, SendMailAlertaNuevaGarantia, SendMailAlertaSolicitudEstampilla,
        SendMailAlertaFinalizacion)
    VALUES (@Despacho, @FechaLiberacionPlaza, @FechaSolicitud, @FechaDeRetiro, @FechaSolicitudFinalizacion,
        @Urgente, @FechaDeFinalizacion, @SendMailAlertaNuevaGarantia, @SendMailAlertaSolicitudEstampilla,
        @SendMailAlertaFinalizacion)
    SET @ID = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_SeguimientoEstampillasDatosUpdate
    @ID int = NULL,
    @Despacho nvarchar(200) = NULL,
    @FechaLiberacionPlaza datetime = NULL,
    @FechaSolicitud datetime = NULL,
    @FechaDeRetiro datetime = NULL,
    @FechaSolicitudFinalizacion datetime = NULL,
    @Urgente int = NULL,
    @FechaDeFinalizacion datetime = NULL,
    @SendMailAlertaNuevaGarantia int = NULL,
    @SendMailAlertaSolicitudEstampilla int = NULL,
    @SendMailAlertaFinalizacion int = NULL
AS
BEGIN
    UPDATE SeguimientoEstampillasDatos SET
        Despacho = @Despacho,
        FechaLiberacionPlaza = @FechaLiberacionPlaza,
        FechaSolicitud = @FechaSolicitud,
        FechaDeRetiro = @FechaDeRetiro,
        FechaSolicitudFinalizacion = @FechaSolicitudFinalizacion,
        Urgente = @Urgente,
        FechaDeFinalizacion = @FechaDeFinalizacion,
        SendMailAlertaNuevaGarantia = @SendMailAlertaNuevaGarantia,
        SendMailAlertaSolicitudEstampilla = @SendMailAlertaSolicitudEstampilla,
        SendMailAlertaFinalizacion = @SendMailAlertaFinalizacion
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_SeguimientoEstampillasDatosDelete
    @ID int = NULL
AS
BEGIN
    DELETE FROM SeguimientoEstampillasDatos WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_SeguimientoEstampillasDatosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Despacho, FechaLiberacionPlaza, FechaSolicitud, FechaDeRetiro, FechaSolicitudFinalizacion,
        Urgente, FechaDeFinalizacion, SendMailAlertaNuevaGarantia, SendMailAlertaSolicitudEstampilla,
        SendMailAlertaFinalizacion
    FROM SeguimientoEstampillasDatos
END
GO

CREATE PROCEDURE sp_SeguimientoEstampillasDatosLoadByPrimaryKey
    @ID int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Despacho, FechaLiberacionPlaza, FechaSolicitud, FechaDeRetiro, FechaSolicitudFinalizacion,
        Urgente, FechaDeFinalizacion, SendMailAlertaNuevaGarantia, SendMailAlertaSolicitudEstampilla,
        SendMailAlertaFinalizacion
    FROM SeguimientoEstampillasDatos
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_SeguimientoEstampillasDatosLoadDynamically
    @ID int = NULL,
    @Despacho nvarchar(200) = NULL,
    @FechaLiberacionPlaza datetime = NULL,
    @FechaSolicitud datetime = NULL,
    @FechaDeRetiro datetime = NULL,
    @FechaSolicitudFinalizacion datetime = NULL,
    @Urgente int = NULL,
    @FechaDeFinalizacion datetime = NULL,
    @SendMailAlertaNuevaGarantia int = NULL,
    @SendMailAlertaSolicitudEstampilla int = NULL,
    @SendMailAlertaFinalizacion int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Despacho, FechaLiberacionPlaza, FechaSolicitud, FechaDeRetiro, FechaSolicitudFinalizacion,
        Urgente, FechaDeFinalizacion, SendMailAlertaNuevaGarantia, SendMailAlertaSolicitudEstampilla,
        SendMailAlertaFinalizacion
    FROM SeguimientoEstampillasDatos
    WHERE (@ID IS NULL OR ID = @ID)
      AND (@Despacho IS NULL OR Despacho = @Despacho)
      AND (@FechaLiberacionPlaza IS NULL OR FechaLiberacionPlaza = @FechaLiberacionPlaza)
      AND (@FechaSolicitud IS NULL OR FechaSolicitud = @FechaSolicitud)
      AND (@FechaDeRetiro IS NULL OR FechaDeRetiro = @FechaDeRetiro)
      AND (@FechaSolicitudFinalizacion IS NULL OR FechaSolicitudFinalizacion = @FechaSolicitudFinalizacion)
      AND (@Urgente IS NULL OR Urgente = @Urgente)
      AND (@FechaDeFinalizacion IS NULL OR FechaDeFinalizacion = @FechaDeFinalizacion)
      AND (@SendMailAlertaNuevaGarantia IS NULL OR SendMailAlertaNuevaGarantia = @SendMailAlertaNuevaGarantia)
      AND (@SendMailAlertaSolicitudEstampilla IS NULL OR SendMailAlertaSolicitudEstampilla = @SendMailAlertaSolicitudEstampilla)
      AND (@SendMailAlertaFinalizacion IS NULL OR SendMailAlertaFinalizacion = @SendMailAlertaFinalizacion)
END
GO

CREATE TABLE SeguimientoEstampillas (
    Id int,
    Carpeta nvarchar(200),
    Cliente nvarchar(200),
    VuestraReferencia nvarchar(200),
    DESPACHO nvarchar(200),
    FechaOficializacion datetime,
    COMPRADOR_VENDEDOR nvarchar(200),
    LugarDeEstampillado nvarchar(200),
    FechaLiberacionPlaza datetime,
    FechaSolicitud datetime,
    FechaDeRetiro datetime,
    FechaSolicitudFinalizacion datetime,
    Urgente int,
    FechaDeFinalizacion datetime,
    SendMailAlertaNuevaGarantia int,
    SendMailAlertaSolicitudEstampilla int,
    SendMailAlertaFinalizacion int,
    PRIMARY KEY (Id)
)
GO

CREATE PROCEDURE sp_SeguimientoEstampillasInsert
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @Cliente nvarchar(200) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @DESPACHO nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @COMPRADOR_VENDEDOR nvarchar(200) = NULL,
    @LugarDeEstampillado nvarchar(200) = NULL,
    @FechaLiberacionPlaza datetime = NULL,
    @FechaSolicitud datetime = NULL,
    @FechaDeRetiro datetime = NULL,
    @FechaSolicitudFinalizacion datetime = NULL,
    @Urgente int = NULL,
    @FechaDeFinalizacion datetime = NULL,
    @SendMailAlertaNuevaGarantia int = NULL,
    @SendMailAlertaSolicitudEstampilla int = NULL,
    @SendMailAlertaFinalizacion int = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SeguimientoEstampillas (Id, Carpeta, Cliente, VuestraReferencia, DESPACHO, FechaOficializacion, COMPRADOR_VENDEDOR,
        LugarDeEstampillado, FechaLiberacionPlaza, FechaSolicitud, FechaDeRetiro,
        FechaSolicitudFinalizacion, Urgente, FechaDeFinalizacion, SendMailAlertaNuevaGarantia,
        SendMailAlertaSolicitudEstampilla, SendMailAlertaFinalizacion)
    VALUES (@Id, @Carpeta, @Cliente, @VuestraReferencia, @DESPACHO, @FechaOficializacion, @COMPRADOR_VENDEDOR,
        @LugarDeEstampillado, @FechaLiberacionPlaza, @FechaSolicitud, @FechaDeRetiro,
        @FechaSolicitudFinalizacion, @Urgente, @FechaDeFinalizacion, @SendMailAlertaNuevaGarantia,
        @SendMailAlertaSolicitudEstampilla, @SendMailAlertaFinalizacion)
    RETURN 0
END
GO

CREATE PROCEDURE sp_SeguimientoEstampillasUpdate
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @Cliente nvarchar(200) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @DESPACHO nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @COMPRADOR_VENDEDOR nvarchar(200) = NULL,
    @LugarDeEstampillado nvarchar(200) = NULL,
    @FechaLiberacionPlaza datetime = NULL,
    @FechaSolicitud datetime = NULL,
    @FechaDeRetiro datetime = NULL,
    @FechaSolicitudFinalizacion datetime = NULL,
    @Urgente int = NULL,
    @FechaDeFinalizacion datetime = NULL,
    @SendMailAlertaNuevaGarantia int = NULL,
    @SendMailAlertaSolicitudEstampilla int = NULL,
    @SendMailAlertaFinalizacion int = NULL
AS
BEGIN
    UPDATE SeguimientoEstampillas SET
        Carpeta = @Carpeta,
        Cliente = @Cliente,
        VuestraReferencia = @VuestraReferencia,
        DESPACHO = @DESPACHO,
        FechaOficializacion = @FechaOficializacion,
        COMPRADOR_VENDEDOR = @COMPRADOR_VENDEDOR,
        LugarDeEstampillado = @LugarDeEstampillado,
        FechaLiberacionPlaza = @FechaLiberacionPlaza,
        FechaSolicitud = @FechaSolicitud,
        FechaDeRetiro = @FechaDeRetiro,
        FechaSolicitudFinalizacion = @FechaSolicitudFinalizacion,
        Urgente = @Urgente,
        FechaDeFinalizacion = @FechaDeFinalizacion,
        SendMailAlertaNuevaGarantia = @SendMailAlertaNuevaGarantia,
        SendMailAlertaSolicitudEstampilla = @SendMailAlertaSolicitudEstampilla,
        SendMailAlertaFinalizacion = @SendMailAlertaFinalizacion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoEstampillasDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM SeguimientoEstampillas WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoEstampillasLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Cliente, VuestraReferencia, DESPACHO, FechaOficializacion, COMPRADOR_VENDEDOR,
        LugarDeEstampillado, FechaLiberacionPlaza, FechaSolicitud, FechaDeRetiro,
        FechaSolicitudFinalizacion, Urgente, FechaDeFinalizacion, SendMailAlertaNuevaGarantia,
        SendMailAlertaSolicitudEstampilla, SendMailAlertaFinalizacion
    FROM SeguimientoEstampillas
END
GO

CREATE PROCEDURE sp_SeguimientoEstampillasLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Cliente, VuestraReferencia, DESPACHO, FechaOficializacion, COMPRADOR_VENDEDOR,
        LugarDeEstampillado, FechaLiberacionPlaza, FechaSolicitud, FechaDeRetiro,
        FechaSolicitudFinalizacion, Urgente, FechaDeFinalizacion, SendMailAlertaNuevaGarantia,
        SendMailAlertaSolicitudEstampilla, SendMailAlertaFinalizacion
    FROM SeguimientoEstampillas
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_SeguimientoEstampillasLoadDynamically
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @Cliente nvarchar(200) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @DESPACHO nvarchar(200) = NULL,
    @FechaOficializacion datetime = NULL,
    @COMPRADOR_VENDEDOR nvarchar(200) = NULL,
    @LugarDeEstampillado nvarchar(200) = NULL,
    @FechaLiberacionPlaza datetime = NULL,
    @FechaSolicitud datetime = NULL,
    @FechaDeRetiro datetime = NULL,
    @FechaSolicitudFinalizacion datetime = NULL,
    @Urgente int = NULL,
    @FechaDeFinalizacion datetime = NULL,
    @SendMailAlertaNuevaGarantia int = NULL,
    @SendMailAlertaSolicitudEstampilla int = NULL,
    @SendMailAlertaFinalizacion int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Cliente, VuestraReferencia, DESPACHO, FechaOficializacion, COMPRADOR_VENDEDOR,
        LugarDeEstampillado, FechaLiberacionPlaza, FechaSolicitud, FechaDeRetiro,
        FechaSolicitudFinalizacion, Urgente, FechaDeFinalizacion, SendMailAlertaNuevaGarantia,
        SendMailAlertaSolicitudEstampilla, SendMailAlertaFinalizacion
    FROM SeguimientoEstampillas
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@Cliente IS NULL OR Cliente = @Cliente)
      AND (@VuestraReferencia IS NULL OR VuestraReferencia = @VuestraReferencia)
      AND (@DESPACHO IS NULL OR DESPACHO = @DESPACHO)
      AND (@FechaOficializacion IS NULL OR FechaOficializacion = @FechaOficializacion)
      AND (@COMPRADOR_VENDEDOR IS NULL OR COMPRADOR_VENDEDOR = @COMPRADOR_VENDEDOR)
      AND (@LugarDeEstampillado IS NULL OR LugarDeEstampillado = @LugarDeEstampillado)
      AND (@FechaLiberacionPlaza IS NULL OR FechaLiberacionPlaza = @FechaLiberacionPlaza)
      AND (@FechaSolicitud IS NULL OR FechaSolicitud = @FechaSolicitud)
      AND (@FechaDeRetiro IS NULL OR FechaDeRetiro = @FechaDeRetiro)
      AND (@FechaSolicitudFinalizacion IS NULL OR FechaSolicitudFinalizacion = @FechaSolicitudFinalizacion)
      AND (@Urgente IS NULL OR Urgente = @Urgente)
      AND (@FechaDeFinalizacion IS NULL OR FechaDeFinalizacion = @FechaDeFinalizacion)
      AND (@SendMailAlertaNuevaGarantia IS NULL OR SendMailAlertaNuevaGarantia = @SendMailAlertaNuevaGarantia)
      AND (@SendMailAlertaSolicitudEstampilla IS NULL OR SendMailAlertaSolicitudEstampilla = @SendMailAlertaSolicitudEstampilla)
      AND (@SendMailAlertaFinalizacion IS NULL OR SendMailAlertaFinalizacion = @SendMailAlertaFinalizacion)
END
GO

-- Guarantees whose folder, client, reference or dispatch match the search text (the caller sends
-- the same text in each, or NULL for all), officialised in the date range, in a state, and with
-- OcultarEntregados = 1 leaving out those already delivered (FechaDeEntrega set).
CREATE PROCEDURE sp_SeguimientoGarantiasSearch
    @Carpeta nvarchar(200) = NULL,
    @Cliente nvarchar(200) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @FechaOficializacionDesde datetime = NULL,
    @FechaOficializacionHasta datetime = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @IdEstadoGarantia int = NULL,
    @OcultarEntregados int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Cliente, VuestraReferencia, NumeroOficializacion, FechaOficializacion, NRO_LINEA,
        NRO_GARANTIA, CODIGO_MOTIVO, MONTO_AFECTADO, IDN_DESPACHO, IdCompania, InstBancaria, PriceList,
        Catalogo, DeclaracionExpo, Muestra, Parcial2, FechaMemoAfip, FechaPresentacionDescargo,
        IdTipoGarantia, IdEstadoGarantia, FechaDeEntrega, FechaDeCumplido, FechaCreacion, FechaActualizado,
        FechaModificado, FechaCopiaParcial, VencimientoPresentacionCO, FechaPostLibramiento,
        FechaRatificacion
    FROM SeguimientoGarantias
    WHERE ((@Carpeta IS NULL AND @Cliente IS NULL AND @VuestraReferencia IS NULL AND @NumeroOficializacion IS NULL)
           OR Carpeta LIKE '%' + @Carpeta + '%'
           OR Cliente LIKE '%' + @Cliente + '%'
           OR VuestraReferencia LIKE '%' + @VuestraReferencia + '%'
           OR NumeroOficializacion LIKE '%' + @NumeroOficializacion + '%')
      AND (@FechaOficializacionDesde IS NULL OR FechaOficializacion >= @FechaOficializacionDesde)
      AND (@FechaOficializacionHasta IS NULL OR FechaOficializacion <= @FechaOficializacionHasta)
      AND (@IdEstadoGarantia IS NULL OR IdEstadoGarantia = @IdEstadoGarantia)
      AND (@OcultarEntregados IS NULL OR @OcultarEntregados = 0 OR FechaDeEntrega IS NULL)
END
GO

-- Guarantees whose folder, client, reference or dispatch match the search text (the caller sends
-- the same text in each, or NULL for all), officialised in the date range, in a state, and with
-- OcultarEntregados = 1 leaving out those already delivered (FechaDeEntrega set).
CREATE PROCEDURE sp_SeguimientoGarantiasDetallesSearch
    @Carpeta nvarchar(200) = NULL,
    @Cliente nvarchar(200) = NULL,
    @VuestraReferencia nvarchar(200) = NULL,
    @FechaOficializacionDesde datetime = NULL,
    @FechaOficializacionHasta datetime = NULL,
    @NumeroOficializacion nvarchar(200) = NULL,
    @IdEstadoGarantia int = NULL,
    @OcultarEntregados int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Carpeta, Cliente, VuestraReferencia, NumeroOficializacion, FechaOficializacion, NRO_LINEA,
        NRO_GARANTIA, CODIGO_MOTIVO, MONTO_AFECTADO, IDN_DESPACHO, IdCompania, InstBancaria, PriceList,
        Catalogo, DeclaracionExpo, Muestra, Parcial2, FechaMemoAfip, FechaPresentacionDescargo,
        IdTipoGarantia, IdEstadoGarantia, FechaDeEntrega, FechaDeCumplido, FechaCreacion, FechaActualizado,
        FechaModificado, FechaCopiaParcial, VencimientoPresentacionCO, FechaPostLibramiento,
        FechaRatificacion
    FROM SeguimientoGarantias
    WHERE ((@Carpeta IS NULL AND @Cliente IS NULL AND @VuestraReferencia IS NULL AND @NumeroOficializacion IS NULL)
           OR Carpeta LIKE '%' + @Carpeta + '%'
           OR Cliente LIKE '%' + @Cliente + '%'
           OR VuestraReferencia LIKE '%' + @VuestraReferencia + '%'
           OR NumeroOficializacion LIKE '%' + @NumeroOficializacion + '%')
      AND (@FechaOficializacionDesde IS NULL OR FechaOficializacion >= @FechaOficializacionDesde)
      AND (@FechaOficializacionHasta IS NULL OR FechaOficializacion <= @FechaOficializacionHasta)
      AND (@IdEstadoGarantia IS NULL OR IdEstadoGarantia = @IdEstadoGarantia)
      AND (@OcultarEntregados IS NULL OR @OcultarEntregados = 0 OR FechaDeEntrega IS NULL)
END
GO
