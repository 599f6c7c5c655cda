-- Parametros of part 004 (Privenex.DAO.Seguimiento.ParametrosDA): one settings row, Id 1, read
-- through proc_ParametrosLoadByPrimaryKey (ParametrosDA.Parametro) and by plain
-- "SELECT <column> FROM Parametros WHERE (Id = 1)". On/off options are int (the readers use
-- Convert.ToInt32), TipoDeCambio is decimal.
-- {PORT}: the SQL Server stand-in replaces this token with the port it listens on when it loads
-- this file into a new data folder, so the connection strings of Contable, Zaltano and ProcesoRet
-- point back at the stand-in. A data folder is therefore tied to one port: start with a fresh
-- --data folder when the port changes.
CREATE TABLE Parametros (
    Id                                 int NOT NULL PRIMARY KEY,
    EmailFrom                          nvarchar(200) NULL,
    EmailAsunto                        nvarchar(200) NULL,
    SmtpServer                         nvarchar(200) NULL,
    SmtpUsuario                        nvarchar(200) NULL,
    SmtpPasword                        nvarchar(200) NULL,
    SmtpEnableSsl                      int NULL,
    TipoDeCambio                       decimal(18,4) NULL,
    EnviarNotificaciones               int NULL,
    MailsNotificaciones                nvarchar(max) NULL,
    MaxSizeAdjuntos                    int NULL,
    ProcesoRetEnable                   int NULL,
    ConnectionStringProcesoRet         nvarchar(500) NULL,
    ContableEnable                     int NULL,
    ConnectionStringContable           nvarchar(500) NULL,
    ZaltanoEnable                      int NULL,
    ConnectionStringZaltano            nvarchar(500) NULL,
    AutoArchivoEnable                  int NULL,
    ConnectionStringAutoArchivo        nvarchar(500) NULL,
    DocumentosEnable                   int NULL,
    PathDocumentos                     nvarchar(500) NULL,
    ClickOnceEnable                    int NULL,
    UsarBloqueosEnable                 int NULL,
    NroCliente                         int NULL,
    IsDebug                            int NULL,
    UsarUnicaCuentaEmail               int NULL,
    ReporteHeadColor                   int NULL,
    ReporteCol1Color                   int NULL,
    ReporteCol2Color                   int NULL,
    VencimientoTareasPorUsuarios       int NULL,
    SmtpPuerto                         int NULL,
    TimerTareasSegundos                int NULL,
    UnicoInternoParaGrupoOperaciones   int NULL,
    UsarTareaSvcVencimiento            int NULL,
    EmailFromSvcVencimiento            nvarchar(200) NULL,
    EmailAsuntoSvcVencimiento          nvarchar(200) NULL,
    SmtpServerSvcVencimiento           nvarchar(200) NULL,
    SmtpUsuarioSvcVencimiento          nvarchar(200) NULL,
    SmtpPaswordSvcVencimiento          nvarchar(200) NULL,
    SmtpPuertoSvcVencimiento           int NULL,
    SmtpEnableSslSvcVencimiento        int NULL,
    UsarCuentaMailTareasSvcVencimiento int NULL,
    EnableServicio                     int NULL,
    SendAlertaResumenMails             int NULL,
    SendAlertaTareasMails              int NULL,
    ResumenDiasDeLaSemana              int NULL,
    ResumenHoras                       nvarchar(20) NULL,
    LLevarContadorCarpetas             int NULL,
    ObtieneCaratulaMaria               int NULL,
    CopiarDatosPadre                   int NULL,
    LabelCrearDefinitiva               nvarchar(100) NULL,
    TraerAutomaticamenteCaratulaSIM    int NULL
)
GO

INSERT INTO Parametros (Id, EmailFrom, EmailAsunto, SmtpServer, SmtpEnableSsl, TipoDeCambio,
    EnviarNotificaciones, MaxSizeAdjuntos,
    ProcesoRetEnable, ConnectionStringProcesoRet, ContableEnable, ConnectionStringContable,
    ZaltanoEnable, ConnectionStringZaltano, AutoArchivoEnable, DocumentosEnable, ClickOnceEnable,
    UsarBloqueosEnable, NroCliente, IsDebug, UsarUnicaCuentaEmail, ReporteHeadColor, ReporteCol1Color,
    ReporteCol2Color, VencimientoTareasPorUsuarios, SmtpPuerto, TimerTareasSegundos,
    UnicoInternoParaGrupoOperaciones, UsarTareaSvcVencimiento, SmtpPuertoSvcVencimiento,
    SmtpEnableSslSvcVencimiento, UsarCuentaMailTareasSvcVencimiento, EnableServicio,
    SendAlertaResumenMails, SendAlertaTareasMails, ResumenDiasDeLaSemana, ResumenHoras,
    LLevarContadorCarpetas, ObtieneCaratulaMaria, CopiarDatosPadre, LabelCrearDefinitiva,
    TraerAutomaticamenteCaratulaSIM)
