-- Part 012 (SeguimientoProcesoRet): the dispatch state history (MovimientoEstadoDA).
-- ProcesoRet is another system's database; these are its tables in their plainest form.
-- Movimientos_Estados_Despachos: each state change of a dispatch; Estados_Despachos names the
-- states ('0' OFIC, '1' SALI, '3' CANC, '5' AUTO, '7' PRES: the codes MovimientoEstadoDA asks for).
CREATE TABLE Estados_Despachos (
    Id_Estado nvarchar(5) NOT NULL PRIMARY KEY,
    Descripcion nvarchar(100) NULL
)
GO

CREATE TABLE Movimientos_Estados_Despachos (
    Id int IDENTITY(1,1) PRIMARY KEY,
    IDN_DESPACHO nvarchar(50) NOT NULL,
    Id_Estado nvarchar(5) NOT NULL,
    FechaMovEstado datetime NULL
)
GO

-- One row per state of the dispatch, with the date of its latest movement.
CREATE PROCEDURE sp_Movimientos_Estados_DespachosSelectGroupByEstado
    @IDN_DESPACHO nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT m.IDN_DESPACHO, m.Id_Estado, e.Descripcion, MAX(m.FechaMovEstado) AS FechaMovEstado
    FROM Movimientos_Estados_Despachos m
    LEFT JOIN Estados_Despachos e ON e.Id_Estado = m.Id_Estado
    WHERE m.IDN_DESPACHO = @IDN_DESPACHO
    GROUP BY m.IDN_DESPACHO, m.Id_Estado, e.Descripcion
    ORDER BY m.Id_Estado
END
GO

-- MOA_Estados: one row per dispatch with the date of each state (read by MovimientoEstadoDA when
-- MovimientoEstadoDA.nrocliente is not 0: "SELECT [FechaEstado<STATE>] FROM MOA_Estados").
CREATE TABLE MOA_Estados (
    Despacho nvarchar(50) NOT NULL PRIMARY KEY,
    FechaEstadoPRES datetime NULL,
    FechaEstadoOFIC datetime NULL,
    FechaEstadoAUTO datetime NULL,
    FechaEstadoSALI datetime NULL,
    FechaEstadoCANC datetime NULL
)
GO

INSERT INTO Estados_Despachos (Id_Estado, Descripcion) VALUES ('0', 'OFICIALIZADO')
INSERT INTO Estados_Despachos (Id_Estado, Descripcion) VALUES ('1', 'SALIDA')
INSERT INTO Estados_Despachos (Id_Estado, Descripcion) VALUES ('3', 'CANCELADO')
INSERT INTO Estados_Despachos (Id_Estado, Descripcion) VALUES ('5', 'AUTORIZADO')
INSERT INTO Estados_Despachos (Id_Estado, Descripcion) VALUES ('7', 'PRESENTADO')
GO
