-- Part 005 (TalsaNia.Dao): user levels, groups and users (login)
-- Tables and the procedures 005 calls (generated CRUD shape: XInsert, XUpdate, XDelete,
-- XLoadByPrimaryKey, XLoadAll, XLoadDynamically where a NULL parameter means no filter).

CREATE TABLE NivelUsuario (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Nivel nvarchar(100),
    Descripcion nvarchar(500)
)
GO

CREATE PROCEDURE proc_NivelUsuarioInsert
    @ID decimal(18,0) = NULL,
    @Nivel nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO NivelUsuario (Nivel, Descripcion)
    VALUES (@Nivel, @Descripcion)
    RETURN 0
END
GO

CREATE PROCEDURE proc_NivelUsuarioUpdate
    @ID decimal(18,0) = NULL,
    @Nivel nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    UPDATE NivelUsuario SET
        Nivel = @Nivel,
        Descripcion = @Descripcion
    WHERE ID = @ID
END
GO

CREATE PROCEDURE proc_NivelUsuarioDelete
    @ID decimal(18,0) = NULL
AS
BEGIN
    DELETE FROM NivelUsuario WHERE ID = @ID
END
GO

CREATE PROCEDURE proc_NivelUsuarioLoadByPrimaryKey
    @ID decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Nivel, Descripcion
    FROM NivelUsuario
    WHERE ID = @ID
END
GO

CREATE PROCEDURE proc_NivelUsuarioLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Nivel, Descripcion
    FROM NivelUsuario
END
GO

CREATE PROCEDURE proc_NivelUsuarioLoadDynamically
    @ID decimal(18,0) = NULL,
    @Nivel nvarchar(100) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Nivel, Descripcion
    FROM NivelUsuario
    WHERE (@ID IS NULL OR ID = @ID)
      AND (@Nivel IS NULL OR Nivel = @Nivel)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
END
GO

CREATE TABLE Grupos (
    GeneradorID varchar(40),
    Grupoid int IDENTITY(1,1) PRIMARY KEY,
    Creadopor decimal(18,0),
    Creadoel datetime,
    Modificadopor decimal(18,0),
    Modificadoel datetime,
    GrupoNombre nvarchar(100),
    Autorizante nvarchar(10)
)
GO

CREATE PROCEDURE sp_GruposInsert
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @GrupoNombre nvarchar(100) = NULL,
    @Autorizante nvarchar(10) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Grupos (Creadopor, Creadoel, Modificadopor, Modificadoel, GrupoNombre, Autorizante)
    VALUES (@Creadopor, @Creadoel, @Modificadopor, @Modificadoel, @GrupoNombre, @Autorizante)
    UPDATE Grupos SET GeneradorID = CAST(Grupoid AS varchar(40)) WHERE Grupoid = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_GruposUpdate
    @GeneradorID varchar(40) = NULL,
    @Grupoid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @GrupoNombre nvarchar(100) = NULL,
    @Autorizante nvarchar(10) = NULL
AS
BEGIN
    UPDATE Grupos SET
        Creadopor = @Creadopor,
        Creadoel = @Creadoel,
        Modificadopor = @Modificadopor,
        Modificadoel = @Modificadoel,
        GrupoNombre = @GrupoNombre,
        Autorizante = @Autorizante
    WHERE Grupoid = @Grupoid
END
GO

CREATE PROCEDURE proc_GruposDelete
    @Grupoid decimal(18,0) = NULL
AS
BEGIN
    DELETE FROM Grupos WHERE Grupoid = @Grupoid
END
GO

CREATE PROCEDURE proc_GruposLoadByPrimaryKey
    @Grupoid decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT GeneradorID, Grupoid, Creadopor, Creadoel, Modificadopor, Modificadoel, GrupoNombre, Autorizante
    FROM Grupos
    WHERE Grupoid = @Grupoid
END
GO

CREATE PROCEDURE proc_GruposLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT GeneradorID, Grupoid, Creadopor, Creadoel, Modificadopor, Modificadoel, GrupoNombre, Autorizante
    FROM Grupos
END
GO

