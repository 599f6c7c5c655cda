-- Part 004 (DA/ A-M): history of notices (avisos) and the log of mail-sending failures per task
-- Tables and their generated CRUD procedures (a NULL parameter of XLoadDynamically means no filter).

CREATE TABLE HistoricoAvisosHistoricos (
    Id int IDENTITY(1,1) PRIMARY KEY,
    idAvisoHistoricos int,
    id_de_subitem int,
    Interno nvarchar(100),
    identificador_externo nvarchar(100),
    COD_aviso nvarchar(100),
    Descripcion_aviso nvarchar(500),
    CodCatalogo_de_subItem nvarchar(100),
    CodArticulo_de_subItem nvarchar(100),
    PA_de_subItem nvarchar(100),
    Nro_de_Item nvarchar(100),
    FechaCreado datetime,
    FechaModificado datetime,
    SolicitudInformacion datetime,
    RespuestaInformacion datetime,
    EnviadaFirma datetime,
    RecibidaFirmada datetime,
    Presentada datetime,
    Intervenida datetime,
    Comentario nvarchar(1000),
    Factura_nro nvarchar(100),
    EnvioCatalogo datetime,
    ReciboCatalogo datetime,
    Estado nvarchar(100)
)
GO

CREATE PROCEDURE sp_HistoricoAvisosHistoricosInsert
    @idAvisoHistoricos int = NULL,
    @id_de_subitem int = NULL,
    @Interno nvarchar(100) = NULL,
    @identificador_externo nvarchar(100) = NULL,
    @COD_aviso nvarchar(100) = NULL,
    @Descripcion_aviso nvarchar(500) = NULL,
    @CodCatalogo_de_subItem nvarchar(100) = NULL,
    @CodArticulo_de_subItem nvarchar(100) = NULL,
    @PA_de_subItem nvarchar(100) = NULL,
    @Nro_de_Item nvarchar(100) = NULL,
    @FechaCreado datetime = NULL,
    @FechaModificado datetime = NULL,
    @SolicitudInformacion datetime = NULL,
    @RespuestaInformacion datetime = NULL,
    @EnviadaFirma datetime = NULL,
    @RecibidaFirmada datetime = NULL,
    @Presentada datetime = NULL,
    @Intervenida datetime = NULL,
    @Comentario nvarchar(1000) = NULL,
    @factura_nro nvarchar(100) = NULL,
    @EnvioCatalogo datetime = NULL,
    @ReciboCatalogo datetime = NULL,
    @Estado nvarchar(100) = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO HistoricoAvisosHistoricos (idAvisoHistoricos, id_de_subitem, Interno, identificador_externo, COD_aviso, Descripcion_aviso, CodCatalogo_de_subItem, CodArticulo_de_subItem, PA_de_subItem, Nro_de_Item, FechaCreado, FechaModificado, SolicitudInformacion, RespuestaInformacion, EnviadaFirma, RecibidaFirmada, Presentada, Intervenida, Comentario, Factura_nro, EnvioCatalogo, ReciboCatalogo, Estado)
    VALUES (@idAvisoHistoricos, @id_de_subitem, @Interno, @identificador_externo, @COD_aviso, @Descripcion_aviso, @CodCatalogo_de_subItem, @CodArticulo_de_subItem, @PA_de_subItem, @Nro_de_Item, @FechaCreado, @FechaModificado, @SolicitudInformacion, @RespuestaInformacion, @EnviadaFirma, @RecibidaFirmada, @Presentada, @Intervenida, @Comentario, @Factura_nro, @EnvioCatalogo, @ReciboCatalogo, @Estado)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_HistoricoAvisosHistoricosUpdate
    @Id int = NULL,
    @idAvisoHistoricos int = NULL,
    @id_de_subitem int = NULL,
    @Interno nvarchar(100) = NULL,
    @identificador_externo nvarchar(100) = NULL,
    @COD_aviso nvarchar(100) = NULL,
    @Descripcion_aviso nvarchar(500) = NULL,
    @CodCatalogo_de_subItem nvarchar(100) = NULL,
    @CodArticulo_de_subItem nvarchar(100) = NULL,
    @PA_de_subItem nvarchar(100) = NULL,
    @Nro_de_Item nvarchar(100) = NULL,
    @FechaCreado datetime = NULL,
    @FechaModificado datetime = NULL,
    @SolicitudInformacion datetime = NULL,
    @RespuestaInformacion datetime = NULL,
    @EnviadaFirma datetime = NULL,
    @RecibidaFirmada datetime = NULL,
    @Presentada datetime = NULL,
    @Intervenida datetime = NULL,
    @Comentario nvarchar(1000) = NULL,
    @factura_nro nvarchar(100) = NULL,
    @EnvioCatalogo datetime = NULL,
    @ReciboCatalogo datetime = NULL,
    @Estado nvarchar(100) = NULL
