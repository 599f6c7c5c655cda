-- Part 002 (Privenex.DAO.Contable): settled expenses and duties of a folder
-- Generated CRUD shape: proc_XInsert (RETURN 0; the DA treats a positive return as an error),
-- proc_XUpdate (rows affected), proc_XDelete / proc_XLoadByPrimaryKey by folder, proc_XLoadAll,
-- proc_XLoadDynamically (a NULL parameter means no filter), and sp_X_Consulta_SG(@Carpeta_Numero),
-- the per-folder query. These tables have no key of their own: the folder is the key of
-- Delete/LoadByPrimaryKey, and the folder with the receipt number picks the row that Update changes.

CREATE TABLE Rendicion_Gastos_Terceros (
    Carpeta_Numero nvarchar(50) NULL,
    Fecha datetime NULL,
    Numero decimal(18,0) NULL,
    Tipo_Concepto decimal(18,0) NULL,
    Id_Concepto decimal(18,0) NULL,
    Concepto nvarchar(100) NULL,
    Total decimal(18,2) NULL,
    Observaciones nvarchar(500) NULL
)
GO

CREATE PROCEDURE proc_Rendicion_Gastos_TercerosInsert
    @Carpeta_Numero nvarchar(50) = NULL,
    @Fecha datetime = NULL,
    @Numero decimal(18,0) = NULL,
    @Tipo_Concepto decimal(18,0) = NULL,
    @Id_Concepto decimal(18,0) = NULL,
    @Concepto nvarchar(100) = NULL,
    @Total decimal(18,2) = NULL,
    @Observaciones nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Rendicion_Gastos_Terceros (Carpeta_Numero, Fecha, Numero, Tipo_Concepto, Id_Concepto, Concepto, Total, Observaciones)
    VALUES (@Carpeta_Numero, @Fecha, @Numero, @Tipo_Concepto, @Id_Concepto, @Concepto, @Total, @Observaciones)
    RETURN 0
END
GO

CREATE PROCEDURE proc_Rendicion_Gastos_TercerosUpdate
    @Carpeta_Numero nvarchar(50) = NULL,
    @Fecha datetime = NULL,
    @Numero decimal(18,0) = NULL,
    @Tipo_Concepto decimal(18,0) = NULL,
    @Id_Concepto decimal(18,0) = NULL,
    @Concepto nvarchar(100) = NULL,
    @Total decimal(18,2) = NULL,
    @Observaciones nvarchar(500) = NULL
AS
BEGIN
    UPDATE Rendicion_Gastos_Terceros SET
        Fecha = @Fecha,
        Tipo_Concepto = @Tipo_Concepto,
        Id_Concepto = @Id_Concepto,
        Concepto = @Concepto,
        Total = @Total,
        Observaciones = @Observaciones
    WHERE Carpeta_Numero = @Carpeta_Numero AND Numero = @Numero
END
GO

CREATE PROCEDURE proc_Rendicion_Gastos_TercerosDelete
    @Carpeta_Numero nvarchar(50) = NULL
AS
BEGIN
    DELETE FROM Rendicion_Gastos_Terceros WHERE Carpeta_Numero = @Carpeta_Numero
END
GO

CREATE PROCEDURE proc_Rendicion_Gastos_TercerosLoadByPrimaryKey
    @Carpeta_Numero nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta_Numero, Fecha, Numero, Tipo_Concepto, Id_Concepto, Concepto, Total, Observaciones
    FROM Rendicion_Gastos_Terceros
    WHERE Carpeta_Numero = @Carpeta_Numero
END
GO

CREATE PROCEDURE proc_Rendicion_Gastos_TercerosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta_Numero, Fecha, Numero, Tipo_Concepto, Id_Concepto, Concepto, Total, Observaciones
    FROM Rendicion_Gastos_Terceros
END
GO

CREATE PROCEDURE proc_Rendicion_Gastos_TercerosLoadDynamically
    @Carpeta_Numero nvarchar(50) = NULL,
    @Fecha datetime = NULL,
    @Numero decimal(18,0) = NULL,
    @Tipo_Concepto decimal(18,0) = NULL,
    @Id_Concepto decimal(18,0) = NULL,
    @Concepto nvarchar(100) = NULL,
    @Total decimal(18,2) = NULL,
    @Observaciones nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta_Numero, Fecha, Numero, Tipo_Concepto, Id_Concepto, Concepto, Total, Observaciones
    FROM Rendicion_Gastos_Terceros
    WHERE (@Carpeta_Numero IS NULL OR Carpeta_Numero = @Carpeta_Numero)
      AND (@Fecha IS NULL OR Fecha = @Fecha)
      AND (@Numero IS NULL OR Numero = @Numero)
      AND (@Tipo_Concepto IS NULL OR Tipo_Concepto = @Tipo_Concepto)
      AND (@Id_Concepto IS NULL OR Id_Concepto = @Id_Concepto)
      AND (@Concepto IS NULL OR Concepto = @Concepto)
      AND (@Total IS NULL OR Total = @Total)
      AND (@Observaciones IS NULL OR Observaciones = @Observaciones)
