-- Part 004 (Privenex.DAO.Seguimiento, files Report*DA): configuration of the custom reports
-- Generated CRUD families: proc_<T>Insert (output id / @Return), Update (rows affected), Delete,
-- LoadByPrimaryKey, LoadAll, LoadDynamically (a parameter filters only when not NULL).

CREATE TABLE ReportesTablas (
    Id int IDENTITY(1,1) PRIMARY KEY,
    IdSistemas int,
    Tabla nvarchar(200),
    NombreDescripcion nvarchar(200)
)
GO

CREATE PROCEDURE proc_ReportesTablasInsert
    @IdSistemas int = NULL,
    @Tabla nvarchar(200) = NULL,
    @NombreDescripcion nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO ReportesTablas (IdSistemas, Tabla, NombreDescripcion)
    VALUES (@IdSistemas, @Tabla, @NombreDescripcion)
    RETURN 0
END
GO

CREATE PROCEDURE proc_ReportesTablasUpdate
    @Id int = NULL,
    @IdSistemas int = NULL,
    @Tabla nvarchar(200) = NULL,
    @NombreDescripcion nvarchar(200) = NULL
AS
BEGIN
    UPDATE ReportesTablas SET
        IdSistemas = @IdSistemas,
        Tabla = @Tabla,
        NombreDescripcion = @NombreDescripcion
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ReportesTablasDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM ReportesTablas WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ReportesTablasLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdSistemas, Tabla, NombreDescripcion
    FROM ReportesTablas
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ReportesTablasLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdSistemas, Tabla, NombreDescripcion
    FROM ReportesTablas
END
GO

CREATE PROCEDURE proc_ReportesTablasLoadDynamically
    @Id int = NULL,
    @IdSistemas int = NULL,
    @Tabla nvarchar(200) = NULL,
    @NombreDescripcion nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdSistemas, Tabla, NombreDescripcion
    FROM ReportesTablas
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@IdSistemas IS NULL OR IdSistemas = @IdSistemas)
      AND (@Tabla IS NULL OR Tabla = @Tabla)
      AND (@NombreDescripcion IS NULL OR NombreDescripcion = @NombreDescripcion)
END
GO

CREATE TABLE ReporteColumnas (
    Id int IDENTITY(1,1) PRIMARY KEY,
    IdReporte int,
    IdColumna int,
    IdTipoColumna int,
    Orden int
)
GO

CREATE PROCEDURE proc_ReporteColumnasInsert
    @IdReporte int = NULL,
    @IdColumna int = NULL,
    @IdTipoColumna int = NULL,
    @Orden int = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO ReporteColumnas (IdReporte, IdColumna, IdTipoColumna, Orden)
    VALUES (@IdReporte, @IdColumna, @IdTipoColumna, @Orden)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_ReporteColumnasUpdate
    @Id int = NULL,
    @IdReporte int = NULL,
    @IdColumna int = NULL,
    @IdTipoColumna int = NULL,
    @Orden int = NULL
AS
BEGIN
    UPDATE ReporteColumnas SET
        IdReporte = @IdReporte,
        IdColumna = @IdColumna,
        IdTipoColumna = @IdTipoColumna,
        Orden = @Orden
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ReporteColumnasDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM ReporteColumnas WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ReporteColumnasLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdReporte, IdColumna, IdTipoColumna, Orden
    FROM ReporteColumnas
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ReporteColumnasLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdReporte, IdColumna, IdTipoColumna, Orden
    FROM ReporteColumnas
END
GO

CREATE PROCEDURE proc_ReporteColumnasLoadDynamically
    @Id int = NULL,
    @IdReporte int = NULL,
    @IdColumna int = NULL,
    @IdTipoColumna int = NULL,
    @Orden int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdReporte, IdColumna, IdTipoColumna, Orden
    FROM ReporteColumnas
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@IdReporte IS NULL OR IdReporte = @IdReporte)
      AND (@IdColumna IS NULL OR IdColumna = @IdColumna)
      AND (@IdTipoColumna IS NULL OR IdTipoColumna = @IdTipoColumna)
      AND (@Orden IS NULL OR Orden = @Orden)
END
GO

CREATE TABLE ReportesFormulas (
    Id int IDENTITY(1,1) PRIMARY KEY,
    IdTipoFormula int,
    IdColumnaCampo1 int,
    IdTipoColumnaCampo1 int,
    IdColumnaCampo2 int,
    IdTipoColumanCampo2 int,
    CampoNombre nvarchar(200)
)
GO