AS
BEGIN
    UPDATE HistoricoAvisosHistoricos SET
        idAvisoHistoricos = @idAvisoHistoricos,
        id_de_subitem = @id_de_subitem,
        Interno = @Interno,
        identificador_externo = @identificador_externo,
        COD_aviso = @COD_aviso,
        Descripcion_aviso = @Descripcion_aviso,
        CodCatalogo_de_subItem = @CodCatalogo_de_subItem,
        CodArticulo_de_subItem = @CodArticulo_de_subItem,
        PA_de_subItem = @PA_de_subItem,
        Nro_de_Item = @Nro_de_Item,
        FechaCreado = @FechaCreado,
        FechaModificado = @FechaModificado,
        SolicitudInformacion = @SolicitudInformacion,
        RespuestaInformacion = @RespuestaInformacion,
        EnviadaFirma = @EnviadaFirma,
        RecibidaFirmada = @RecibidaFirmada,
        Presentada = @Presentada,
        Intervenida = @Intervenida,
        Comentario = @Comentario,
        Factura_nro = @Factura_nro,
        EnvioCatalogo = @EnvioCatalogo,
        ReciboCatalogo = @ReciboCatalogo,
        Estado = @Estado
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_HistoricoAvisosHistoricosDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM HistoricoAvisosHistoricos WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_HistoricoAvisosHistoricosLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, idAvisoHistoricos, id_de_subitem, Interno, identificador_externo, COD_aviso, Descripcion_aviso, CodCatalogo_de_subItem, CodArticulo_de_subItem, PA_de_subItem, Nro_de_Item, FechaCreado, FechaModificado, SolicitudInformacion, RespuestaInformacion, EnviadaFirma, RecibidaFirmada, Presentada, Intervenida, Comentario, Factura_nro, EnvioCatalogo, ReciboCatalogo, Estado
    FROM HistoricoAvisosHistoricos
    WHERE Id = @Id
END
GO

CREATE PROCEDURE sp_HistoricoAvisosHistoricosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, idAvisoHistoricos, id_de_subitem, Interno, identificador_externo, COD_aviso, Descripcion_aviso, CodCatalogo_de_subItem, CodArticulo_de_subItem, PA_de_subItem, Nro_de_Item, FechaCreado, FechaModificado, SolicitudInformacion, RespuestaInformacion, EnviadaFirma, RecibidaFirmada, Presentada, Intervenida, Comentario, Factura_nro, EnvioCatalogo, ReciboCatalogo, Estado
    FROM HistoricoAvisosHistoricos
END
GO

CREATE PROCEDURE sp_HistoricoAvisosHistoricosLoadDynamically
    @Id int = NULL,
    @idAvisoHistoricos int = NULL,
    @id_de_subitem int = NULL,
    @Interno nvarchar(100) = NULL,
    @identificador_externo nvarchar(100) = NULL,
    @COD_aviso nvarchar(100) = NULL,
    @Descripcion_aviso nvarchar(500) = NULL,
    @CodCatalogo_de_subItem nvarchar(100) = NULL,
    @CodArticulo_de_subItem nvarchar(100) = NULL,
    @PA_de_subItem nvarchar(100) = NULL,
    @Nro_de_Item nvarchar(100) = NULL,
    @FechaCreado datetime = NULL,
    @FechaModificado datetime = NULL,
    @SolicitudInformacion datetime = NULL,
    @RespuestaInformacion datetime = NULL,
    @EnviadaFirma datetime = NULL,
    @RecibidaFirmada datetime = NULL,
    @Presentada datetime = NULL,
    @Intervenida datetime = NULL,
    @Comentario nvarchar(1000) = NULL,
    @factura_nro nvarchar(100) = NULL,
    @EnvioCatalogo datetime = NULL,
    @ReciboCatalogo datetime = NULL,
    @Estado nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, idAvisoHistoricos, id_de_subitem, Interno, identificador_externo, COD_aviso, Descripcion_aviso, CodCatalogo_de_subItem, CodArticulo_de_subItem, PA_de_subItem, Nro_de_Item, FechaCreado, FechaModificado, SolicitudInformacion, RespuestaInformacion, EnviadaFirma, RecibidaFirmada, Presentada, Intervenida, Comentario, Factura_nro, EnvioCatalogo, ReciboCatalogo, Estado
    FROM HistoricoAvisosHistoricos
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@idAvisoHistoricos IS NULL OR idAvisoHistoricos = @idAvisoHistoricos)
      AND (@id_de_subitem IS NULL OR id_de_subitem = @id_de_subitem)
      AND (@Interno IS NULL OR Interno = @Interno)
      AND (@identificador_externo IS NULL OR identificador_externo = @identificador_externo)
      AND (@COD_aviso IS NULL OR COD_aviso = @COD_aviso)
      AND (@Descripcion_aviso IS NULL OR Descripcion_aviso = @Descripcion_aviso)
      AND (@CodCatalogo_de_subItem IS NULL OR CodCatalogo_de_subItem = @CodCatalogo_de_subItem)
      AND (@CodArticulo_de_subItem IS NULL OR CodArticulo_de_subItem = @CodArticulo_de_subItem)
      AND (@PA_de_subItem IS NULL OR PA_de_subItem = @PA_de_subItem)
      AND (@Nro_de_Item IS NULL OR Nro_de_Item = @Nro_de_Item)
      AND (@FechaCreado IS NULL OR FechaCreado = @FechaCreado)
      AND (@FechaModificado IS NULL OR FechaModificado = @FechaModificado)
      AND (@SolicitudInformacion IS NULL OR SolicitudInformacion = @SolicitudInformacion)
      AND (@RespuestaInformacion IS NULL OR RespuestaInformacion = @RespuestaInformacion)
      AND (@EnviadaFirma IS NULL OR EnviadaFirma = @EnviadaFirma)
      AND (@RecibidaFirmada IS NULL OR RecibidaFirmada = @RecibidaFirmada)
      AND (@Presentada IS NULL OR Presentada = @Presentada)
      AND (@Intervenida IS NULL OR Intervenida = @Intervenida)
      AND (@Comentario IS NULL OR Comentario = @Comentario)
      AND (@Factura_nro IS NULL OR Factura_nro = @Factura_nro)
      AND (@EnvioCatalogo IS NULL OR EnvioCatalogo = @EnvioCatalogo)
      AND (@ReciboCatalogo IS NULL OR ReciboCatalogo = @ReciboCatalogo)
      AND (@Estado IS NULL OR Estado = @Estado)
