-- Part 002 (Privenex.DAO.Contable): advances on a folder
-- Generated CRUD shape: proc_XInsert (RETURN 0; the DA treats a positive return as an error),
-- proc_XUpdate (rows affected), proc_XDelete / proc_XLoadByPrimaryKey by folder, proc_XLoadAll,
-- proc_XLoadDynamically (a NULL parameter means no filter), and sp_X_Consulta_SG(@Carpeta_Numero),
-- the per-folder query. These tables have no key of their own: the folder is the key of
-- Delete/LoadByPrimaryKey, and the folder with the receipt number picks the row that Update changes.

CREATE TABLE Anticipos_Carpeta (
    Carpeta nvarchar(50) NULL,
    F_Comprobante datetime NULL,
    N_Comprobante decimal(18,0) NULL,
    Total decimal(18,2) NULL,
    IdMonedaOp decimal(18,0) NULL,
    Moneda nvarchar(50) NULL,
    TipodeCambio decimal(18,4) NULL
)
GO

CREATE PROCEDURE proc_Anticipos_CarpetaInsert
    @Carpeta nvarchar(50) = NULL,
    @F_Comprobante datetime = NULL,
    @N_Comprobante decimal(18,0) = NULL,
    @Total decimal(18,2) = NULL,
    @IdMonedaOp decimal(18,0) = NULL,
    @Moneda nvarchar(50) = NULL,
    @TipodeCambio decimal(18,4) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Anticipos_Carpeta (Carpeta, F_Comprobante, N_Comprobante, Total, IdMonedaOp, Moneda, TipodeCambio)
    VALUES (@Carpeta, @F_Comprobante, @N_Comprobante, @Total, @IdMonedaOp, @Moneda, @TipodeCambio)
    RETURN 0
END
GO

CREATE PROCEDURE proc_Anticipos_CarpetaUpdate
    @Carpeta nvarchar(50) = NULL,
    @F_Comprobante datetime = NULL,
    @N_Comprobante decimal(18,0) = NULL,
    @Total decimal(18,2) = NULL,
    @IdMonedaOp decimal(18,0) = NULL,
    @Moneda nvarchar(50) = NULL,
    @TipodeCambio decimal(18,4) = NULL
AS
BEGIN
    UPDATE Anticipos_Carpeta SET
        F_Comprobante = @F_Comprobante,
        Total = @Total,
        IdMonedaOp = @IdMonedaOp,
        Moneda = @Moneda,
        TipodeCambio = @TipodeCambio
    WHERE Carpeta = @Carpeta AND N_Comprobante = @N_Comprobante
END
GO

CREATE PROCEDURE proc_Anticipos_CarpetaDelete
    @Carpeta nvarchar(50) = NULL
AS
BEGIN
    DELETE FROM Anticipos_Carpeta WHERE Carpeta = @Carpeta
END
GO

CREATE PROCEDURE proc_Anticipos_CarpetaLoadByPrimaryKey
    @Carpeta nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, F_Comprobante, N_Comprobante, Total, IdMonedaOp, Moneda, TipodeCambio
    FROM Anticipos_Carpeta
    WHERE Carpeta = @Carpeta
END
GO

CREATE PROCEDURE proc_Anticipos_CarpetaLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, F_Comprobante, N_Comprobante, Total, IdMonedaOp, Moneda, TipodeCambio
    FROM Anticipos_Carpeta
END
GO

CREATE PROCEDURE proc_Anticipos_CarpetaLoadDynamically
    @Carpeta nvarchar(50) = NULL,
    @F_Comprobante datetime = NULL,
    @N_Comprobante decimal(18,0) = NULL,
    @Total decimal(18,2) = NULL,
    @IdMonedaOp decimal(18,0) = NULL,
    @Moneda nvarchar(50) = NULL,
    @TipodeCambio decimal(18,4) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, F_Comprobante, N_Comprobante, Total, IdMonedaOp, Moneda, TipodeCambio
    FROM Anticipos_Carpeta
    WHERE (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@F_Comprobante IS NULL OR F_Comprobante = @F_Comprobante)
      AND (@N_Comprobante IS NULL OR N_Comprobante = @N_Comprobante)
      AND (@Total IS NULL OR Total = @Total)
      AND (@IdMonedaOp IS NULL OR IdMonedaOp = @IdMonedaOp)
      AND (@Moneda IS NULL OR Moneda = @Moneda)
      AND (@TipodeCambio IS NULL OR TipodeCambio = @TipodeCambio)
END
GO

CREATE PROCEDURE sp_Anticipos_Carpeta_Consulta_SG
    @Carpeta_Numero nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, F_Comprobante, N_Comprobante, Total, IdMonedaOp, Moneda, TipodeCambio
    FROM Anticipos_Carpeta
    WHERE Carpeta = @Carpeta_Numero
END
GO
