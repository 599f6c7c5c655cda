-- Part 005 (TalsaNia.Dao): what RolesDA needs beside 005_Roles.sql (which comes first in name order):
-- the dynamic lookup RolesDA.SelectBy calls, and the roles the code uses by id
-- (2 = clients: a new agent gets Id_Rol 2; 5 = suppliers: 006 frmListAgentesV2 TipoAgente 5).

CREATE PROCEDURE proc_RolesLoadDynamically
    @Generadorid numeric(18,0) = NULL,
    @Creadopor numeric(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor numeric(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @Rol nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Rol
    FROM Roles
    WHERE (@Generadorid IS NULL OR Generadorid = @Generadorid)
      AND (@Creadopor IS NULL OR Creadopor = @Creadopor)
      AND (@Creadoel IS NULL OR Creadoel = @Creadoel)
      AND (@Modificadopor IS NULL OR Modificadopor = @Modificadopor)
      AND (@Modificadoel IS NULL OR Modificadoel = @Modificadoel)
      AND (@Rol IS NULL OR Rol = @Rol)
END
GO

-- Seed: ids follow insert order (1, 2, ...).
INSERT INTO Roles (Creadopor, Creadoel, Modificadopor, Modificadoel, Rol) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Empresa')
INSERT INTO Roles (Creadopor, Creadoel, Modificadopor, Modificadoel, Rol) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Clientes')
INSERT INTO Roles (Creadopor, Creadoel, Modificadopor, Modificadoel, Rol) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Despachantes')
INSERT INTO Roles (Creadopor, Creadoel, Modificadopor, Modificadoel, Rol) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Transportistas')
INSERT INTO Roles (Creadopor, Creadoel, Modificadopor, Modificadoel, Rol) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 'Proveedores')
GO
