-- Part 007 (Privenex.Zaltano): notices of Zaltano cover sheets and their history (AvisosHistoricos,
-- read and written by DAL.DA.AvisosHistoricosDA, texts in AvisosTextos) and the JBA cover sheets
-- (JBACaratula, DAL.DA.JBACaratulaDA). Generated CRUD shape: XInsert (OUTPUT key, RETURN 0; a
-- positive return is an error for the caller), XUpdate and XDelete (rows affected),
-- XLoadAll, XLoadByPrimaryKey, XLoadDynamically (a NULL parameter means no filter).
-- sp_AvisosHistoricosLoadSearch: Interno, identificador_externo and factura_nro match exactly,
-- FechaCreadoDesde/Hasta bound FechaCreado, and each status flag (SolicitudInformacion ...
-- Intervenida) asks for notices whose date of that status is set (1) or not set (0); NULL means
-- no filter.

CREATE TABLE AvisosHistoricos (
    id                       int IDENTITY(1,1) PRIMARY KEY,
    id_de_subitem            int,
    Interno                  nvarchar(50),
    identificador_externo    nvarchar(100),
    COD_aviso                nvarchar(20),
    Descripcion_aviso        nvarchar(500),
    CodCatalogo_de_subItem   nvarchar(50),
    CodArticulo_de_subItem   nvarchar(50),
    PA_de_subItem            nvarchar(50),
    Nro_de_Item              nvarchar(20),
    FechaCreado              datetime,
    FechaModificado          datetime,
    SolicitudInformacion     datetime,
    RespuestaInformacion     datetime,
    EnviadaFirma             datetime,
    RecibidaFirmada          datetime,
    Presentada               datetime,
    Intervenida              datetime,
    Comentarios              nvarchar(1000),
    factura_nro              nvarchar(50),
    EnvioCatalogo            datetime,
    ReciboCatalogo           datetime,
    Estado                   nvarchar(20)
)
GO

CREATE TABLE AvisosTextos (
    id                       int IDENTITY(1,1) PRIMARY KEY,
    texto                    nvarchar(500)
)
GO

CREATE PROCEDURE sp_AvisosHistoricosInsert
    @id int = NULL OUTPUT,
    @id_de_subitem int = NULL,
    @Interno nvarchar(50) = NULL,
    @identificador_externo nvarchar(100) = NULL,
    @COD_aviso nvarchar(20) = NULL,
    @Descripcion_aviso nvarchar(500) = NULL,
    @CodCatalogo_de_subItem nvarchar(50) = NULL,
    @CodArticulo_de_subItem nvarchar(50) = NULL,
    @PA_de_subItem nvarchar(50) = NULL,
    @Nro_de_Item nvarchar(20) = NULL,
    @FechaCreado datetime = NULL,
    @FechaModificado datetime = NULL,
    @SolicitudInformacion datetime = NULL,
    @RespuestaInformacion datetime = NULL,
    @EnviadaFirma datetime = NULL,
    @RecibidaFirmada datetime = NULL,
    @Presentada datetime = NULL,
    @Intervenida datetime = NULL,
    @Comentarios nvarchar(1000) = NULL,
    @factura_nro nvarchar(50) = NULL,
    @EnvioCatalogo datetime = NULL,
    @ReciboCatalogo datetime = NULL,
    @Estado nvarchar(20) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO AvisosHistoricos (id_de_subitem, Interno, identificador_externo, COD_aviso, Descripcion_aviso, CodCatalogo_de_subItem, CodArticulo_de_subItem, PA_de_subItem, Nro_de_Item, FechaCreado, FechaModificado, SolicitudInformacion, RespuestaInformacion, EnviadaFirma, RecibidaFirmada, Presentada, Intervenida, Comentarios, factura_nro, EnvioCatalogo, ReciboCatalogo, Estado)
    VALUES (@id_de_subitem, @Interno, @identificador_externo, @COD_aviso, @Descripcion_aviso, @CodCatalogo_de_subItem, @CodArticulo_de_subItem, @PA_de_subItem, @Nro_de_Item, @FechaCreado, @FechaModificado, @SolicitudInformacion, @RespuestaInformacion, @EnviadaFirma, @RecibidaFirmada, @Presentada, @Intervenida, @Comentarios, @factura_nro, @EnvioCatalogo, @ReciboCatalogo, @Estado)
    SET @id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_AvisosHistoricosUpdate
    @id int = NULL,
    @id_de_subitem int = NULL,
    @Interno nvarchar(50) = NULL,
    @identificador_externo nvarchar(100) = NULL,
    @COD_aviso nvarchar(20) = NULL,
    @Descripcion_aviso nvarchar(500) = NULL,
    @CodCatalogo_de_subItem nvarchar(50) = NULL,
    @CodArticulo_de_subItem nvarchar(50) = NULL,
    @PA_de_subItem nvarchar(50) = NULL,
    @Nro_de_Item nvarchar(20) = NULL,
    @FechaCreado datetime = NULL,
    @FechaModificado datetime = NULL,
    @SolicitudInformacion datetime = NULL,
    @RespuestaInformacion datetime = NULL,
    @EnviadaFirma datetime = NULL,
    @RecibidaFirmada datetime = NULL,
    @Presentada datetime = NULL,
    @Intervenida datetime = NULL,
    @Comentarios nvarchar(1000) = NULL,
    @factura_nro nvarchar(50) = NULL,
    @EnvioCatalogo datetime = NULL,
    @ReciboCatalogo datetime = NULL,
    @Estado nvarchar(20) = NULL