VALUES (1, N'seguimiento@localhost', N'Seguimiento', N'127.0.0.1', 0, 1.0000,
    0, 1048576,
    1, N'Data Source=127.0.0.1,{PORT};Initial Catalog=ProcesoRet;User ID=sa;Password=sa;',
    1, N'Data Source=127.0.0.1,{PORT};Initial Catalog=Contable;User ID=sa;Password=sa;',
    1, N'Data Source=127.0.0.1,{PORT};Initial Catalog=Zaltano;User ID=sa;Password=sa;', 0, 0, 0,
    0, 1, 0, 0, 23, 7,
    5, 0, 25, -1,
    0, 0, 25,
    0, 0, 0,
    0, 0, 0, N'18:00',
    0, 0, 0, N'',
    0)
GO

CREATE PROCEDURE proc_ParametrosLoadByPrimaryKey
    @Id int
AS
    SET NOCOUNT ON
    SELECT * FROM Parametros WHERE Id = @Id
GO

CREATE PROCEDURE proc_ParametrosLoadAll
AS
    SET NOCOUNT ON
    SELECT * FROM Parametros ORDER BY Id
GO

-- ParametrosDA.ParametrosInsert / ParametrosUpDate (rows affected) / ParametrosDeleteById.
CREATE PROCEDURE proc_ParametrosInsert
    @Id int = NULL,
    @EmailFrom nvarchar(200) = NULL,
    @EmailAsunto nvarchar(200) = NULL,
    @SmtpServer nvarchar(200) = NULL,
    @SmtpUsuario nvarchar(200) = NULL,
    @SmtpPasword nvarchar(200) = NULL,
    @SmtpEnableSsl int = NULL,
    @TipoDeCambio decimal(18,4) = NULL,
    @EnviarNotificaciones int = NULL,
    @MailsNotificaciones nvarchar(max) = NULL,
    @MaxSizeAdjuntos int = NULL,
    @ProcesoRetEnable int = NULL,
    @ConnectionStringProcesoRet nvarchar(200) = NULL,
    @ContableEnable int = NULL,
    @ConnectionStringContable nvarchar(200) = NULL,
    @ZaltanoEnable int = NULL,
    @ConnectionStringZaltano nvarchar(200) = NULL,
    @AutoArchivoEnable int = NULL,
    @ConnectionStringAutoArchivo nvarchar(200) = NULL,
    @DocumentosEnable int = NULL,
    @PathDocumentos nvarchar(200) = NULL,
    @ClickOnceEnable int = NULL,
    @UsarBloqueosEnable int = NULL,
    @NroCliente int = NULL,
    @IsDebug int = NULL,
    @UsarUnicaCuentaEmail int = NULL,
    @ReporteHeadColor int = NULL,
    @ReporteCol1Color int = NULL,
    @ReporteCol2Color int = NULL,
    @VencimientoTareasPorUsuarios int = NULL,
    @SmtpPuerto int = NULL,
    @TimerTareasSegundos int = NULL,
    @UnicoInternoParaGrupoOperaciones int = NULL,
    @UsarTareaSvcVencimiento int = NULL,
    @EmailFromSvcVencimiento nvarchar(200) = NULL,
    @EmailAsuntoSvcVencimiento nvarchar(200) = NULL,
    @SmtpServerSvcVencimiento nvarchar(200) = NULL,
    @SmtpUsuarioSvcVencimiento nvarchar(200) = NULL,
    @SmtpPaswordSvcVencimiento nvarchar(200) = NULL,
    @SmtpPuertoSvcVencimiento int = NULL,
    @SmtpEnableSslSvcVencimiento int = NULL,
    @UsarCuentaMailTareasSvcVencimiento int = NULL,
    @EnableServicio int = NULL,
    @SendAlertaResumenMails int = NULL,
    @SendAlertaTareasMails int = NULL,
    @ResumenDiasDeLaSemana int = NULL,
    @ResumenHoras nvarchar(200) = NULL,
    @LLevarContadorCarpetas int = NULL,
    @ObtieneCaratulaMaria int = NULL,
    @CopiarDatosPadre int = NULL,
    @LabelCrearDefinitiva nvarchar(200) = NULL,
    @TraerAutomaticamenteCaratulaSIM int = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Parametros (Id, EmailFrom, EmailAsunto, SmtpServer, SmtpUsuario, SmtpPasword, SmtpEnableSsl, TipoDeCambio, EnviarNotificaciones, MailsNotificaciones, MaxSizeAdjuntos, ProcesoRetEnable, ConnectionStringProcesoRet, ContableEnable, ConnectionStringContable, ZaltanoEnable, ConnectionStringZaltano, AutoArchivoEnable, ConnectionStringAutoArchivo, DocumentosEnable, PathDocumentos, ClickOnceEnable, UsarBloqueosEnable, NroCliente, IsDebug, UsarUnicaCuentaEmail, ReporteHeadColor, ReporteCol1Color, ReporteCol2Color, VencimientoTareasPorUsuarios, SmtpPuerto, TimerTareasSegundos, UnicoInternoParaGrupoOperaciones, UsarTareaSvcVencimiento, EmailFromSvcVencimiento, EmailAsuntoSvcVencimiento, SmtpServerSvcVencimiento, SmtpUsuarioSvcVencimiento, SmtpPaswordSvcVencimiento, SmtpPuertoSvcVencimiento, SmtpEnableSslSvcVencimiento, UsarCuentaMailTareasSvcVencimiento, EnableServicio, SendAlertaResumenMails, SendAlertaTareasMails, ResumenDiasDeLaSemana, ResumenHoras, LLevarContadorCarpetas, ObtieneCaratulaMaria, CopiarDatosPadre, LabelCrearDefinitiva, TraerAutomaticamenteCaratulaSIM)
    VALUES (@Id, @EmailFrom, @EmailAsunto, @SmtpServer, @SmtpUsuario, @SmtpPasword, @SmtpEnableSsl, @TipoDeCambio, @EnviarNotificaciones, @MailsNotificaciones, @MaxSizeAdjuntos, @ProcesoRetEnable, @ConnectionStringProcesoRet, @ContableEnable, @ConnectionStringContable, @ZaltanoEnable, @ConnectionStringZaltano, @AutoArchivoEnable, @ConnectionStringAutoArchivo, @DocumentosEnable, @PathDocumentos, @ClickOnceEnable, @UsarBloqueosEnable, @NroCliente, @IsDebug, @UsarUnicaCuentaEmail, @ReporteHeadColor, @ReporteCol1Color, @ReporteCol2Color, @VencimientoTareasPorUsuarios, @SmtpPuerto, @TimerTareasSegundos, @UnicoInternoParaGrupoOperaciones, @UsarTareaSvcVencimiento, @EmailFromSvcVencimiento, @EmailAsuntoSvcVencimiento, @SmtpServerSvcVencimiento, @SmtpUsuarioSvcVencimiento, @SmtpPaswordSvcVencimiento, @SmtpPuertoSvcVencimiento, @SmtpEnableSslSvcVencimiento, @UsarCuentaMailTareasSvcVencimiento, @EnableServicio, @SendAlertaResumenMails, @SendAlertaTareasMails, @ResumenDiasDeLaSemana, @ResumenHoras, @LLevarContadorCarpetas, @ObtieneCaratulaMaria, @CopiarDatosPadre, @LabelCrearDefinitiva, @TraerAutomaticamenteCaratulaSIM)
    RETURN 0