CREATE PROCEDURE proc_GruposLoadDynamically
    @GeneradorID varchar(40) = NULL,
    @Grupoid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @GrupoNombre nvarchar(100) = NULL,
    @Autorizante nvarchar(10) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT GeneradorID, Grupoid, Creadopor, Creadoel, Modificadopor, Modificadoel, GrupoNombre, Autorizante
    FROM Grupos
    WHERE (@GeneradorID IS NULL OR GeneradorID = @GeneradorID)
      AND (@Grupoid IS NULL OR Grupoid = @Grupoid)
      AND (@Creadopor IS NULL OR Creadopor = @Creadopor)
      AND (@Creadoel IS NULL OR Creadoel = @Creadoel)
      AND (@Modificadopor IS NULL OR Modificadopor = @Modificadopor)
      AND (@Modificadoel IS NULL OR Modificadoel = @Modificadoel)
      AND (@GrupoNombre IS NULL OR GrupoNombre = @GrupoNombre)
      AND (@Autorizante IS NULL OR Autorizante = @Autorizante)
END
GO

CREATE TABLE Usuarios (
    Generadorid decimal(18,0),
    Creadopor decimal(18,0),
    Creadoel datetime,
    Modificadopor decimal(18,0),
    Modificadoel datetime,
    Usuarioid int IDENTITY(1,1) PRIMARY KEY,
    NivelId decimal(18,0),
    Grupoid decimal(18,0),
    UsuarioNombre nvarchar(100),
    Email nvarchar(200),
    UsuarioSmartID nvarchar(100),
    UsuarioPassord nvarchar(50),
    VencimientoPassword datetime,
    UsuarioSmtp nvarchar(100),
    PasswordSmtp nvarchar(100),
    SmtpEnableSsl int,
    SmtpPuerto int,
    SmtpServer nvarchar(200)
)
GO

CREATE PROCEDURE BO_UsuariosInsert
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @NivelId decimal(18,0) = NULL,
    @Grupoid decimal(18,0) = NULL,
    @UsuarioNombre nvarchar(100) = NULL,
    @Email nvarchar(200) = NULL,
    @UsuarioSmartID nvarchar(100) = NULL,
    @UsuarioPassord nvarchar(50) = NULL,
    @VencimientoPassword datetime = NULL,
    @UsuarioSmtp nvarchar(100) = NULL,
    @PasswordSmtp nvarchar(100) = NULL,
    @SmtpEnableSsl int = NULL,
    @SmtpPuerto int = NULL,
    @SmtpServer nvarchar(200) = NULL,
    @Generadorid decimal(18,0) = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Usuarios (Creadopor, Creadoel, Modificadopor, Modificadoel, NivelId, Grupoid, UsuarioNombre, Email, UsuarioSmartID, UsuarioPassord, VencimientoPassword, UsuarioSmtp, PasswordSmtp, SmtpEnableSsl, SmtpPuerto, SmtpServer)
    VALUES (@Creadopor, @Creadoel, @Modificadopor, @Modificadoel, @NivelId, @Grupoid, @UsuarioNombre, @Email, @UsuarioSmartID, @UsuarioPassord, @VencimientoPassword, @UsuarioSmtp, @PasswordSmtp, @SmtpEnableSsl, @SmtpPuerto, @SmtpServer)
    SET @Generadorid = SCOPE_IDENTITY()
    UPDATE Usuarios SET Generadorid = Usuarioid WHERE Usuarioid = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_UsuariosUpdate
    @Generadorid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @Usuarioid decimal(18,0) = NULL,
    @NivelId decimal(18,0) = NULL,
    @Grupoid decimal(18,0) = NULL,
    @UsuarioNombre nvarchar(100) = NULL,
    @Email nvarchar(200) = NULL,
    @UsuarioSmartID nvarchar(100) = NULL,
    @UsuarioPassord nvarchar(50) = NULL,
    @VencimientoPassword datetime = NULL,
    @UsuarioSmtp nvarchar(100) = NULL,
    @PasswordSmtp nvarchar(100) = NULL,
    @SmtpEnableSsl int = NULL,
    @SmtpPuerto int = NULL,
    @SmtpServer nvarchar(200) = NULL
AS
BEGIN
    UPDATE Usuarios SET
        Creadopor = @Creadopor,
        Creadoel = @Creadoel,
        Modificadopor = @Modificadopor,
        Modificadoel = @Modificadoel,
        NivelId = @NivelId,
        Grupoid = @Grupoid,
        UsuarioNombre = @UsuarioNombre,
        Email = @Email,
        UsuarioSmartID = @UsuarioSmartID,
        UsuarioPassord = @UsuarioPassord,
        VencimientoPassword = @VencimientoPassword,
        UsuarioSmtp = @UsuarioSmtp,
        PasswordSmtp = @PasswordSmtp,
        SmtpEnableSsl = @SmtpEnableSsl,
        SmtpPuerto = @SmtpPuerto,
        SmtpServer = @SmtpServer
    WHERE Usuarioid = @Usuarioid
