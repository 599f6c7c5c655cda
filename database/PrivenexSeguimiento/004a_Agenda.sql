-- Part 004 (Privenex.DAO.Seguimiento, files AgendaColorDA, AgendaVistasDA): agenda colours per day range and agenda views
-- Generated CRUD families: proc_<T>Insert (output id / @Return), Update (rows affected), Delete,
-- LoadByPrimaryKey, LoadAll, LoadDynamically (a parameter filters only when not NULL).

CREATE TABLE AgendaColor (
    DiasINI int,
    DiasFin int,
    Red int,
    Green int,
    Blue int,
    Finalizado int,
    PRIMARY KEY (DiasINI, DiasFin)
)
GO

CREATE PROCEDURE proc_AgendaColorInsert
    @DiasINI int = NULL,
    @DiasFin int = NULL,
    @Red int = NULL,
    @Green int = NULL,
    @Blue int = NULL,
    @Finalizado int = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO AgendaColor (DiasINI, DiasFin, Red, Green, Blue, Finalizado)
    VALUES (@DiasINI, @DiasFin, @Red, @Green, @Blue, @Finalizado)
    RETURN 0
END
GO

CREATE PROCEDURE proc_AgendaColorUpdate
    @DiasINI int = NULL,
    @DiasFin int = NULL,
    @Red int = NULL,
    @Green int = NULL,
    @Blue int = NULL,
    @Finalizado int = NULL
AS
BEGIN
    UPDATE AgendaColor SET
        Red = @Red,
        Green = @Green,
        Blue = @Blue,
        Finalizado = @Finalizado
    WHERE DiasINI = @DiasINI AND DiasFin = @DiasFin
END
GO

CREATE PROCEDURE proc_AgendaColorDelete
    @DiasINI int = NULL,
    @DiasFin int = NULL
AS
BEGIN
    DELETE FROM AgendaColor WHERE DiasINI = @DiasINI AND DiasFin = @DiasFin
END
GO

CREATE PROCEDURE proc_AgendaColorLoadByPrimaryKey
    @DiasINI int = NULL,
    @DiasFin int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT DiasINI, DiasFin, Red, Green, Blue, Finalizado
    FROM AgendaColor
    WHERE DiasINI = @DiasINI AND DiasFin = @DiasFin
END
GO

CREATE PROCEDURE proc_AgendaColorLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT DiasINI, DiasFin, Red, Green, Blue, Finalizado
    FROM AgendaColor
END
GO

CREATE PROCEDURE proc_AgendaColorLoadDynamically
    @DiasINI int = NULL,
    @DiasFin int = NULL,
    @Red int = NULL,
    @Green int = NULL,
    @Blue int = NULL,
    @Finalizado int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT DiasINI, DiasFin, Red, Green, Blue, Finalizado
    FROM AgendaColor
    WHERE (@DiasINI IS NULL OR DiasINI = @DiasINI)
      AND (@DiasFin IS NULL OR DiasFin = @DiasFin)
      AND (@Red IS NULL OR Red = @Red)
      AND (@Green IS NULL OR Green = @Green)
      AND (@Blue IS NULL OR Blue = @Blue)
      AND (@Finalizado IS NULL OR Finalizado = @Finalizado)
END
GO

CREATE TABLE AgendaVistas (
    Id int,
    Vista nvarchar(200),
    DatePart nvarchar(200),
    Periodo int,
    PRIMARY KEY (Id)
)
GO

CREATE PROCEDURE proc_AgendaVistasInsert
    @Id int = NULL,
    @Vista nvarchar(200) = NULL,
    @DatePart nvarchar(200) = NULL,
    @Periodo int = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO AgendaVistas (Id, Vista, DatePart, Periodo)
    VALUES (@Id, @Vista, @DatePart, @Periodo)
    RETURN 0
END
GO

CREATE PROCEDURE proc_AgendaVistasUpdate
    @Id int = NULL,
    @Vista nvarchar(200) = NULL,
    @DatePart nvarchar(200) = NULL,
    @Periodo int = NULL
AS
BEGIN
    UPDATE AgendaVistas SET
        Vista = @Vista,
        DatePart = @DatePart,
        Periodo = @Periodo
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_AgendaVistasDelete
    @Id int = NULL
AS
BEGIN
    DELETE FROM AgendaVistas WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_AgendaVistasLoadByPrimaryKey
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Vista, DatePart, Periodo
    FROM AgendaVistas
    WHERE Id = @Id