END
GO

CREATE TABLE LogSendMailTarea (
    ID int IDENTITY(1,1) PRIMARY KEY,
    IdSeguimientoTarea int,
    CodError int,
    Exception nvarchar(4000),
    DescripcionException nvarchar(4000),
    DescripcionError nvarchar(1000)
)
GO

CREATE PROCEDURE sp_LogSendMailTareaInsert
    @IdSeguimientoTarea int = NULL,
    @CodError int = NULL,
    @Exception nvarchar(4000) = NULL,
    @DescripcionException nvarchar(4000) = NULL,
    @DescripcionError nvarchar(1000) = NULL,
    @ID int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO LogSendMailTarea (IdSeguimientoTarea, CodError, Exception, DescripcionException, DescripcionError)
    VALUES (@IdSeguimientoTarea, @CodError, @Exception, @DescripcionException, @DescripcionError)
    SET @ID = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_LogSendMailTareaUpdate
    @ID int = NULL,
    @IdSeguimientoTarea int = NULL,
    @CodError int = NULL,
    @Exception nvarchar(4000) = NULL,
    @DescripcionException nvarchar(4000) = NULL,
    @DescripcionError nvarchar(1000) = NULL
AS
BEGIN
    UPDATE LogSendMailTarea SET
        IdSeguimientoTarea = @IdSeguimientoTarea,
        CodError = @CodError,
        Exception = @Exception,
        DescripcionException = @DescripcionException,
        DescripcionError = @DescripcionError
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_LogSendMailTareaDelete
    @ID int = NULL
AS
BEGIN
    DELETE FROM LogSendMailTarea WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_LogSendMailTareaLoadByPrimaryKey
    @ID int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, IdSeguimientoTarea, CodError, Exception, DescripcionException, DescripcionError
    FROM LogSendMailTarea
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_LogSendMailTareaLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, IdSeguimientoTarea, CodError, Exception, DescripcionException, DescripcionError
    FROM LogSendMailTarea
END
GO

CREATE PROCEDURE sp_LogSendMailTareaLoadDynamically
    @ID int = NULL,
    @IdSeguimientoTarea int = NULL,
    @CodError int = NULL,
    @Exception nvarchar(4000) = NULL,
    @DescripcionException nvarchar(4000) = NULL,
    @DescripcionError nvarchar(1000) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, IdSeguimientoTarea, CodError, Exception, DescripcionException, DescripcionError
    FROM LogSendMailTarea
    WHERE (@ID IS NULL OR ID = @ID)
      AND (@IdSeguimientoTarea IS NULL OR IdSeguimientoTarea = @IdSeguimientoTarea)
      AND (@CodError IS NULL OR CodError = @CodError)
      AND (@Exception IS NULL OR Exception = @Exception)
      AND (@DescripcionException IS NULL OR DescripcionException = @DescripcionException)
      AND (@DescripcionError IS NULL OR DescripcionError = @DescripcionError)
END
GO

