-- Part 009: mailing a budget (frmPresupuesto.frmSendMail -> 011 MailPresupuestoAdapter.sendMail).
-- The logo of office 1, looked up by ImagenesDA.SelectByTag("Logo"): a blank 8x8 JPEG placeholder,
-- written to %TEMP% for the preview and sent inline as cid:imagen.
INSERT INTO Imagenes (Tag, Nombre, Descripcion, Imagen)
VALUES ('Logo', 'LogoPresupuesto', 'Logo de los presupuestos', 0xFFD8FFE000104A46494600010100000100010000FFDB004300100B0C0E0C0A100E0D0E1211101318281A181616183123251D283A333D3C3933383740485C4E404457453738506D51575F626768673E4D71797064785C656763FFC0000B080008000801011100FFC40014000100000000000000000000000000000007FFC40014100100000000000000000000000000000000FFDA0008010100003F00407FFFD9)
GO
-- sendMail copies every budget mail to Parametros.MailsNotificaciones, which it splits with no
-- null check (and an empty text reads back as NULL through the stand-in): one notification address.
UPDATE Parametros SET MailsNotificaciones = 'avisos@example.com' WHERE Id = 1 AND MailsNotificaciones IS NULL
GO
-- sendMail sends only for clients whose extra data allow budget mails (EnviarMailPresupuesto = 1):
-- the example client of 005_Agentes.sql does.
INSERT INTO AgenteDatosAdicionales (IdAgentes, EnviaMailFinTareas, EnviaMailFinTareasGrupo, EnviaMailDefinidos, ListaMail,
    EnviarMailFinTareasAdministradores, EnviarMailPresupuesto, EnviarMailPresupuestoGrupoUsuarios,
    EnvairMailPresupuestoDefinidos, ListaMailPresupuestoDefinidos, EnviaMailPresupuestoAdministradores, EnviaMailVencimientoTareas)
SELECT Generadorid, 0, 0, 0, '', 0, 1, 0, 0, '', 0, 0 FROM Agentes WHERE Nombre = 'Cliente de Ejemplo SA'
GO