END
GO

CREATE PROCEDURE sp_Rendicion_Gastos_Terceros_Consulta_SG
    @Carpeta_Numero nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta_Numero, Fecha, Numero, Tipo_Concepto, Id_Concepto, Concepto, Total, Observaciones
    FROM Rendicion_Gastos_Terceros
    WHERE Carpeta_Numero = @Carpeta_Numero
END
GO

CREATE TABLE Rendicion_Gravamenes_Aduaneros (
    Carpeta_Numero nvarchar(50) NULL,
    Fecha datetime NULL,
    Numero decimal(18,0) NULL,
    Tipo_Concepto decimal(18,0) NULL,
    Id_Concepto decimal(18,0) NULL,
    Concepto nvarchar(100) NULL,
    Total decimal(18,2) NULL,
    Observaciones nvarchar(500) NULL
)
GO

CREATE PROCEDURE proc_Rendicion_Gravamenes_AduanerosInsert
    @Carpeta_Numero nvarchar(50) = NULL,
    @Fecha datetime = NULL,
    @Numero decimal(18,0) = NULL,
    @Tipo_Concepto decimal(18,0) = NULL,
    @Id_Concepto decimal(18,0) = NULL,
    @Concepto nvarchar(100) = NULL,
    @Total decimal(18,2) = NULL,
    @Observaciones nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Rendicion_Gravamenes_Aduaneros (Carpeta_Numero, Fecha, Numero, Tipo_Concepto, Id_Concepto, Concepto, Total, Observaciones)
    VALUES (@Carpeta_Numero, @Fecha, @Numero, @Tipo_Concepto, @Id_Concepto, @Concepto, @Total, @Observaciones)
    RETURN 0
END
GO

CREATE PROCEDURE proc_Rendicion_Gravamenes_AduanerosUpdate
    @Carpeta_Numero nvarchar(50) = NULL,
    @Fecha datetime = NULL,
    @Numero decimal(18,0) = NULL,
    @Tipo_Concepto decimal(18,0) = NULL,
    @Id_Concepto decimal(18,0) = NULL,
    @Concepto nvarchar(100) = NULL,
    @Total decimal(18,2) = NULL,
    @Observaciones nvarchar(500) = NULL
AS
BEGIN
    UPDATE Rendicion_Gravamenes_Aduaneros SET
        Fecha = @Fecha,
        Tipo_Concepto = @Tipo_Concepto,
        Id_Concepto = @Id_Concepto,
        Concepto = @Concepto,
        Total = @Total,
        Observaciones = @Observaciones
    WHERE Carpeta_Numero = @Carpeta_Numero AND Numero = @Numero
END
GO

CREATE PROCEDURE proc_Rendicion_Gravamenes_AduanerosDelete
    @Carpeta_Numero nvarchar(50) = NULL
AS
BEGIN
    DELETE FROM Rendicion_Gravamenes_Aduaneros WHERE Carpeta_Numero = @Carpeta_Numero
END
GO

CREATE PROCEDURE proc_Rendicion_Gravamenes_AduanerosLoadByPrimaryKey
    @Carpeta_Numero nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta_Numero, Fecha, Numero, Tipo_Concepto, Id_Concepto, Concepto, Total, Observaciones
    FROM Rendicion_Gravamenes_Aduaneros
    WHERE Carpeta_Numero = @Carpeta_Numero
END
GO

CREATE PROCEDURE proc_Rendicion_Gravamenes_AduanerosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta_Numero, Fecha, Numero, Tipo_Concepto, Id_Concepto, Concepto, Total, Observaciones
    FROM Rendicion_Gravamenes_Aduaneros
END
GO

CREATE PROCEDURE proc_Rendicion_Gravamenes_AduanerosLoadDynamically
    @Carpeta_Numero nvarchar(50) = NULL,
    @Fecha datetime = NULL,
    @Numero decimal(18,0) = NULL,
    @Tipo_Concepto decimal(18,0) = NULL,
    @Id_Concepto decimal(18,0) = NULL,
    @Concepto nvarchar(100) = NULL,
    @Total decimal(18,2) = NULL,
    @Observaciones nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta_Numero, Fecha, Numero, Tipo_Concepto, Id_Concepto, Concepto, Total, Observaciones
    FROM Rendicion_Gravamenes_Aduaneros
    WHERE (@Carpeta_Numero IS NULL OR Carpeta_Numero = @Carpeta_Numero)
      AND (@Fecha IS NULL OR Fecha = @Fecha)
      AND (@Numero IS NULL OR Numero = @Numero)
      AND (@Tipo_Concepto IS NULL OR Tipo_Concepto = @Tipo_Concepto)
      AND (@Id_Concepto IS NULL OR Id_Concepto = @Id_Concepto)
      AND (@Concepto IS NULL OR Concepto = @Concepto)
      AND (@Total IS NULL OR Total = @Total)
      AND (@Observaciones IS NULL OR Observaciones = @Observaciones)
END
GO