CREATE PROCEDURE proc_ReportesFormulasInsert
    @IdTipoFormula int = NULL,
    @IdColumnaCampo1 int = NULL,
    @IdTipoColumnaCampo1 int = NULL,
    @IdColumnaCampo2 int = NULL,
    @IdTipoColumanCampo2 int = NULL,
    @CampoNombre nvarchar(200) = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO ReportesFormulas (IdTipoFormula, IdColumnaCampo1, IdTipoColumnaCampo1, IdColumnaCampo2, IdTipoColumanCampo2, CampoNombre)
    VALUES (@IdTipoFormula, @IdColumnaCampo1, @IdTipoColumnaCampo1, @IdColumnaCampo2, @IdTipoColumanCampo2, @CampoNombre)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_ReportesFormulasUpdate
    @Id int = NULL,
    @IdTipoFormula int = NULL,
    @IdColumnaCampo1 int = NULL,
    @IdTipoColumnaCampo1 int = NULL,
    @IdColumnaCampo2 int = NULL,
    @IdTipoColumanCampo2 int = NULL,
    @CampoNombre nvarchar(200) = NULL
AS
BEGIN
    UPDATE ReportesFormulas SET
        IdTipoFormula = @IdTipoFormula,
        IdColumnaCampo1 = @IdColumnaCampo1,
        IdTipoColumnaCampo1 = @IdTipoColumnaCampo1,
        IdColumnaCampo2 = @IdColumnaCampo2,
        IdTipoColumanCampo2 = @IdTipoColumanCampo2,
        CampoNombre = @CampoNombre
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ReportesFormulasDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM ReportesFormulas WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ReportesFormulasLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdTipoFormula, IdColumnaCampo1, IdTipoColumnaCampo1, IdColumnaCampo2, IdTipoColumanCampo2, CampoNombre
    FROM ReportesFormulas
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ReportesFormulasLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdTipoFormula, IdColumnaCampo1, IdTipoColumnaCampo1, IdColumnaCampo2, IdTipoColumanCampo2, CampoNombre
    FROM ReportesFormulas
END
GO

CREATE PROCEDURE proc_ReportesFormulasLoadDynamically
    @Id int = NULL,
    @IdTipoFormula int = NULL,
    @IdColumnaCampo1 int = NULL,
    @IdTipoColumnaCampo1 int = NULL,
    @IdColumnaCampo2 int = NULL,
    @IdTipoColumanCampo2 int = NULL,
    @CampoNombre nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdTipoFormula, IdColumnaCampo1, IdTipoColumnaCampo1, IdColumnaCampo2, IdTipoColumanCampo2, CampoNombre
    FROM ReportesFormulas
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@IdTipoFormula IS NULL OR IdTipoFormula = @IdTipoFormula)
      AND (@IdColumnaCampo1 IS NULL OR IdColumnaCampo1 = @IdColumnaCampo1)
      AND (@IdTipoColumnaCampo1 IS NULL OR IdTipoColumnaCampo1 = @IdTipoColumnaCampo1)
      AND (@IdColumnaCampo2 IS NULL OR IdColumnaCampo2 = @IdColumnaCampo2)
      AND (@IdTipoColumanCampo2 IS NULL OR IdTipoColumanCampo2 = @IdTipoColumanCampo2)
      AND (@CampoNombre IS NULL OR CampoNombre = @CampoNombre)
END
GO

CREATE TABLE ReporteSistemasColumna (
    Id int IDENTITY(1,1) PRIMARY KEY,
    IdSistema int,
    BaseDatos nvarchar(200),
    NombreTabla nvarchar(200),
    NombreCampo nvarchar(200),
    Nombre nvarchar(200),
    IdTipoColumna int,
    IdTabla int,
    Visible int
)
GO

CREATE PROCEDURE proc_ReporteSistemasColumnaInsert
    @IdSistema int = NULL,
    @BaseDatos nvarchar(200) = NULL,
    @NombreTabla nvarchar(200) = NULL,
    @NombreCampo nvarchar(200) = NULL,
    @Nombre nvarchar(200) = NULL,
    @IdTipoColumna int = NULL,
    @IdTabla int = NULL,
    @Visible int = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO ReporteSistemasColumna (IdSistema, BaseDatos, NombreTabla, NombreCampo, Nombre, IdTipoColumna, IdTabla, Visible)
    VALUES (@IdSistema, @BaseDatos, @NombreTabla, @NombreCampo, @Nombre, @IdTipoColumna, @IdTabla, @Visible)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_ReporteSistemasColumnaUpdate
    @Id int = NULL,
    @IdSistema int = NULL,
    @BaseDatos nvarchar(200) = NULL,
    @NombreTabla nvarchar(200) = NULL,
    @NombreCampo nvarchar(200) = NULL,
    @Nombre nvarchar(200) = NULL,
    @IdTipoColumna int = NULL,
    @IdTabla int = NULL,
    @Visible int = NULL