END
GO

CREATE PROCEDURE proc_AgendaVistasLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Vista, DatePart, Periodo
    FROM AgendaVistas
END
GO

CREATE PROCEDURE proc_AgendaVistasLoadDynamically
    @Id int = NULL,
    @Vista nvarchar(200) = NULL,
    @DatePart nvarchar(200) = NULL,
    @Periodo int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, Vista, DatePart, Periodo
    FROM AgendaVistas
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@Vista IS NULL OR Vista = @Vista)
      AND (@DatePart IS NULL OR DatePart = @DatePart)
      AND (@Periodo IS NULL OR Periodo = @Periodo)
END
GO

-- AgendaDA_OLD: the older agenda of folder tasks (one row per task and task type), read into
-- SeguimientoTareas objects; Carpeta comes from the folder (SeguimientoEstado1).
CREATE TABLE Agenda (
    Id                  int IDENTITY(1,1) PRIMARY KEY,
    IdSeguimiento       int,
    IdSeguimientoTareas int,
    IdEstado            int,
    Nombre              nvarchar(200),
    Descripcion         nvarchar(500),
    FechaCreacion       datetime,
    FechaInicio         datetime,
    FechaFin            datetime,
    Finalizado          int,
    Pospuesto           int,
    FechaPospuesto      datetime,
    Descartar           int,
    IDTipoTarea         int
)
GO

CREATE PROCEDURE BO_AgendaInsert
    @Id int = NULL OUTPUT,
    @IdSeguimiento int = NULL,
    @IdSeguimientoTareas int = NULL,
    @IdEstado int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @FechaInicio datetime = NULL,
    @FechaFin datetime = NULL,
    @Finalizado int = NULL,
    @Pospuesto int = NULL,
    @FechaPospuesto datetime = NULL,
    @Descartar int = NULL,
    @IDTipoTarea int = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Agenda (IdSeguimiento, IdSeguimientoTareas, IdEstado, Nombre, Descripcion, FechaCreacion, FechaInicio,
        FechaFin, Finalizado, Pospuesto, FechaPospuesto, Descartar, IDTipoTarea)
    VALUES (@IdSeguimiento, @IdSeguimientoTareas, @IdEstado, @Nombre, @Descripcion, @FechaCreacion, @FechaInicio,
        @FechaFin, @Finalizado, @Pospuesto, @FechaPospuesto, @Descartar, @IDTipoTarea)
    SET @Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE BO_AgendaUpdate
    @Id int = NULL,
    @IdSeguimiento int = NULL,
    @IdSeguimientoTareas int = NULL,
    @IdEstado int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @FechaCreacion datetime = NULL,
    @FechaInicio datetime = NULL,
    @FechaFin datetime = NULL,
    @Finalizado int = NULL,
    @Pospuesto int = NULL,
    @FechaPospuesto datetime = NULL,
    @Descartar int = NULL,
    @IDTipoTarea int = NULL
AS
BEGIN
    UPDATE Agenda SET
        IdSeguimiento = @IdSeguimiento,
        IdSeguimientoTareas = @IdSeguimientoTareas,
        IdEstado = @IdEstado,
        Nombre = @Nombre,
        Descripcion = @Descripcion,
        FechaCreacion = @FechaCreacion,
        FechaInicio = @FechaInicio,
        FechaFin = @FechaFin,
        Finalizado = @Finalizado,
        Pospuesto = @Pospuesto,
        FechaPospuesto = @FechaPospuesto,
        Descartar = @Descartar
    WHERE Id = @Id AND IDTipoTarea = @IDTipoTarea
END
GO

CREATE PROCEDURE BO_AgendaDelete
    @Id int = NULL,
    @IDTipoTarea int = NULL
AS
BEGIN
    DELETE FROM Agenda WHERE Id = @Id AND IDTipoTarea = @IDTipoTarea
END
GO

CREATE PROCEDURE BO_AgendaLoadByPrimaryKey
    @Id int = NULL,
    @IDTipoTarea int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdSeguimiento, IdSeguimientoTareas, IdEstado, Nombre, Descripcion, FechaCreacion, FechaInicio, FechaFin,
        Finalizado, Pospuesto, FechaPospuesto, Descartar, IDTipoTarea
    FROM Agenda
    WHERE Id = @Id AND IDTipoTarea = @IDTipoTarea
END
GO

