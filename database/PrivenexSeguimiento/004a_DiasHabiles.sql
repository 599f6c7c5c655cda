-- Part 004 (Privenex.DAO.Seguimiento, FeriadosDA and FuncionesUtiles): holidays and the
-- working-day count. Feriados: one row per holiday (Anio, Mes, Dia), generated CRUD.

CREATE TABLE Feriados (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Anio int,
    Mes int,
    Dia int
)
GO

CREATE PROCEDURE proc_FeriadosInsert
    @Anio int = NULL,
    @Mes int = NULL,
    @Dia int = NULL,
    @ID int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Feriados (Anio, Mes, Dia)
    VALUES (@Anio, @Mes, @Dia)
    SET @ID = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_FeriadosUpdate
    @ID int = NULL,
    @Anio int = NULL,
    @Mes int = NULL,
    @Dia int = NULL
AS
BEGIN
    UPDATE Feriados SET
        Anio = @Anio,
        Mes = @Mes,
        Dia = @Dia
    WHERE ID = @ID
END
GO

CREATE PROCEDURE proc_FeriadosDelete
    @ID int = NULL
AS
BEGIN
    DELETE FROM Feriados WHERE ID = @ID
END
GO

CREATE PROCEDURE proc_FeriadosLoadByPrimaryKey
    @ID int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Anio, Mes, Dia
    FROM Feriados
    WHERE ID = @ID
END
GO

CREATE PROCEDURE proc_FeriadosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Anio, Mes, Dia
    FROM Feriados
END
GO

CREATE PROCEDURE proc_FeriadosLoadDynamically
    @ID int = NULL,
    @Anio int = NULL,
    @Mes int = NULL,
    @Dia int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Anio, Mes, Dia
    FROM Feriados
    WHERE (@ID IS NULL OR ID = @ID)
      AND (@Anio IS NULL OR Anio = @Anio)
      AND (@Mes IS NULL OR Mes = @Mes)
      AND (@Dia IS NULL OR Dia = @Dia)
END
GO

-- FuncionesUtiles.getDiasHabiles: working days from @fechaIni to @fechaFin, not counting the
-- first day: the Mondays to Fridays of [@fechaIni, @fechaFin] that are not in Feriados, less one
-- (Friday to Monday is 1, Saturday or Sunday to Monday is 0). Weekends follow DATEFIRST 7
-- (DATEPART(dw) 1 = Sunday, 7 = Saturday; DATEDIFF(wk) counts the Sundays crossed).
CREATE FUNCTION dbo.getCantidadDiasHabiles (@fechaIni datetime, @fechaFin datetime)
RETURNS int
AS
BEGIN
    DECLARE @ini datetime
    DECLARE @fin datetime
    DECLARE @dias int
    DECLARE @feriados int
    SET @ini = DATEADD(day, DATEDIFF(day, 0, @fechaIni), 0)
    SET @fin = DATEADD(day, DATEDIFF(day, 0, @fechaFin), 0)
    SET @dias = DATEDIFF(day, @ini, @fin) + 1 - DATEDIFF(wk, @ini, @fin) * 2
        - CASE WHEN DATEPART(dw, @ini) = 1 THEN 1 ELSE 0 END
        - CASE WHEN DATEPART(dw, @fin) = 7 THEN 1 ELSE 0 END
    SELECT @feriados = COUNT(*) FROM Feriados
        WHERE DATEADD(day, Dia - 1, DATEADD(month, Mes - 1, DATEADD(year, Anio - 1900, 0))) BETWEEN @ini AND @fin
          AND DATEPART(dw, DATEADD(day, Dia - 1, DATEADD(month, Mes - 1, DATEADD(year, Anio - 1900, 0)))) NOT IN (1, 7)
    RETURN @dias - @feriados - 1
END
GO