AS
BEGIN
    UPDATE AvisosHistoricos SET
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
        Comentarios = @Comentarios,
        factura_nro = @factura_nro,
        EnvioCatalogo = @EnvioCatalogo,
        ReciboCatalogo = @ReciboCatalogo,
        Estado = @Estado
    WHERE id = @id
END
GO

CREATE PROCEDURE sp_AvisosHistoricosDelete
    @id int = NULL
AS
BEGIN
    DELETE FROM AvisosHistoricos WHERE id = @id
END
GO

CREATE PROCEDURE sp_AvisosHistoricosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT id, id_de_subitem, Interno, identificador_externo, COD_aviso, Descripcion_aviso, CodCatalogo_de_subItem, CodArticulo_de_subItem, PA_de_subItem, Nro_de_Item, FechaCreado, FechaModificado, SolicitudInformacion, RespuestaInformacion, EnviadaFirma, RecibidaFirmada, Presentada, Intervenida, Comentarios, factura_nro, EnvioCatalogo, ReciboCatalogo, Estado FROM AvisosHistoricos ORDER BY id
END
GO

CREATE PROCEDURE sp_AvisosHistoricosLoadByPrimaryKey
    @id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT id, id_de_subitem, Interno, identificador_externo, COD_aviso, Descripcion_aviso, CodCatalogo_de_subItem, CodArticulo_de_subItem, PA_de_subItem, Nro_de_Item, FechaCreado, FechaModificado, SolicitudInformacion, RespuestaInformacion, EnviadaFirma, RecibidaFirmada, Presentada, Intervenida, Comentarios, factura_nro, EnvioCatalogo, ReciboCatalogo, Estado FROM AvisosHistoricos WHERE id = @id
END
GO

