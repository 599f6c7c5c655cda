-- Part 002 (Privenex.DAO.Contable): billed expenses and duties of a folder
-- Generated CRUD shape: proc_XInsert (RETURN 0; the DA treats a positive return as an error),
-- proc_XUpdate (rows affected), proc_XDelete / proc_XLoadByPrimaryKey by folder, proc_XLoadAll,
-- proc_XLoadDynamically (a NULL parameter means no filter), and sp_X_Consulta_SG(@Carpeta_Numero),
-- the per-folder query. These tables have no key of their own: the folder is the key of
-- Delete/LoadByPrimaryKey, and the folder with the receipt number picks the row that Update changes.

CREATE TABLE Facturacion_Gastos_Gravados (
    Carpeta nvarchar(50) NULL,
    F_Comprobante datetime NULL,
    ComprobanteNombre nvarchar(100) NULL,
    N_Comprobante decimal(18,0) NULL,
    Tipo_Concepto decimal(18,0) NULL,
    Concepto nvarchar(100) NULL,
    SubTotal decimal(18,2) NULL,
    IVA_Gral_orig decimal(18,2) NULL,
    Detalle nvarchar(500) NULL
)
GO

CREATE PROCEDURE proc_Facturacion_Gastos_GravadosInsert
    @Carpeta nvarchar(50) = NULL,
    @F_Comprobante datetime = NULL,
    @ComprobanteNombre nvarchar(100) = NULL,
    @N_Comprobante decimal(18,0) = NULL,
    @Tipo_Concepto decimal(18,0) = NULL,
    @Concepto nvarchar(100) = NULL,
    @SubTotal decimal(18,2) = NULL,
    @IVA_Gral_orig decimal(18,2) = NULL,
    @Detalle nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Facturacion_Gastos_Gravados (Carpeta, F_Comprobante, ComprobanteNombre, N_Comprobante, Tipo_Concepto, Concepto, SubTotal, IVA_Gral_orig, Detalle)
    VALUES (@Carpeta, @F_Comprobante, @ComprobanteNombre, @N_Comprobante, @Tipo_Concepto, @Concepto, @SubTotal, @IVA_Gral_orig, @Detalle)
    RETURN 0
END
GO

CREATE PROCEDURE proc_Facturacion_Gastos_GravadosUpdate
    @Carpeta nvarchar(50) = NULL,
    @F_Comprobante datetime = NULL,
    @ComprobanteNombre nvarchar(100) = NULL,
    @N_Comprobante decimal(18,0) = NULL,
    @Tipo_Concepto decimal(18,0) = NULL,
    @Concepto nvarchar(100) = NULL,
    @SubTotal decimal(18,2) = NULL,
    @IVA_Gral_orig decimal(18,2) = NULL,
    @Detalle nvarchar(500) = NULL
AS
BEGIN
    UPDATE Facturacion_Gastos_Gravados SET
        F_Comprobante = @F_Comprobante,
        ComprobanteNombre = @ComprobanteNombre,
        Tipo_Concepto = @Tipo_Concepto,
        Concepto = @Concepto,
        SubTotal = @SubTotal,
        IVA_Gral_orig = @IVA_Gral_orig,
        Detalle = @Detalle
    WHERE Carpeta = @Carpeta AND N_Comprobante = @N_Comprobante
END
GO

CREATE PROCEDURE proc_Facturacion_Gastos_GravadosDelete
    @Carpeta nvarchar(50) = NULL
AS
BEGIN
    DELETE FROM Facturacion_Gastos_Gravados WHERE Carpeta = @Carpeta
END
GO

CREATE PROCEDURE proc_Facturacion_Gastos_GravadosLoadByPrimaryKey
    @Carpeta nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, F_Comprobante, ComprobanteNombre, N_Comprobante, Tipo_Concepto, Concepto, SubTotal, IVA_Gral_orig, Detalle
    FROM Facturacion_Gastos_Gravados
    WHERE Carpeta = @Carpeta
END
GO

CREATE PROCEDURE proc_Facturacion_Gastos_GravadosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, F_Comprobante, ComprobanteNombre, N_Comprobante, Tipo_Concepto, Concepto, SubTotal, IVA_Gral_orig, Detalle
    FROM Facturacion_Gastos_Gravados
END
GO

