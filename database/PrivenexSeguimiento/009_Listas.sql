-- Part 009: frmListPresupuesto's Load logs in with Factory.getLoginByUsuario("Admin", "<password>"),
-- a password of its own beside 'Admin' / 'Admin' (005_Usuarios.sql, the login of
-- frmListPresupuestoNuevo) and 'Admin' / '<clave>' (009_Login.sql). This row is that login: same
-- name, group and level as the administrator, with the administrator's access rights (modules
-- 100-133, 100 for the budget lists).
INSERT INTO Usuarios (Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, NivelId, Grupoid, UsuarioNombre, Email, UsuarioSmartID, UsuarioPassord, VencimientoPassword, UsuarioSmtp, PasswordSmtp, SmtpEnableSsl, SmtpPuerto, SmtpServer)
VALUES (3, 1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 1, 1, 'Administrador', 'admin@localhost', 'Admin', '<password>', '2099-12-31 00:00:00', 'admin@localhost', '', 0, 2525, '127.0.0.1')
GO
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid)
SELECT Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion,
       (SELECT Usuarioid FROM Usuarios WHERE UsuarioSmartID = 'Admin' AND UsuarioPassord = '<password>')
FROM AccesosPerfiles WHERE Usuarioid = 1
GO