CREATE PROCEDURE sp_AvisosHistoricosLoadSearch
    @Interno nvarchar(50) = NULL,
    @identificador_externo nvarchar(100) = NULL,
    @FechaCreadoDesde datetime = NULL,
    @FechaCreadoHasta datetime = NULL,
    @SolicitudInformacion int = NULL,
    @RespuestaInformacion int = NULL,
    @EnviadaFirma int = NULL,
    @RecibidaFirmada int = NULL,
    @Presentada int = NULL,
    @Intervenida int = NULL,
    @factura_nro nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT id, id_de_subitem, Interno, identificador_externo, COD_aviso, Descripcion_aviso, CodCatalogo_de_subItem, CodArticulo_de_subItem, PA_de_subItem, Nro_de_Item, FechaCreado, FechaModificado, SolicitudInformacion, RespuestaInformacion, EnviadaFirma, RecibidaFirmada, Presentada, Intervenida, Comentarios, factura_nro, EnvioCatalogo, ReciboCatalogo, Estado
    FROM AvisosHistoricos
    WHERE (@Interno IS NULL OR Interno = @Interno)
      AND (@identificador_externo IS NULL OR identificador_externo = @identificador_externo)
      AND (@factura_nro IS NULL OR factura_nro = @factura_nro)
      AND (@FechaCreadoDesde IS NULL OR FechaCreado >= @FechaCreadoDesde)
      AND (@FechaCreadoHasta IS NULL OR FechaCreado <= @FechaCreadoHasta)
      AND (@SolicitudInformacion IS NULL OR (@SolicitudInformacion = 1 AND SolicitudInformacion IS NOT NULL) OR (@SolicitudInformacion = 0 AND SolicitudInformacion IS NULL))
      AND (@RespuestaInformacion IS NULL OR (@RespuestaInformacion = 1 AND RespuestaInformacion IS NOT NULL) OR (@RespuestaInformacion = 0 AND RespuestaInformacion IS NULL))
      AND (@EnviadaFirma IS NULL OR (@EnviadaFirma = 1 AND EnviadaFirma IS NOT NULL) OR (@EnviadaFirma = 0 AND EnviadaFirma IS NULL))
      AND (@RecibidaFirmada IS NULL OR (@RecibidaFirmada = 1 AND RecibidaFirmada IS NOT NULL) OR (@RecibidaFirmada = 0 AND RecibidaFirmada IS NULL))
      AND (@Presentada IS NULL OR (@Presentada = 1 AND Presentada IS NOT NULL) OR (@Presentada = 0 AND Presentada IS NULL))
      AND (@Intervenida IS NULL OR (@Intervenida = 1 AND Intervenida IS NOT NULL) OR (@Intervenida = 0 AND Intervenida IS NULL))
    ORDER BY id
END
GO

CREATE TABLE JBACaratula (
    ID                       int IDENTITY(1,1) PRIMARY KEY,
    Interno                  nvarchar(50),
    GuiaMadre                nvarchar(50),
    CuitImpoExpo             nvarchar(20),
    NombreImpoExpo           nvarchar(100),
    ETA                      nvarchar(30),
    PaisOrigen               nvarchar(10),
    PaisDestino              nvarchar(10),
    MedioTransporte          nvarchar(20),
    GuiaHija                 nvarchar(50),
    TipoOperacion            nvarchar(20),
    FechaCreacion            datetime,
    Transferido              int,
    FechaTransferencia       datetime,
    CodigoSubProducto        nvarchar(50)
)
GO

CREATE PROCEDURE sp_JBACaratulaInsert
    @ID int = NULL OUTPUT,
    @Interno nvarchar(50) = NULL,
    @GuiaMadre nvarchar(50) = NULL,
    @CuitImpoExpo nvarchar(20) = NULL,
    @NombreImpoExpo nvarchar(100) = NULL,
    @ETA nvarchar(30) = NULL,
    @PaisOrigen nvarchar(10) = NULL,
    @PaisDestino nvarchar(10) = NULL,
    @MedioTransporte nvarchar(20) = NULL,
    @GuiaHija nvarchar(50) = NULL,
    @TipoOperacion nvarchar(20) = NULL,
    @FechaCreacion datetime = NULL,
    @Transferido int = NULL,
    @FechaTransferencia datetime = NULL,
    @CodigoSubProducto nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO JBACaratula (Interno, GuiaMadre, CuitImpoExpo, NombreImpoExpo, ETA, PaisOrigen, PaisDestino, MedioTransporte, GuiaHija, TipoOperacion, FechaCreacion, Transferido, FechaTransferencia, CodigoSubProducto)
    VALUES (@Interno, @GuiaMadre, @CuitImpoExpo, @NombreImpoExpo, @ETA, @PaisOrigen, @PaisDestino, @MedioTransporte, @GuiaHija, @TipoOperacion, @FechaCreacion, @Transferido, @FechaTransferencia, @CodigoSubProducto)
    SET @ID = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_JBACaratulaUpdate
    @ID int = NULL,
    @Interno nvarchar(50) = NULL,
    @GuiaMadre nvarchar(50) = NULL,
    @CuitImpoExpo nvarchar(20) = NULL,
    @NombreImpoExpo nvarchar(100) = NULL,
    @ETA nvarchar(30) = NULL,
    @PaisOrigen nvarchar(10) = NULL,
    @PaisDestino nvarchar(10) = NULL,
    @MedioTransporte nvarchar(20) = NULL,
    @GuiaHija nvarchar(50) = NULL,
    @TipoOperacion nvarchar(20) = NULL,
    @FechaCreacion datetime = NULL,
    @Transferido int = NULL,
    @FechaTransferencia datetime = NULL,
    @CodigoSubProducto nvarchar(50) = NULL