CREATE PROCEDURE proc_Facturacion_Gastos_GravadosLoadDynamically
    @Carpeta nvarchar(50) = NULL,
    @F_Comprobante datetime = NULL,
    @ComprobanteNombre nvarchar(100) = NULL,
    @N_Comprobante decimal(18,0) = NULL,
    @Tipo_Concepto decimal(18,0) = NULL,
    @Concepto nvarchar(100) = NULL,
    @SubTotal decimal(18,2) = NULL,
    @IVA_Gral_orig decimal(18,2) = NULL,
    @Detalle nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, F_Comprobante, ComprobanteNombre, N_Comprobante, Tipo_Concepto, Concepto, SubTotal, IVA_Gral_orig, Detalle
    FROM Facturacion_Gastos_Gravados
    WHERE (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@F_Comprobante IS NULL OR F_Comprobante = @F_Comprobante)
      AND (@ComprobanteNombre IS NULL OR ComprobanteNombre = @ComprobanteNombre)
      AND (@N_Comprobante IS NULL OR N_Comprobante = @N_Comprobante)
      AND (@Tipo_Concepto IS NULL OR Tipo_Concepto = @Tipo_Concepto)
      AND (@Concepto IS NULL OR Concepto = @Concepto)
      AND (@SubTotal IS NULL OR SubTotal = @SubTotal)
      AND (@IVA_Gral_orig IS NULL OR IVA_Gral_orig = @IVA_Gral_orig)
      AND (@Detalle IS NULL OR Detalle = @Detalle)
END
GO

CREATE PROCEDURE sp_Facturacion_Gastos_Gravados_Consulta_SG
    @Carpeta_Numero nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, F_Comprobante, ComprobanteNombre, N_Comprobante, Tipo_Concepto, Concepto, SubTotal, IVA_Gral_orig, Detalle
    FROM Facturacion_Gastos_Gravados
    WHERE Carpeta = @Carpeta_Numero
END
GO

CREATE TABLE Facturacion_Gastos_Terceros (
    Carpeta nvarchar(50) NULL,
    F_Comprobante datetime NULL,
    ComprobanteNombre nvarchar(100) NULL,
    N_Comprobante decimal(18,0) NULL,
    Tipo_Concepto decimal(18,0) NULL,
    Concepto nvarchar(100) NULL,
    SubTotal decimal(18,2) NULL,
    IVA_Gral_orig decimal(18,2) NULL,
    Detalle nvarchar(500) NULL
)
GO

CREATE PROCEDURE proc_Facturacion_Gastos_TercerosInsert
    @Carpeta nvarchar(50) = NULL,
    @F_Comprobante datetime = NULL,
    @ComprobanteNombre nvarchar(100) = NULL,
    @N_Comprobante decimal(18,0) = NULL,
    @Tipo_Concepto decimal(18,0) = NULL,
    @Concepto nvarchar(100) = NULL,
    @SubTotal decimal(18,2) = NULL,
    @IVA_Gral_orig decimal(18,2) = NULL,
    @Detalle nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Facturacion_Gastos_Terceros (Carpeta, F_Comprobante, ComprobanteNombre, N_Comprobante, Tipo_Concepto, Concepto, SubTotal, IVA_Gral_orig, Detalle)
    VALUES (@Carpeta, @F_Comprobante, @ComprobanteNombre, @N_Comprobante, @Tipo_Concepto, @Concepto, @SubTotal, @IVA_Gral_orig, @Detalle)
    RETURN 0
END
GO

CREATE PROCEDURE proc_Facturacion_Gastos_TercerosUpdate
    @Carpeta nvarchar(50) = NULL,
    @F_Comprobante datetime = NULL,
    @ComprobanteNombre nvarchar(100) = NULL,
    @N_Comprobante decimal(18,0) = NULL,
    @Tipo_Concepto decimal(18,0) = NULL,
    @Concepto nvarchar(100) = NULL,
    @SubTotal decimal(18,2) = NULL,
    @IVA_Gral_orig decimal(18,2) = NULL,
    @Detalle nvarchar(500) = NULL
AS
BEGIN
    UPDATE Facturacion_Gastos_Terceros SET
        F_Comprobante = @F_Comprobante,
        ComprobanteNombre = @ComprobanteNombre,
        Tipo_Concepto = @Tipo_Concepto,
        Concepto = @Concepto,
        SubTotal = @SubTotal,
        IVA_Gral_orig = @IVA_Gral_orig,
        Detalle = @Detalle
    WHERE Carpeta = @Carpeta AND N_Comprobante = @N_Comprobante
END
GO

CREATE PROCEDURE proc_Facturacion_Gastos_TercerosDelete
    @Carpeta nvarchar(50) = NULL
AS
BEGIN
    DELETE FROM Facturacion_Gastos_Terceros WHERE Carpeta = @Carpeta
END
GO

