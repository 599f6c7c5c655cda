-- Part 002 (Privenex.DAO.Contable): the client of a folder, read by
-- Rendicion_Gastos_TercerosDA.Carpeta_Cliente_mov_Consulta_SG through sp_Carpeta_Cliente_mov_Consulta_SG
-- (columns id_cliente, Carpeta, Nombre, Cuit). The accounting system's own tables are not in the
-- code; these two are their plainest form: clients, and the folders with the client they belong to.

CREATE TABLE Clientes (
    id_cliente int NOT NULL PRIMARY KEY,
    Nombre nvarchar(200) NULL,
    Cuit nvarchar(20) NULL
)
GO

CREATE TABLE Carpetas (
    Carpeta nvarchar(50) NOT NULL PRIMARY KEY,
    id_cliente int NULL
)
GO

CREATE PROCEDURE sp_Carpeta_Cliente_mov_Consulta_SG
    @Carpeta_Numero nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT c.id_cliente, ca.Carpeta, c.Nombre, c.Cuit
    FROM Carpetas ca
    INNER JOIN Clientes c ON c.id_cliente = ca.id_cliente
    WHERE ca.Carpeta = @Carpeta_Numero
END
GO

-- Seed: one client with one folder (CT-0001), for the client-of-a-folder lookup.
INSERT INTO Clientes (id_cliente, Nombre, Cuit) VALUES (1, 'Importadora del Plata SA', '30-11111111-1')
INSERT INTO Carpetas (Carpeta, id_cliente) VALUES ('CT-0001', 1)
GO