CREATE PROCEDURE BO_AgendaLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT a.Id, s.Carpeta, a.IdSeguimiento, a.IdSeguimientoTareas, a.IdEstado, a.Nombre, a.Descripcion, a.FechaCreacion,
        a.FechaInicio, a.FechaFin, a.Finalizado, a.Pospuesto, a.FechaPospuesto, a.Descartar, a.IDTipoTarea
    FROM Agenda a LEFT JOIN SeguimientoEstado1 s ON s.Id = a.IdSeguimiento
    ORDER BY a.FechaFin
END
GO

-- BO_AgendaLoadDynamically / proc_AgendaLoadDynamically: a parameter filters only when not NULL;
-- @NombreCampo/@Valor (a field of the folder and its value) are taken and not used.
CREATE PROCEDURE BO_AgendaLoadDynamically
    @Id int = NULL,
    @IdSeguimiento int = NULL,
    @IdSeguimientoTareas int = NULL,
    @IdEstado int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @NombreCampo nvarchar(200) = NULL,
    @Valor nvarchar(200) = NULL,
    @FechaCreacion datetime = NULL,
    @FechaInicio datetime = NULL,
    @FechaFin datetime = NULL,
    @Finalizado int = NULL,
    @Pospuesto int = NULL,
    @FechaPospuesto datetime = NULL,
    @Descartar int = NULL,
    @IDTipoTarea int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT a.Id, a.IdSeguimiento, a.IdSeguimientoTareas, a.IdEstado, a.Nombre, a.Descripcion, a.FechaCreacion,
        a.FechaInicio, a.FechaFin, a.Finalizado, a.Pospuesto, a.FechaPospuesto, a.Descartar, a.IDTipoTarea, s.Carpeta
    FROM Agenda a LEFT JOIN SeguimientoEstado1 s ON s.Id = a.IdSeguimiento
    WHERE (@Id IS NULL OR a.Id = @Id)
      AND (@IdSeguimiento IS NULL OR a.IdSeguimiento = @IdSeguimiento)
      AND (@IdSeguimientoTareas IS NULL OR a.IdSeguimientoTareas = @IdSeguimientoTareas)
      AND (@IdEstado IS NULL OR a.IdEstado = @IdEstado)
      AND (@Nombre IS NULL OR a.Nombre = @Nombre)
      AND (@Descripcion IS NULL OR a.Descripcion = @Descripcion)
      AND (@FechaCreacion IS NULL OR a.FechaCreacion = @FechaCreacion)
      AND (@FechaInicio IS NULL OR a.FechaInicio = @FechaInicio)
      AND (@FechaFin IS NULL OR a.FechaFin = @FechaFin)
      AND (@Finalizado IS NULL OR a.Finalizado = @Finalizado)
      AND (@Pospuesto IS NULL OR a.Pospuesto = @Pospuesto)
      AND (@FechaPospuesto IS NULL OR a.FechaPospuesto = @FechaPospuesto)
      AND (@Descartar IS NULL OR a.Descartar = @Descartar)
      AND (@IDTipoTarea IS NULL OR a.IDTipoTarea = @IDTipoTarea)
    ORDER BY a.FechaFin
END
GO

CREATE PROCEDURE proc_AgendaLoadDynamically
    @Id int = NULL,
    @IdSeguimiento int = NULL,
    @IdSeguimientoTareas int = NULL,
    @IdEstado int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @NombreCampo nvarchar(200) = NULL,
    @Valor nvarchar(200) = NULL,
    @FechaCreacion datetime = NULL,
    @FechaInicio datetime = NULL,
    @FechaFin datetime = NULL,
    @Finalizado int = NULL,
    @Pospuesto int = NULL,
    @FechaPospuesto datetime = NULL,
    @Descartar int = NULL,
    @IDTipoTarea int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Id, IdSeguimiento, IdSeguimientoTareas, IdEstado, Nombre, Descripcion, FechaCreacion, FechaInicio, FechaFin,
        Finalizado, Pospuesto, FechaPospuesto, Descartar, IDTipoTarea
    FROM Agenda
    WHERE (@Id IS NULL OR Id = @Id)
      AND (@IdSeguimiento IS NULL OR IdSeguimiento = @IdSeguimiento)
      AND (@IdSeguimientoTareas IS NULL OR IdSeguimientoTareas = @IdSeguimientoTareas)
      AND (@IdEstado IS NULL OR IdEstado = @IdEstado)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
      AND (@FechaCreacion IS NULL OR FechaCreacion = @FechaCreacion)
      AND (@FechaInicio IS NULL OR FechaInicio = @FechaInicio)
      AND (@FechaFin IS NULL OR FechaFin = @FechaFin)
      AND (@Finalizado IS NULL OR Finalizado = @Finalizado)
      AND (@Pospuesto IS NULL OR Pospuesto = @Pospuesto)
      AND (@FechaPospuesto IS NULL OR FechaPospuesto = @FechaPospuesto)
      AND (@Descartar IS NULL OR Descartar = @Descartar)
      AND (@IDTipoTarea IS NULL OR IDTipoTarea = @IDTipoTarea)
    ORDER BY FechaFin