CREATE PROCEDURE proc_Facturacion_Gastos_TercerosLoadByPrimaryKey
    @Carpeta nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, F_Comprobante, ComprobanteNombre, N_Comprobante, Tipo_Concepto, Concepto, SubTotal, IVA_Gral_orig, Detalle
    FROM Facturacion_Gastos_Terceros
    WHERE Carpeta = @Carpeta
END
GO

CREATE PROCEDURE proc_Facturacion_Gastos_TercerosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, F_Comprobante, ComprobanteNombre, N_Comprobante, Tipo_Concepto, Concepto, SubTotal, IVA_Gral_orig, Detalle
    FROM Facturacion_Gastos_Terceros
END
GO

CREATE PROCEDURE proc_Facturacion_Gastos_TercerosLoadDynamically
    @Carpeta nvarchar(50) = NULL,
    @F_Comprobante datetime = NULL,
    @ComprobanteNombre nvarchar(100) = NULL,
    @N_Comprobante decimal(18,0) = NULL,
    @Tipo_Concepto decimal(18,0) = NULL,
    @Concepto nvarchar(100) = NULL,
    @SubTotal decimal(18,2) = NULL,
    @IVA_Gral_orig decimal(18,2) = NULL,
    @Detalle nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, F_Comprobante, ComprobanteNombre, N_Comprobante, Tipo_Concepto, Concepto, SubTotal, IVA_Gral_orig, Detalle
    FROM Facturacion_Gastos_Terceros
    WHERE (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@F_Comprobante IS NULL OR F_Comprobante = @F_Comprobante)
      AND (@ComprobanteNombre IS NULL OR ComprobanteNombre = @ComprobanteNombre)
      AND (@N_Comprobante IS NULL OR N_Comprobante = @N_Comprobante)
      AND (@Tipo_Concepto IS NULL OR Tipo_Concepto = @Tipo_Concepto)
      AND (@Concepto IS NULL OR Concepto = @Concepto)
      AND (@SubTotal IS NULL OR SubTotal = @SubTotal)
      AND (@IVA_Gral_orig IS NULL OR IVA_Gral_orig = @IVA_Gral_orig)
      AND (@Detalle IS NULL OR Detalle = @Detalle)
END
GO

CREATE PROCEDURE sp_Facturacion_Gastos_Terceros_Consulta_SG
    @Carpeta_Numero nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, F_Comprobante, ComprobanteNombre, N_Comprobante, Tipo_Concepto, Concepto, SubTotal, IVA_Gral_orig, Detalle
    FROM Facturacion_Gastos_Terceros
    WHERE Carpeta = @Carpeta_Numero
END
GO

CREATE TABLE Facturacion_Gravamenes_Aduaneros (
    Carpeta nvarchar(50) NULL,
    F_Comprobante datetime NULL,
    ComprobanteNombre nvarchar(100) NULL,
    N_Comprobante decimal(18,0) NULL,
    Tipo_Concepto decimal(18,0) NULL,
    Concepto nvarchar(100) NULL,
    SubTotal decimal(18,2) NULL,
    IVA_Gral_orig decimal(18,2) NULL,
    Detalle nvarchar(500) NULL
)
GO

CREATE PROCEDURE proc_Facturacion_Gravamenes_AduanerosInsert
    @Carpeta nvarchar(50) = NULL,
    @F_Comprobante datetime = NULL,
    @ComprobanteNombre nvarchar(100) = NULL,
    @N_Comprobante decimal(18,0) = NULL,
    @Tipo_Concepto decimal(18,0) = NULL,
    @Concepto nvarchar(100) = NULL,
    @SubTotal decimal(18,2) = NULL,
    @IVA_Gral_orig decimal(18,2) = NULL,
    @Detalle nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Facturacion_Gravamenes_Aduaneros (Carpeta, F_Comprobante, ComprobanteNombre, N_Comprobante, Tipo_Concepto, Concepto, SubTotal, IVA_Gral_orig, Detalle)
    VALUES (@Carpeta, @F_Comprobante, @ComprobanteNombre, @N_Comprobante, @Tipo_Concepto, @Concepto, @SubTotal, @IVA_Gral_orig, @Detalle)
    RETURN 0
END
GO

CREATE PROCEDURE proc_Facturacion_Gravamenes_AduanerosUpdate
    @Carpeta nvarchar(50) = NULL,
    @F_Comprobante datetime = NULL,
    @ComprobanteNombre nvarchar(100) = NULL,
    @N_Comprobante decimal(18,0) = NULL,
    @Tipo_Concepto decimal(18,0) = NULL,
    @Concepto nvarchar(100) = NULL,
    @SubTotal decimal(18,2) = NULL,
    @IVA_Gral_orig decimal(18,2) = NULL,
    @Detalle nvarchar(500) = NULL