END
GO

CREATE PROCEDURE proc_ParametrosUpdate
    @Id int = NULL,
    @EmailFrom nvarchar(200) = NULL,
    @EmailAsunto nvarchar(200) = NULL,
    @SmtpServer nvarchar(200) = NULL,
    @SmtpUsuario nvarchar(200) = NULL,
    @SmtpPasword nvarchar(200) = NULL,
    @SmtpEnableSsl int = NULL,
    @TipoDeCambio decimal(18,4) = NULL,
    @EnviarNotificaciones int = NULL,
    @MailsNotificaciones nvarchar(max) = NULL,
    @MaxSizeAdjuntos int = NULL,
    @ProcesoRetEnable int = NULL,
    @ConnectionStringProcesoRet nvarchar(200) = NULL,
    @ContableEnable int = NULL,
    @ConnectionStringContable nvarchar(200) = NULL,
    @ZaltanoEnable int = NULL,
    @ConnectionStringZaltano nvarchar(200) = NULL,
    @AutoArchivoEnable int = NULL,
    @ConnectionStringAutoArchivo nvarchar(200) = NULL,
    @DocumentosEnable int = NULL,
    @PathDocumentos nvarchar(200) = NULL,
    @ClickOnceEnable int = NULL,
    @UsarBloqueosEnable int = NULL,
    @NroCliente int = NULL,
    @IsDebug int = NULL,
    @UsarUnicaCuentaEmail int = NULL,
    @ReporteHeadColor int = NULL,
    @ReporteCol1Color int = NULL,
    @ReporteCol2Color int = NULL,
    @VencimientoTareasPorUsuarios int = NULL,
    @SmtpPuerto int = NULL,
    @TimerTareasSegundos int = NULL,
    @UnicoInternoParaGrupoOperaciones int = NULL,
    @UsarTareaSvcVencimiento int = NULL,
    @EmailFromSvcVencimiento nvarchar(200) = NULL,
    @EmailAsuntoSvcVencimiento nvarchar(200) = NULL,
    @SmtpServerSvcVencimiento nvarchar(200) = NULL,
    @SmtpUsuarioSvcVencimiento nvarchar(200) = NULL,
    @SmtpPaswordSvcVencimiento nvarchar(200) = NULL,
    @SmtpPuertoSvcVencimiento int = NULL,
    @SmtpEnableSslSvcVencimiento int = NULL,
    @UsarCuentaMailTareasSvcVencimiento int = NULL,
    @EnableServicio int = NULL,
    @SendAlertaResumenMails int = NULL,
    @SendAlertaTareasMails int = NULL,
    @ResumenDiasDeLaSemana int = NULL,
    @ResumenHoras nvarchar(200) = NULL,
    @LLevarContadorCarpetas int = NULL,
    @ObtieneCaratulaMaria int = NULL,
    @CopiarDatosPadre int = NULL,
    @LabelCrearDefinitiva nvarchar(200) = NULL,
    @TraerAutomaticamenteCaratulaSIM int = NULL