END
GO

-- AgendaDA_OLD.SelectVencidas: the tasks not finished nor discarded whose end date has passed.
CREATE PROCEDURE BO_AgendaVencidas
AS
BEGIN
    SET NOCOUNT ON
    SELECT a.Id, s.Carpeta, a.IdSeguimiento, a.IdSeguimientoTareas, a.IdEstado, a.Nombre, a.Descripcion, a.FechaCreacion,
        a.FechaInicio, a.FechaFin, a.Finalizado, a.IDTipoTarea AS IdTipoTarea, a.Pospuesto, a.FechaPospuesto, a.Descartar
    FROM Agenda a LEFT JOIN SeguimientoEstado1 s ON s.Id = a.IdSeguimiento
    WHERE ISNULL(a.Finalizado, 0) = 0 AND ISNULL(a.Descartar, 0) = 0 AND a.FechaFin < GETDATE()
    ORDER BY a.FechaFin
END
GO

-- AgendaDA_OLD.SelectBySearch: NULL parameters do not filter; @Nombre/@Descripcion (the same search
-- text) match a part of either column; a view (@Vista = the AgendaVistas DatePart) keeps the tasks
-- due from @FechaIniRango to @Periodo (1 when not sent) days/weeks/months/years later.
CREATE PROCEDURE BO_AgendaSearch
    @IdSeguimiento int = NULL,
    @IdEstado int = NULL,
    @IDTipoTarea int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @Vista nvarchar(20) = NULL,
    @FechaIniRango datetime = NULL,
    @Periodo int = NULL,
    @Nombre nvarchar(200) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @Finalizado int = NULL,
    @Pospuesto int = NULL,
    @FechaPospuesto datetime = NULL,
    @Descartar int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT a.Id, s.Carpeta, a.IdSeguimiento, a.IdSeguimientoTareas, a.IdEstado, a.Nombre, a.Descripcion, a.FechaCreacion,
        a.FechaInicio, a.FechaFin, a.Finalizado, a.IDTipoTarea
    FROM Agenda a LEFT JOIN SeguimientoEstado1 s ON s.Id = a.IdSeguimiento
    WHERE (@IdSeguimiento IS NULL OR a.IdSeguimiento = @IdSeguimiento)
      AND (@IdEstado IS NULL OR a.IdEstado = @IdEstado)
      AND (@IDTipoTarea IS NULL OR a.IDTipoTarea = @IDTipoTarea)
      AND (@Carpeta IS NULL OR s.Carpeta LIKE '%' + @Carpeta + '%')
      AND (@FechaIniRango IS NULL OR a.FechaFin >= @FechaIniRango)
      AND (@FechaIniRango IS NULL OR a.FechaFin < CASE
            WHEN @Vista IN ('ww', 'wk', 'week') THEN DATEADD(day, 7 * ISNULL(@Periodo, 1), @FechaIniRango)
            WHEN @Vista IN ('mm', 'm', 'month') THEN DATEADD(month, ISNULL(@Periodo, 1), @FechaIniRango)
            WHEN @Vista IN ('yy', 'yyyy', 'year') THEN DATEADD(year, ISNULL(@Periodo, 1), @FechaIniRango)
            ELSE DATEADD(day, ISNULL(@Periodo, 1), @FechaIniRango) END)
      AND ((@Nombre IS NULL AND @Descripcion IS NULL) OR a.Nombre LIKE '%' + @Nombre + '%' OR a.Descripcion LIKE '%' + @Descripcion + '%')
      AND (@Finalizado IS NULL OR a.Finalizado = @Finalizado)
      AND (@Pospuesto IS NULL OR a.Pospuesto = @Pospuesto)
      AND (@FechaPospuesto IS NULL OR a.FechaPospuesto = @FechaPospuesto)
      AND (@Descartar IS NULL OR a.Descartar = @Descartar)
    ORDER BY a.FechaFin
END
GO
