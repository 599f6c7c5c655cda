-- Part 002 (Privenex.DAO.Contable): Facturacion, the billing header of a folder (key: Carpeta).
-- Same generated CRUD shape as the other 002 files; no per-folder Consulta_SG procedure.

CREATE TABLE Facturacion (
    Carpeta nvarchar(50) NOT NULL PRIMARY KEY,
    Nombre nvarchar(200) NULL
)
GO

CREATE PROCEDURE proc_FacturacionInsert
    @Carpeta nvarchar(50) = NULL,
    @Nombre nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    -- A folder already billed is refused with a positive return value (the DA's error path).
    IF EXISTS (SELECT Carpeta FROM Facturacion WHERE Carpeta = @Carpeta)
        RETURN 1
    INSERT INTO Facturacion (Carpeta, Nombre)
    VALUES (@Carpeta, @Nombre)
    RETURN 0
END
GO

CREATE PROCEDURE proc_FacturacionUpdate
    @Carpeta nvarchar(50) = NULL,
    @Nombre nvarchar(200) = NULL
AS
BEGIN
    UPDATE Facturacion SET
        Nombre = @Nombre
    WHERE Carpeta = @Carpeta
END
GO

CREATE PROCEDURE proc_FacturacionDelete
    @Carpeta nvarchar(50) = NULL
AS
BEGIN
    DELETE FROM Facturacion WHERE Carpeta = @Carpeta
END
GO

CREATE PROCEDURE proc_FacturacionLoadByPrimaryKey
    @Carpeta nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, Nombre
    FROM Facturacion
    WHERE Carpeta = @Carpeta
END
GO

CREATE PROCEDURE proc_FacturacionLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, Nombre
    FROM Facturacion
END
GO

CREATE PROCEDURE proc_FacturacionLoadDynamically
    @Carpeta nvarchar(50) = NULL,
    @Nombre nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, Nombre
    FROM Facturacion
    WHERE (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
END
GO
