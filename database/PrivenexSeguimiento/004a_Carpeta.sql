-- Part 004 (Privenex.DAO.Seguimiento, CarpetaDA): folder (carpeta) numbering.
-- NroCarpetaInterno holds one row per number handed out. A counter is kept per establishment,
-- service, year and month (Anio = 0 and Mes = 0 for the counters that never restart): the next
-- GeneradorId of a key is the highest one given so far plus one. Contador is the sub-counter of
-- a handed-out row (BO_GetNroInternoXMesXAnioXEmpresaXServicioContador).
CREATE TABLE NroCarpetaInterno (
    Id                    int IDENTITY(1,1) PRIMARY KEY,
    CodigoEstablecimiento int NOT NULL,
    IdServicio            int NOT NULL,
    Anio                  int NOT NULL,
    Mes                   int NOT NULL,
    GeneradorId           int NOT NULL,
    Contador              int NULL,
    UsuarioId             decimal(18,0) NULL,
    FechaCreacion         datetime NULL
)
GO

-- Sub-counters kept per folder number (CarpetaDA.getContadorCarpetaInterno,
-- getProximoContadorByCarpeta): "1234" -> 1, 2, 3... for 1234-01, 1234-02...
CREATE TABLE NroCarpetaContador (
    NroCarpeta            nvarchar(50) NOT NULL,
    CodigoEstablecimiento int NOT NULL,
    IdServicio            int NOT NULL,
    Contador              int NOT NULL,
    PRIMARY KEY (NroCarpeta, CodigoEstablecimiento, IdServicio)
)
GO

-- CarpetaDA.getNroCarpetaUnico: the next number of the establishment and service, in nine digits.
CREATE PROCEDURE proc_GetNroCarpetaInterno
    @NroCarpeta nvarchar(9) = NULL OUTPUT,
    @codigoEstablecimiento int = NULL,
    @IdServicio int = NULL
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @next int
    SELECT @next = ISNULL(MAX(GeneradorId), 0) + 1 FROM NroCarpetaInterno
        WHERE CodigoEstablecimiento = @codigoEstablecimiento AND IdServicio = @IdServicio AND Anio = 0 AND Mes = 0
    INSERT INTO NroCarpetaInterno (CodigoEstablecimiento, IdServicio, Anio, Mes, GeneradorId, Contador, FechaCreacion)
    VALUES (@codigoEstablecimiento, @IdServicio, 0, 0, @next, 0, GETDATE())
    SET @NroCarpeta = RIGHT('000000000' + CAST(@next AS nvarchar(9)), 9)
    RETURN 0
END
GO

-- CarpetaDA.getNroCarpetaXMes: the number is built here: yy mm and the month's counter in four
-- digits, e.g. "26120007".
CREATE PROCEDURE proc_GetNroCarpetaInternoXMes
    @NroCarpeta nvarchar(10) = NULL OUTPUT,
    @usuarioId decimal(18,0) = NULL,
    @codigoEstablecimiento int = NULL,
    @IdServicio int = NULL
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @anio int
    DECLARE @mes int
    DECLARE @next int
    SET @anio = YEAR(GETDATE())
    SET @mes = MONTH(GETDATE())
    SELECT @next = ISNULL(MAX(GeneradorId), 0) + 1 FROM NroCarpetaInterno
        WHERE CodigoEstablecimiento = @codigoEstablecimiento AND IdServicio = @IdServicio AND Anio = @anio AND Mes = @mes
    INSERT INTO NroCarpetaInterno (CodigoEstablecimiento, IdServicio, Anio, Mes, GeneradorId, Contador, UsuarioId, FechaCreacion)
    VALUES (@codigoEstablecimiento, @IdServicio, @anio, @mes, @next, 0, @usuarioId, GETDATE())
    SET @NroCarpeta = CAST(@anio - 2000 AS nvarchar(2)) + RIGHT('0' + CAST(@mes AS nvarchar(2)), 2)
        + RIGHT('0000' + CAST(@next AS nvarchar(10)), 4)
    RETURN 0
END
GO

-- CarpetaDA.getNroCarpetaXMesTorveNor: the same monthly counter, handed back as its parts
-- (the caller formats them) and also as text in @NroCarpeta.
CREATE PROCEDURE proc_GetNroCarpetaInternoXMesSeparado
    @NroCarpeta nvarchar(10) = NULL OUTPUT,
    @usuarioId decimal(18,0) = NULL,
    @codigoEstablecimiento int = NULL,
    @IdServicio int = NULL
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @anio int
    DECLARE @mes int
    DECLARE @next int
    SET @anio = YEAR(GETDATE())
    SET @mes = MONTH(GETDATE())
    SELECT @next = ISNULL(MAX(GeneradorId), 0) + 1 FROM NroCarpetaInterno
        WHERE CodigoEstablecimiento = @codigoEstablecimiento AND IdServicio = @IdServicio AND Anio = @anio AND Mes = @mes
    INSERT INTO NroCarpetaInterno (CodigoEstablecimiento, IdServicio, Anio, Mes, GeneradorId, Contador, UsuarioId, FechaCreacion)
    VALUES (@codigoEstablecimiento, @IdServicio, @anio, @mes, @next, 0, @usuarioId, GETDATE())
    SET @NroCarpeta = CAST(@next AS nvarchar(10))
    SELECT CodigoEstablecimiento, Anio AS anio, Mes AS mes, GeneradorId
    FROM NroCarpetaInterno WHERE Id = SCOPE_IDENTITY()
    RETURN 0