AS
BEGIN
    UPDATE ReporteSistemasColumna SET
        IdSistema = @IdSistema,
        BaseDatos = @BaseDatos,
        NombreTabla = @NombreTabla,
        NombreCampo = @NombreCampo,
        Nombre = @Nombre,
        IdTipoColumna = @IdTipoColumna,
        IdTabla = @IdTabla,
        Visible = @Visible
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ReporteSistemasColumnaDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM ReporteSistemasColumna WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ReporteSistemasColumnaLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdSistema, BaseDatos, NombreTabla, NombreCampo, Nombre, IdTipoColumna, IdTabla, Visible
    FROM ReporteSistemasColumna
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ReporteSistemasColumnaLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdSistema, BaseDatos, NombreTabla, NombreCampo, Nombre, IdTipoColumna, IdTabla, Visible
    FROM ReporteSistemasColumna
END
GO

CREATE PROCEDURE proc_ReporteSistemasColumnaLoadDynamically
    @Id int = NULL,
    @IdSistema int = NULL,
    @BaseDatos nvarchar(200) = NULL,
    @NombreTabla nvarchar(200) = NULL,
    @NombreCampo nvarchar(200) = NULL,
    @Nombre nvarchar(200) = NULL,
    @IdTipoColumna int = NULL,
    @IdTabla int = NULL,
    @Visible int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdSistema, BaseDatos, NombreTabla, NombreCampo, Nombre, IdTipoColumna, IdTabla, Visible
    FROM ReporteSistemasColumna
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@IdSistema IS NULL OR IdSistema = @IdSistema)
      AND (@BaseDatos IS NULL OR BaseDatos = @BaseDatos)
      AND (@NombreTabla IS NULL OR NombreTabla = @NombreTabla)
      AND (@NombreCampo IS NULL OR NombreCampo = @NombreCampo)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
      AND (@IdTipoColumna IS NULL OR IdTipoColumna = @IdTipoColumna)
      AND (@IdTabla IS NULL OR IdTabla = @IdTabla)
      AND (@Visible IS NULL OR Visible = @Visible)
END
GO

CREATE TABLE ReporteColoresExcel (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Color nvarchar(200)
)
GO

CREATE PROCEDURE proc_ReporteColoresExcelInsert
    @Color nvarchar(200) = NULL,
    @Id int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO ReporteColoresExcel (Color)
    VALUES (@Color)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_ReporteColoresExcelUpdate
    @Id int = NULL,
    @Color nvarchar(200) = NULL
AS
BEGIN
    UPDATE ReporteColoresExcel SET
        Color = @Color
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ReporteColoresExcelDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM ReporteColoresExcel WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ReporteColoresExcelLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Color
    FROM ReporteColoresExcel
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_ReporteColoresExcelLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Color
    FROM ReporteColoresExcel
END
GO

CREATE PROCEDURE proc_ReporteColoresExcelLoadDynamically
    @Id int = NULL,
    @Color nvarchar(200) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Color
    FROM ReporteColoresExcel
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Color IS NULL OR Color = @Color)
END
GO

-- ReporteColumnasDA.ReporteColumnasDeleteByIdReporte: all the columns of one report.
CREATE PROCEDURE proc_ReporteColumnasDeleteByIdReporte
    @IdReporte int = NULL
AS
BEGIN
    DELETE FROM ReporteColumnas WHERE IdReporte = @IdReporte
END
GO

-- Systems whose tables the custom reports may read (ReportesTablasDA.SelectNombreDBSistema reads
-- BaseDeDatos, the catalog whose INFORMATION_SCHEMA lists the tables offered).
CREATE TABLE ReportesSistemas (
    Id          int NOT NULL PRIMARY KEY,
    Nombre      nvarchar(100) NULL,
    BaseDeDatos nvarchar(128) NULL
)
GO

INSERT INTO ReportesSistemas (Id, Nombre, BaseDeDatos) VALUES (1, N'Seguimiento', N'PrivenexSeguimiento')
GO