AS
BEGIN
    UPDATE JBACaratula SET
        Interno = @Interno,
        GuiaMadre = @GuiaMadre,
        CuitImpoExpo = @CuitImpoExpo,
        NombreImpoExpo = @NombreImpoExpo,
        ETA = @ETA,
        PaisOrigen = @PaisOrigen,
        PaisDestino = @PaisDestino,
        MedioTransporte = @MedioTransporte,
        GuiaHija = @GuiaHija,
        TipoOperacion = @TipoOperacion,
        FechaCreacion = @FechaCreacion,
        Transferido = @Transferido,
        FechaTransferencia = @FechaTransferencia,
        CodigoSubProducto = @CodigoSubProducto
    WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_JBACaratulaDelete
    @ID int = NULL
AS
BEGIN
    DELETE FROM JBACaratula WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_JBACaratulaLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Interno, GuiaMadre, CuitImpoExpo, NombreImpoExpo, ETA, PaisOrigen, PaisDestino, MedioTransporte, GuiaHija, TipoOperacion, FechaCreacion, Transferido, FechaTransferencia, CodigoSubProducto FROM JBACaratula ORDER BY ID
END
GO

CREATE PROCEDURE sp_JBACaratulaLoadByPrimaryKey
    @ID int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Interno, GuiaMadre, CuitImpoExpo, NombreImpoExpo, ETA, PaisOrigen, PaisDestino, MedioTransporte, GuiaHija, TipoOperacion, FechaCreacion, Transferido, FechaTransferencia, CodigoSubProducto FROM JBACaratula WHERE ID = @ID
END
GO

CREATE PROCEDURE sp_JBACaratulaLoadDynamically
    @ID int = NULL,
    @Interno nvarchar(50) = NULL,
    @GuiaMadre nvarchar(50) = NULL,
    @CuitImpoExpo nvarchar(20) = NULL,
    @NombreImpoExpo nvarchar(100) = NULL,
    @ETA nvarchar(30) = NULL,
    @PaisOrigen nvarchar(10) = NULL,
    @PaisDestino nvarchar(10) = NULL,
    @MedioTransporte nvarchar(20) = NULL,
    @GuiaHija nvarchar(50) = NULL,
    @TipoOperacion nvarchar(20) = NULL,
    @FechaCreacion datetime = NULL,
    @Transferido int = NULL,
    @FechaTransferencia datetime = NULL,
    @CodigoSubProducto nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Interno, GuiaMadre, CuitImpoExpo, NombreImpoExpo, ETA, PaisOrigen, PaisDestino, MedioTransporte, GuiaHija, TipoOperacion, FechaCreacion, Transferido, FechaTransferencia, CodigoSubProducto
    FROM JBACaratula
    WHERE (@ID IS NULL OR ID = @ID)
      AND (@Interno IS NULL OR Interno = @Interno)
      AND (@GuiaMadre IS NULL OR GuiaMadre = @GuiaMadre)
      AND (@CuitImpoExpo IS NULL OR CuitImpoExpo = @CuitImpoExpo)
      AND (@NombreImpoExpo IS NULL OR NombreImpoExpo = @NombreImpoExpo)
      AND (@ETA IS NULL OR ETA = @ETA)
      AND (@PaisOrigen IS NULL OR PaisOrigen = @PaisOrigen)
      AND (@PaisDestino IS NULL OR PaisDestino = @PaisDestino)
      AND (@MedioTransporte IS NULL OR MedioTransporte = @MedioTransporte)
      AND (@GuiaHija IS NULL OR GuiaHija = @GuiaHija)
      AND (@TipoOperacion IS NULL OR TipoOperacion = @TipoOperacion)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@Transferido IS NULL OR Transferido = @Transferido)
      AND (@FechaTransferencia IS NULL OR FechaTransferencia = @FechaTransferencia)
      AND (@CodigoSubProducto IS NULL OR CodigoSubProducto = @CodigoSubProducto)
    ORDER BY ID
END
GO

INSERT INTO AvisosTextos (texto) VALUES ('Falta certificado de origen')
GO

INSERT INTO AvisosTextos (texto) VALUES ('Diferencia de valor declarado')
GO

INSERT INTO AvisosTextos (texto) VALUES ('Posicion arancelaria observada')
GO