AS
BEGIN
    UPDATE Facturacion_Gravamenes_Aduaneros SET
        F_Comprobante = @F_Comprobante,
        ComprobanteNombre = @ComprobanteNombre,
        Tipo_Concepto = @Tipo_Concepto,
        Concepto = @Concepto,
        SubTotal = @SubTotal,
        IVA_Gral_orig = @IVA_Gral_orig,
        Detalle = @Detalle
    WHERE Carpeta = @Carpeta AND N_Comprobante = @N_Comprobante
END
GO

CREATE PROCEDURE proc_Facturacion_Gravamenes_AduanerosDelete
    @Carpeta nvarchar(50) = NULL
AS
BEGIN
    DELETE FROM Facturacion_Gravamenes_Aduaneros WHERE Carpeta = @Carpeta
END
GO

CREATE PROCEDURE proc_Facturacion_Gravamenes_AduanerosLoadByPrimaryKey
    @Carpeta nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, F_Comprobante, ComprobanteNombre, N_Comprobante, Tipo_Concepto, Concepto, SubTotal, IVA_Gral_orig, Detalle
    FROM Facturacion_Gravamenes_Aduaneros
    WHERE Carpeta = @Carpeta
END
GO

CREATE PROCEDURE proc_Facturacion_Gravamenes_AduanerosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, F_Comprobante, ComprobanteNombre, N_Comprobante, Tipo_Concepto, Concepto, SubTotal, IVA_Gral_orig, Detalle
    FROM Facturacion_Gravamenes_Aduaneros
END
GO

CREATE PROCEDURE proc_Facturacion_Gravamenes_AduanerosLoadDynamically
    @Carpeta nvarchar(50) = NULL,
    @F_Comprobante datetime = NULL,
    @ComprobanteNombre nvarchar(100) = NULL,
    @N_Comprobante decimal(18,0) = NULL,
    @Tipo_Concepto decimal(18,0) = NULL,
    @Concepto nvarchar(100) = NULL,
    @SubTotal decimal(18,2) = NULL,
    @IVA_Gral_orig decimal(18,2) = NULL,
    @Detalle nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, F_Comprobante, ComprobanteNombre, N_Comprobante, Tipo_Concepto, Concepto, SubTotal, IVA_Gral_orig, Detalle
    FROM Facturacion_Gravamenes_Aduaneros
    WHERE (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@F_Comprobante IS NULL OR F_Comprobante = @F_Comprobante)
      AND (@ComprobanteNombre IS NULL OR ComprobanteNombre = @ComprobanteNombre)
      AND (@N_Comprobante IS NULL OR N_Comprobante = @N_Comprobante)
      AND (@Tipo_Concepto IS NULL OR Tipo_Concepto = @Tipo_Concepto)
      AND (@Concepto IS NULL OR Concepto = @Concepto)
      AND (@SubTotal IS NULL OR SubTotal = @SubTotal)
      AND (@IVA_Gral_orig IS NULL OR IVA_Gral_orig = @IVA_Gral_orig)
      AND (@Detalle IS NULL OR Detalle = @Detalle)
END
GO

CREATE PROCEDURE sp_Facturacion_Gravamenes_Aduaneros_Consulta_SG
    @Carpeta_Numero nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, F_Comprobante, ComprobanteNombre, N_Comprobante, Tipo_Concepto, Concepto, SubTotal, IVA_Gral_orig, Detalle
    FROM Facturacion_Gravamenes_Aduaneros
    WHERE Carpeta = @Carpeta_Numero
END
GO

CREATE TABLE Facturacion_Otros_Gastos (
    Carpeta nvarchar(50) NULL,
    F_Comprobante datetime NULL,
    ComprobanteNombre nvarchar(100) NULL,
    N_Comprobante decimal(18,0) NULL,
    Tipo_Concepto decimal(18,0) NULL,
    Concepto nvarchar(100) NULL,
    SubTotal decimal(18,2) NULL,
    IVA_Gral_orig decimal(18,2) NULL,
    Detalle nvarchar(500) NULL
)
GO