CREATE PROCEDURE sp_Rendicion_Gravamenes_Aduaneros_Consulta_SG
    @Carpeta_Numero nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta_Numero, Fecha, Numero, Tipo_Concepto, Id_Concepto, Concepto, Total, Observaciones
    FROM Rendicion_Gravamenes_Aduaneros
    WHERE Carpeta_Numero = @Carpeta_Numero
END
GO

CREATE TABLE Rendicion_Otros_Gastos (
    Carpeta_Numero nvarchar(50) NULL,
    Fecha datetime NULL,
    Numero decimal(18,0) NULL,
    Tipo_Concepto decimal(18,0) NULL,
    Id_Concepto decimal(18,0) NULL,
    Concepto nvarchar(100) NULL,
    Total decimal(18,2) NULL,
    Observaciones nvarchar(500) NULL
)
GO

CREATE PROCEDURE proc_Rendicion_Otros_GastosInsert
    @Carpeta_Numero nvarchar(50) = NULL,
    @Fecha datetime = NULL,
    @Numero decimal(18,0) = NULL,
    @Tipo_Concepto decimal(18,0) = NULL,
    @Id_Concepto decimal(18,0) = NULL,
    @Concepto nvarchar(100) = NULL,
    @Total decimal(18,2) = NULL,
    @Observaciones nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Rendicion_Otros_Gastos (Carpeta_Numero, Fecha, Numero, Tipo_Concepto, Id_Concepto, Concepto, Total, Observaciones)
    VALUES (@Carpeta_Numero, @Fecha, @Numero, @Tipo_Concepto, @Id_Concepto, @Concepto, @Total, @Observaciones)
    RETURN 0
END
GO

CREATE PROCEDURE proc_Rendicion_Otros_GastosUpdate
    @Carpeta_Numero nvarchar(50) = NULL,
    @Fecha datetime = NULL,
    @Numero decimal(18,0) = NULL,
    @Tipo_Concepto decimal(18,0) = NULL,
    @Id_Concepto decimal(18,0) = NULL,
    @Concepto nvarchar(100) = NULL,
    @Total decimal(18,2) = NULL,
    @Observaciones nvarchar(500) = NULL
AS
BEGIN
    UPDATE Rendicion_Otros_Gastos SET
        Fecha = @Fecha,
        Tipo_Concepto = @Tipo_Concepto,
        Id_Concepto = @Id_Concepto,
        Concepto = @Concepto,
        Total = @Total,
        Observaciones = @Observaciones
    WHERE Carpeta_Numero = @Carpeta_Numero AND Numero = @Numero
END
GO

CREATE PROCEDURE proc_Rendicion_Otros_GastosDelete
    @Carpeta_Numero nvarchar(50) = NULL
AS
BEGIN
    DELETE FROM Rendicion_Otros_Gastos WHERE Carpeta_Numero = @Carpeta_Numero
END
GO

CREATE PROCEDURE proc_Rendicion_Otros_GastosLoadByPrimaryKey
    @Carpeta_Numero nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta_Numero, Fecha, Numero, Tipo_Concepto, Id_Concepto, Concepto, Total, Observaciones
    FROM Rendicion_Otros_Gastos
    WHERE Carpeta_Numero = @Carpeta_Numero
END
GO

CREATE PROCEDURE proc_Rendicion_Otros_GastosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta_Numero, Fecha, Numero, Tipo_Concepto, Id_Concepto, Concepto, Total, Observaciones
    FROM Rendicion_Otros_Gastos
END
GO

CREATE PROCEDURE proc_Rendicion_Otros_GastosLoadDynamically
    @Carpeta_Numero nvarchar(50) = NULL,
    @Fecha datetime = NULL,
    @Numero decimal(18,0) = NULL,
    @Tipo_Concepto decimal(18,0) = NULL,
    @Id_Concepto decimal(18,0) = NULL,
    @Concepto nvarchar(100) = NULL,
    @Total decimal(18,2) = NULL,
    @Observaciones nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta_Numero, Fecha, Numero, Tipo_Concepto, Id_Concepto, Concepto, Total, Observaciones
    FROM Rendicion_Otros_Gastos
    WHERE (@Carpeta_Numero IS NULL OR Carpeta_Numero = @Carpeta_Numero)
      AND (@Fecha IS NULL OR Fecha = @Fecha)
      AND (@Numero IS NULL OR Numero = @Numero)
      AND (@Tipo_Concepto IS NULL OR Tipo_Concepto = @Tipo_Concepto)
      AND (@Id_Concepto IS NULL OR Id_Concepto = @Id_Concepto)
      AND (@Concepto IS NULL OR Concepto = @Concepto)
      AND (@Total IS NULL OR Total = @Total)
      AND (@Observaciones IS NULL OR Observaciones = @Observaciones)
END
GO

CREATE PROCEDURE sp_Rendicion_Otros_Gastos_Consulta_SG
    @Carpeta_Numero nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta_Numero, Fecha, Numero, Tipo_Concepto, Id_Concepto, Concepto, Total, Observaciones
    FROM Rendicion_Otros_Gastos
    WHERE Carpeta_Numero = @Carpeta_Numero
END
GO