END
GO

CREATE PROCEDURE proc_UsuariosDelete
    @Usuarioid decimal(18,0) = NULL
AS
BEGIN
    DELETE FROM Usuarios WHERE Usuarioid = @Usuarioid
END
GO

CREATE PROCEDURE proc_UsuariosLoadByPrimaryKey
    @Usuarioid decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Usuarioid, NivelId, Grupoid, UsuarioNombre, Email, UsuarioSmartID, UsuarioPassord, VencimientoPassword, UsuarioSmtp, PasswordSmtp, SmtpEnableSsl, SmtpPuerto, SmtpServer
    FROM Usuarios
    WHERE Usuarioid = @Usuarioid
END
GO

CREATE PROCEDURE proc_UsuariosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Usuarioid, NivelId, Grupoid, UsuarioNombre, Email, UsuarioSmartID, UsuarioPassord, VencimientoPassword, UsuarioSmtp, PasswordSmtp, SmtpEnableSsl, SmtpPuerto, SmtpServer
    FROM Usuarios
END
GO

CREATE PROCEDURE proc_UsuariosLoadDynamically
    @Generadorid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @Usuarioid decimal(18,0) = NULL,
    @NivelId decimal(18,0) = NULL,
    @Grupoid decimal(18,0) = NULL,
    @UsuarioNombre nvarchar(100) = NULL,
    @Email nvarchar(200) = NULL,
    @UsuarioSmartID nvarchar(100) = NULL,
    @UsuarioPassord nvarchar(50) = NULL,
    @VencimientoPassword datetime = NULL,
    @UsuarioSmtp nvarchar(100) = NULL,
    @PasswordSmtp nvarchar(100) = NULL,
    @SmtpEnableSsl int = NULL,
    @SmtpPuerto int = NULL,
    @SmtpServer nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Usuarioid, NivelId, Grupoid, UsuarioNombre, Email, UsuarioSmartID, UsuarioPassord, VencimientoPassword, UsuarioSmtp, PasswordSmtp, SmtpEnableSsl, SmtpPuerto, SmtpServer
    FROM Usuarios
    WHERE (@Generadorid IS NULL OR Generadorid = @Generadorid)
      AND (@Creadopor IS NULL OR Creadopor = @Creadopor)
      AND (@Creadoel IS NULL OR Creadoel = @Creadoel)
      AND (@Modificadopor IS NULL OR Modificadopor = @Modificadopor)
      AND (@Modificadoel IS NULL OR Modificadoel = @Modificadoel)
      AND (@Usuarioid IS NULL OR Usuarioid = @Usuarioid)
      AND (@NivelId IS NULL OR NivelId = @NivelId)
      AND (@Grupoid IS NULL OR Grupoid = @Grupoid)
      AND (@UsuarioNombre IS NULL OR UsuarioNombre = @UsuarioNombre)
      AND (@Email IS NULL OR Email = @Email)
      AND (@UsuarioSmartID IS NULL OR UsuarioSmartID = @UsuarioSmartID)
      AND (@UsuarioPassord IS NULL OR UsuarioPassord = @UsuarioPassord)
      AND (@VencimientoPassword IS NULL OR VencimientoPassword = @VencimientoPassword)
      AND (@UsuarioSmtp IS NULL OR UsuarioSmtp = @UsuarioSmtp)
      AND (@PasswordSmtp IS NULL OR PasswordSmtp = @PasswordSmtp)
      AND (@SmtpEnableSsl IS NULL OR SmtpEnableSsl = @SmtpEnableSsl)
      AND (@SmtpPuerto IS NULL OR SmtpPuerto = @SmtpPuerto)
      AND (@SmtpServer IS NULL OR SmtpServer = @SmtpServer)
END
GO

CREATE PROCEDURE sp_Usuarios_Acceso_Sel
    @UsuarioSmartID nvarchar(100) = NULL,
    @PassW nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Usuarioid, NivelId, Grupoid, UsuarioNombre, Email, UsuarioSmartID, UsuarioPassord, VencimientoPassword, UsuarioSmtp, PasswordSmtp, SmtpEnableSsl, SmtpPuerto, SmtpServer
    FROM Usuarios
    WHERE UsuarioSmartID = @UsuarioSmartID AND UsuarioPassord = @PassW