CREATE PROCEDURE proc_Facturacion_Otros_GastosInsert
    @Carpeta nvarchar(50) = NULL,
    @F_Comprobante datetime = NULL,
    @ComprobanteNombre nvarchar(100) = NULL,
    @N_Comprobante decimal(18,0) = NULL,
    @Tipo_Concepto decimal(18,0) = NULL,
    @Concepto nvarchar(100) = NULL,
    @SubTotal decimal(18,2) = NULL,
    @IVA_Gral_orig decimal(18,2) = NULL,
    @Detalle nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Facturacion_Otros_Gastos (Carpeta, F_Comprobante, ComprobanteNombre, N_Comprobante, Tipo_Concepto, Concepto, SubTotal, IVA_Gral_orig, Detalle)
    VALUES (@Carpeta, @F_Comprobante, @ComprobanteNombre, @N_Comprobante, @Tipo_Concepto, @Concepto, @SubTotal, @IVA_Gral_orig, @Detalle)
    RETURN 0
END
GO

CREATE PROCEDURE proc_Facturacion_Otros_GastosUpdate
    @Carpeta nvarchar(50) = NULL,
    @F_Comprobante datetime = NULL,
    @ComprobanteNombre nvarchar(100) = NULL,
    @N_Comprobante decimal(18,0) = NULL,
    @Tipo_Concepto decimal(18,0) = NULL,
    @Concepto nvarchar(100) = NULL,
    @SubTotal decimal(18,2) = NULL,
    @IVA_Gral_orig decimal(18,2) = NULL,
    @Detalle nvarchar(500) = NULL
AS
BEGIN
    UPDATE Facturacion_Otros_Gastos SET
        F_Comprobante = @F_Comprobante,
        ComprobanteNombre = @ComprobanteNombre,
        Tipo_Concepto = @Tipo_Concepto,
        Concepto = @Concepto,
        SubTotal = @SubTotal,
        IVA_Gral_orig = @IVA_Gral_orig,
        Detalle = @Detalle
    WHERE Carpeta = @Carpeta AND N_Comprobante = @N_Comprobante
END
GO

CREATE PROCEDURE proc_Facturacion_Otros_GastosDelete
    @Carpeta nvarchar(50) = NULL
AS
BEGIN
    DELETE FROM Facturacion_Otros_Gastos WHERE Carpeta = @Carpeta
END
GO

CREATE PROCEDURE proc_Facturacion_Otros_GastosLoadByPrimaryKey
    @Carpeta nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, F_Comprobante, ComprobanteNombre, N_Comprobante, Tipo_Concepto, Concepto, SubTotal, IVA_Gral_orig, Detalle
    FROM Facturacion_Otros_Gastos
    WHERE Carpeta = @Carpeta
END
GO

CREATE PROCEDURE proc_Facturacion_Otros_GastosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, F_Comprobante, ComprobanteNombre, N_Comprobante, Tipo_Concepto, Concepto, SubTotal, IVA_Gral_orig, Detalle
    FROM Facturacion_Otros_Gastos
END
GO

CREATE PROCEDURE proc_Facturacion_Otros_GastosLoadDynamically
    @Carpeta nvarchar(50) = NULL,
    @F_Comprobante datetime = NULL,
    @ComprobanteNombre nvarchar(100) = NULL,
    @N_Comprobante decimal(18,0) = NULL,
    @Tipo_Concepto decimal(18,0) = NULL,
    @Concepto nvarchar(100) = NULL,
    @SubTotal decimal(18,2) = NULL,
    @IVA_Gral_orig decimal(18,2) = NULL,
    @Detalle nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, F_Comprobante, ComprobanteNombre, N_Comprobante, Tipo_Concepto, Concepto, SubTotal, IVA_Gral_orig, Detalle
    FROM Facturacion_Otros_Gastos
    WHERE (@Carpeta IS NULL OR Carpeta = @Carpeta)
      AND (@F_Comprobante IS NULL OR F_Comprobante = @F_Comprobante)
      AND (@ComprobanteNombre IS NULL OR ComprobanteNombre = @ComprobanteNombre)
      AND (@N_Comprobante IS NULL OR N_Comprobante = @N_Comprobante)
      AND (@Tipo_Concepto IS NULL OR Tipo_Concepto = @Tipo_Concepto)
      AND (@Concepto IS NULL OR Concepto = @Concepto)
      AND (@SubTotal IS NULL OR SubTotal = @SubTotal)
      AND (@IVA_Gral_orig IS NULL OR IVA_Gral_orig = @IVA_Gral_orig)
      AND (@Detalle IS NULL OR Detalle = @Detalle)
END
GO

CREATE PROCEDURE sp_Facturacion_Otros_Gastos_Consulta_SG
    @Carpeta_Numero nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Carpeta, F_Comprobante, ComprobanteNombre, N_Comprobante, Tipo_Concepto, Concepto, SubTotal, IVA_Gral_orig, Detalle
    FROM Facturacion_Otros_Gastos
    WHERE Carpeta = @Carpeta_Numero
END
GO
