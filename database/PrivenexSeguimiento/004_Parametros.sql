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