END
GO

CREATE PROCEDURE proc_UsuariosLoadAlleX
AS
BEGIN
    SET NOCOUNT ON
    SELECT u.Generadorid, u.Creadopor, u.Creadoel, u.Modificadopor, u.Modificadoel, u.Usuarioid, u.NivelId, u.Grupoid, u.UsuarioNombre, u.Email, u.UsuarioSmartID, u.UsuarioPassord, u.VencimientoPassword, u.UsuarioSmtp, u.PasswordSmtp, u.SmtpEnableSsl, u.SmtpPuerto, u.SmtpServer, n.Descripcion AS NivelDescripcion, g.GrupoNombre AS GrupoNombre
    FROM Usuarios u
    LEFT JOIN NivelUsuario n ON n.ID = u.NivelId
    LEFT JOIN Grupos g ON g.Grupoid = u.Grupoid
END
GO

CREATE PROCEDURE proc_UsuariosLoadByPrimaryKeyEx
    @Usuarioid decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT u.Generadorid, u.Creadopor, u.Creadoel, u.Modificadopor, u.Modificadoel, u.Usuarioid, u.NivelId, u.Grupoid, u.UsuarioNombre, u.Email, u.UsuarioSmartID, u.UsuarioPassord, u.VencimientoPassword, u.UsuarioSmtp, u.PasswordSmtp, u.SmtpEnableSsl, u.SmtpPuerto, u.SmtpServer, n.Descripcion AS NivelDescripcion, g.GrupoNombre AS GrupoNombre
    FROM Usuarios u
    LEFT JOIN NivelUsuario n ON n.ID = u.NivelId
    LEFT JOIN Grupos g ON g.Grupoid = u.Grupoid
    WHERE u.Usuarioid = @Usuarioid
END
GO

-- Seed: user levels (1 = administrator, 4 = operations chief: Usuarios.esAdmin/esAlMenosJefeOperaciones),
-- groups, and the users the code logs in with. Identity values follow insert order (1, 2, ...).
INSERT INTO NivelUsuario (Nivel, Descripcion) VALUES ('1', 'Administrador')
INSERT INTO NivelUsuario (Nivel, Descripcion) VALUES ('2', 'Supervisor')
INSERT INTO NivelUsuario (Nivel, Descripcion) VALUES ('3', 'Operador')
INSERT INTO NivelUsuario (Nivel, Descripcion) VALUES ('4', 'Jefe de Operaciones')
GO
INSERT INTO Grupos (GeneradorID, Creadopor, Creadoel, Modificadopor, Modificadoel, GrupoNombre, Autorizante)
VALUES ('1', 1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Administracion', 'S')
INSERT INTO Grupos (GeneradorID, Creadopor, Creadoel, Modificadopor, Modificadoel, GrupoNombre, Autorizante)
VALUES ('2', 1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Operaciones', 'N')
GO
-- Admin: Factory.getLoginByAdmin() looks up UsuarioSmartID 'Admin' with no password;
-- Factory.getLogin / getLoginByUsuario use 'Admin' / 'Admin'. 'operador' / 'operador' is a
-- level-3 user whose profiles allow entry (Autorizacion) and Consulta only.
INSERT INTO Usuarios (Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, NivelId, Grupoid, UsuarioNombre, Email, UsuarioSmartID, UsuarioPassord, VencimientoPassword, UsuarioSmtp, PasswordSmtp, SmtpEnableSsl, SmtpPuerto, SmtpServer)
VALUES (1, 1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 1, 1, 'Administrador', 'admin@localhost', 'Admin', 'Admin', '2099-12-31 00:00:00', 'admin@localhost', '', 0, 2525, '127.0.0.1')
INSERT INTO Usuarios (Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, NivelId, Grupoid, UsuarioNombre, Email, UsuarioSmartID, UsuarioPassord, VencimientoPassword, UsuarioSmtp, PasswordSmtp, SmtpEnableSsl, SmtpPuerto, SmtpServer)
VALUES (2, 1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 3, 2, 'Operador', 'operador@localhost', 'operador', 'operador', '2099-12-31 00:00:00', 'operador@localhost', '', 0, 2525, '127.0.0.1')
GO