END
GO

-- CarpetaDA.getNroCarpetaTodo: the month's counter of the establishment and service, as a row
-- (Id is the counter within the month).
CREATE PROCEDURE BO_GetNroInternoXMes
    @usuarioId decimal(18,0) = NULL,
    @codigoEstablecimiento int = NULL,
    @IdServicio int = NULL
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @anio int
    DECLARE @mes int
    DECLARE @next int
    SET @anio = YEAR(GETDATE())
    SET @mes = MONTH(GETDATE())
    SELECT @next = ISNULL(MAX(GeneradorId), 0) + 1 FROM NroCarpetaInterno
        WHERE CodigoEstablecimiento = @codigoEstablecimiento AND IdServicio = @IdServicio AND Anio = @anio AND Mes = @mes
    INSERT INTO NroCarpetaInterno (CodigoEstablecimiento, IdServicio, Anio, Mes, GeneradorId, Contador, UsuarioId, FechaCreacion)
    VALUES (@codigoEstablecimiento, @IdServicio, @anio, @mes, @next, 0, @usuarioId, GETDATE())
    SELECT CodigoEstablecimiento, IdServicio, GeneradorId AS Id, Anio, Mes
    FROM NroCarpetaInterno WHERE Id = SCOPE_IDENTITY()
END
GO

-- CarpetaDA.getNroInternoXMesXAnioXEmpresaXServicio / getNroCarpetaNeo: a new row for the year,
-- month, establishment and service; Id is the row (for the sub-counter below), GeneradorId the
-- counter within the key.
CREATE PROCEDURE BO_GetNroInternoXMesXAnioXEmpresaXServicio
    @usuarioId decimal(18,0) = NULL,
    @anio int = NULL,
    @mes int = NULL,
    @codigoEstablecimiento int = NULL,
    @IdServicio int = NULL
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @next int
    SELECT @next = ISNULL(MAX(GeneradorId), 0) + 1 FROM NroCarpetaInterno
        WHERE CodigoEstablecimiento = @codigoEstablecimiento AND IdServicio = @IdServicio AND Anio = @anio AND Mes = @mes
    INSERT INTO NroCarpetaInterno (CodigoEstablecimiento, IdServicio, Anio, Mes, GeneradorId, Contador, UsuarioId, FechaCreacion)
    VALUES (@codigoEstablecimiento, @IdServicio, @anio, @mes, @next, 0, @usuarioId, GETDATE())
    SELECT Id, CodigoEstablecimiento, IdServicio, GeneradorId, Anio, Mes, Contador
    FROM NroCarpetaInterno WHERE Id = SCOPE_IDENTITY()
END
GO

-- CarpetaDA.getProximoInternoXMesXAnioXEmpresaXServicioContador: the next sub-counter of a
-- handed-out row.
CREATE PROCEDURE BO_GetNroInternoXMesXAnioXEmpresaXServicioContador
    @contador int = NULL OUTPUT,
    @Id int = NULL
AS
BEGIN
    SET NOCOUNT ON
    IF NOT EXISTS (SELECT Id FROM NroCarpetaInterno WHERE Id = @Id)
        RETURN 1
    UPDATE NroCarpetaInterno SET Contador = ISNULL(Contador, 0) + 1 WHERE Id = @Id
    SELECT @contador = Contador FROM NroCarpetaInterno WHERE Id = @Id
    RETURN 0
END
GO

-- CarpetaDA.getContadorCarpetaInterno: takes the next sub-counter of a folder number.
CREATE PROCEDURE proc_GetNroCarpetaContador
    @contador int = NULL OUTPUT,
    @NroCarpeta nvarchar(50) = NULL,
    @codigoEstablecimiento int = NULL,
    @IdServicio int = NULL
AS
BEGIN
    SET NOCOUNT ON
    IF EXISTS (SELECT Contador FROM NroCarpetaContador WHERE NroCarpeta = @NroCarpeta
               AND CodigoEstablecimiento = @codigoEstablecimiento AND IdServicio = @IdServicio)
        UPDATE NroCarpetaContador SET Contador = Contador + 1 WHERE NroCarpeta = @NroCarpeta
               AND CodigoEstablecimiento = @codigoEstablecimiento AND IdServicio = @IdServicio
    ELSE
        INSERT INTO NroCarpetaContador (NroCarpeta, CodigoEstablecimiento, IdServicio, Contador)
        VALUES (@NroCarpeta, @codigoEstablecimiento, @IdServicio, 1)
    SELECT @contador = Contador FROM NroCarpetaContador WHERE NroCarpeta = @NroCarpeta
        AND CodigoEstablecimiento = @codigoEstablecimiento AND IdServicio = @IdServicio
    RETURN 0
END
GO

-- CarpetaDA.getProximoContadorByCarpeta: the sub-counter that the next take would give,
-- without taking it.
CREATE PROCEDURE proc_GetNroProximoContadorCarpetaInterno
    @contador int = NULL OUTPUT,
    @NroCarpeta nvarchar(50) = NULL,
    @codigoEstablecimiento int = NULL,
    @IdServicio int = NULL,
    @Proximo int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SET @contador = 1
    SELECT @contador = Contador + 1 FROM NroCarpetaContador WHERE NroCarpeta = @NroCarpeta
        AND CodigoEstablecimiento = @codigoEstablecimiento AND IdServicio = @IdServicio
    RETURN 0
END
GO