AS
BEGIN
    UPDATE Parametros SET
        EmailFrom = @EmailFrom,
        EmailAsunto = @EmailAsunto,
        SmtpServer = @SmtpServer,
        SmtpUsuario = @SmtpUsuario,
        SmtpPasword = @SmtpPasword,
        SmtpEnableSsl = @SmtpEnableSsl,
        TipoDeCambio = @TipoDeCambio,
        EnviarNotificaciones = @EnviarNotificaciones,
        MailsNotificaciones = @MailsNotificaciones,
        MaxSizeAdjuntos = @MaxSizeAdjuntos,
        ProcesoRetEnable = @ProcesoRetEnable,
        ConnectionStringProcesoRet = @ConnectionStringProcesoRet,
        ContableEnable = @ContableEnable,
        ConnectionStringContable = @ConnectionStringContable,
        ZaltanoEnable = @ZaltanoEnable,
        ConnectionStringZaltano = @ConnectionStringZaltano,
        AutoArchivoEnable = @AutoArchivoEnable,
        ConnectionStringAutoArchivo = @ConnectionStringAutoArchivo,
        DocumentosEnable = @DocumentosEnable,
        PathDocumentos = @PathDocumentos,
        ClickOnceEnable = @ClickOnceEnable,
        UsarBloqueosEnable = @UsarBloqueosEnable,
        NroCliente = @NroCliente,
        IsDebug = @IsDebug,
        UsarUnicaCuentaEmail = @UsarUnicaCuentaEmail,
        ReporteHeadColor = @ReporteHeadColor,
        ReporteCol1Color = @ReporteCol1Color,
        ReporteCol2Color = @ReporteCol2Color,
        VencimientoTareasPorUsuarios = @VencimientoTareasPorUsuarios,
        SmtpPuerto = @SmtpPuerto,
        TimerTareasSegundos = @TimerTareasSegundos,
        UnicoInternoParaGrupoOperaciones = @UnicoInternoParaGrupoOperaciones,
        UsarTareaSvcVencimiento = @UsarTareaSvcVencimiento,
        EmailFromSvcVencimiento = @EmailFromSvcVencimiento,
        EmailAsuntoSvcVencimiento = @EmailAsuntoSvcVencimiento,
        SmtpServerSvcVencimiento = @SmtpServerSvcVencimiento,
        SmtpUsuarioSvcVencimiento = @SmtpUsuarioSvcVencimiento,
        SmtpPaswordSvcVencimiento = @SmtpPaswordSvcVencimiento,
        SmtpPuertoSvcVencimiento = @SmtpPuertoSvcVencimiento,
        SmtpEnableSslSvcVencimiento = @SmtpEnableSslSvcVencimiento,
        UsarCuentaMailTareasSvcVencimiento = @UsarCuentaMailTareasSvcVencimiento,
        EnableServicio = @EnableServicio,
        SendAlertaResumenMails = @SendAlertaResumenMails,
        SendAlertaTareasMails = @SendAlertaTareasMails,
        ResumenDiasDeLaSemana = @ResumenDiasDeLaSemana,
        ResumenHoras = @ResumenHoras,
        LLevarContadorCarpetas = @LLevarContadorCarpetas,
        ObtieneCaratulaMaria = @ObtieneCaratulaMaria,
        CopiarDatosPadre = @CopiarDatosPadre,
        LabelCrearDefinitiva = @LabelCrearDefinitiva,
        TraerAutomaticamenteCaratulaSIM = @TraerAutomaticamenteCaratulaSIM
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ParametrosDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM Parametros WHERE Id = @Id
END
GO
