-- Part 005 (TalsaNia.Dao): modules and per-user access profiles
-- Tables and the procedures 005 calls (generated CRUD shape: XInsert, XUpdate, XDelete,
-- XLoadByPrimaryKey, XLoadAll, XLoadDynamically where a NULL parameter means no filter).

CREATE TABLE Modulos (
    Generadorid int IDENTITY(1,1) PRIMARY KEY,
    Creadopor decimal(18,0),
    Creadoel datetime,
    Modificadopor decimal(18,0),
    Modificadoel datetime,
    Id_Modulo decimal(18,0),
    Modulo nvarchar(100),
    SolapaSeguimiento nvarchar(100)
)
GO

CREATE PROCEDURE proc_ModulosUpdate
    @Generadorid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @Id_Modulo decimal(18,0) = NULL,
    @Modulo nvarchar(100) = NULL,
    @SolapaSeguimiento nvarchar(100) = NULL
AS
BEGIN
    UPDATE Modulos SET
        Creadopor = @Creadopor,
        Creadoel = @Creadoel,
        Modificadopor = @Modificadopor,
        Modificadoel = @Modificadoel,
        Modulo = @Modulo,
        SolapaSeguimiento = @SolapaSeguimiento
    WHERE Id_Modulo = @Id_Modulo
END
GO

CREATE PROCEDURE proc_ModulosDelete
    @Id_Modulo decimal(18,0) = NULL
AS
BEGIN
    DELETE FROM Modulos WHERE Id_Modulo = @Id_Modulo
END
GO

CREATE PROCEDURE proc_ModulosLoadByPrimaryKey
    @Id_Modulo decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento
    FROM Modulos
    WHERE Id_Modulo = @Id_Modulo
END
GO

CREATE PROCEDURE proc_ModulosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento
    FROM Modulos
END
GO

CREATE PROCEDURE proc_ModulosLoadDynamically
    @Generadorid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @Id_Modulo decimal(18,0) = NULL,
    @Modulo nvarchar(100) = NULL,
    @SolapaSeguimiento nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento
    FROM Modulos
    WHERE (@Generadorid IS NULL OR Generadorid = @Generadorid)
      AND (@Creadopor IS NULL OR Creadopor = @Creadopor)
      AND (@Creadoel IS NULL OR Creadoel = @Creadoel)
      AND (@Modificadopor IS NULL OR Modificadopor = @Modificadopor)
      AND (@Modificadoel IS NULL OR Modificadoel = @Modificadoel)
      AND (@Id_Modulo IS NULL OR Id_Modulo = @Id_Modulo)
      AND (@Modulo IS NULL OR Modulo = @Modulo)
      AND (@SolapaSeguimiento IS NULL OR SolapaSeguimiento = @SolapaSeguimiento)
END
GO

-- Module ids are fixed codes (CodigoModulos 100-133); a new module takes the next one.
CREATE PROCEDURE proc_ModulosInsert
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @Modulo nvarchar(100) = NULL,
    @SolapaSeguimiento nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Id_Modulo decimal(18,0)
    SELECT @Id_Modulo = ISNULL(MAX(Id_Modulo), 99) + 1 FROM Modulos
    INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento)
    VALUES (@Creadopor, @Creadoel, @Modificadopor, @Modificadoel, @Id_Modulo, @Modulo, @SolapaSeguimiento)
    RETURN 0
END
GO

CREATE TABLE AccesosPerfiles (
    Generadorid int IDENTITY(1,1) PRIMARY KEY,
    Creadopor decimal(18,0),
    Creadoel datetime,
    Modificadopor decimal(18,0),
    Modificadoel datetime,
    ModuloID decimal(18,0),
    ModuloAcceso nvarchar(1),
    Alta nvarchar(1),
    Modificacion nvarchar(1),
    Baja nvarchar(1),
    Consulta nvarchar(1),
    Autorizacion nvarchar(1),
    Usuarioid decimal(18,0)
)
GO

CREATE PROCEDURE BO_AccesosPerfilesInsert
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @ModuloID decimal(18,0) = NULL,
    @ModuloAcceso nvarchar(1) = NULL,
    @Alta nvarchar(1) = NULL,
    @Modificacion nvarchar(1) = NULL,
    @Baja nvarchar(1) = NULL,
    @Consulta nvarchar(1) = NULL,
    @Autorizacion nvarchar(1) = NULL,
    @Usuarioid decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid)
    VALUES (@Creadopor, @Creadoel, @Modificadopor, @Modificadoel, @ModuloID, @ModuloAcceso, @Alta, @Modificacion, @Baja, @Consulta, @Autorizacion, @Usuarioid)
    RETURN 0
END
GO

CREATE PROCEDURE proc_AccesosPerfilesUpdate
    @Generadorid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @ModuloID decimal(18,0) = NULL,
    @ModuloAcceso nvarchar(1) = NULL,
    @Alta nvarchar(1) = NULL,
    @Modificacion nvarchar(1) = NULL,
    @Baja nvarchar(1) = NULL,
    @Consulta nvarchar(1) = NULL,
    @Autorizacion nvarchar(1) = NULL,
    @Usuarioid decimal(18,0) = NULL
AS
BEGIN
    UPDATE AccesosPerfiles SET
        Creadopor = @Creadopor,
        Creadoel = @Creadoel,
        Modificadopor = @Modificadopor,
        Modificadoel = @Modificadoel,
        ModuloID = @ModuloID,
        ModuloAcceso = @ModuloAcceso,
        Alta = @Alta,
        Modificacion = @Modificacion,
        Baja = @Baja,
        Consulta = @Consulta,
        Autorizacion = @Autorizacion,
        Usuarioid = @Usuarioid
    WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE proc_AccesosPerfilesDelete
    @Generadorid decimal(18,0) = NULL
AS
BEGIN
    DELETE FROM AccesosPerfiles WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE proc_AccesosPerfilesLoadByPrimaryKey
    @Generadorid decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid
    FROM AccesosPerfiles
    WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE proc_AccesosPerfilesLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid
    FROM AccesosPerfiles
END
GO

CREATE PROCEDURE proc_AccesosPerfilesLoadDynamically
    @Generadorid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @ModuloID decimal(18,0) = NULL,
    @ModuloAcceso nvarchar(1) = NULL,
    @Alta nvarchar(1) = NULL,
    @Modificacion nvarchar(1) = NULL,
    @Baja nvarchar(1) = NULL,
    @Consulta nvarchar(1) = NULL,
    @Autorizacion nvarchar(1) = NULL,
    @Usuarioid decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid
    FROM AccesosPerfiles
    WHERE (@Generadorid IS NULL OR Generadorid = @Generadorid)
      AND (@Creadopor IS NULL OR Creadopor = @Creadopor)
      AND (@Creadoel IS NULL OR Creadoel = @Creadoel)
      AND (@Modificadopor IS NULL OR Modificadopor = @Modificadopor)
      AND (@Modificadoel IS NULL OR Modificadoel = @Modificadoel)
      AND (@ModuloID IS NULL OR ModuloID = @ModuloID)
      AND (@ModuloAcceso IS NULL OR ModuloAcceso = @ModuloAcceso)
      AND (@Alta IS NULL OR Alta = @Alta)
      AND (@Modificacion IS NULL OR Modificacion = @Modificacion)
      AND (@Baja IS NULL OR Baja = @Baja)
      AND (@Consulta IS NULL OR Consulta = @Consulta)
      AND (@Autorizacion IS NULL OR Autorizacion = @Autorizacion)
      AND (@Usuarioid IS NULL OR Usuarioid = @Usuarioid)
END
GO

-- Seed: the modules of CodigoModulos (ids the screens pass to Factory.getAccesosPerfilesPorModulo:
-- 100, 105, 106, 107, 109, 116, ...), full rights for Admin (Usuarioid 1) on every module, and
-- entry plus Consulta only for operador (Usuarioid 2). Rights are the strings '1' / '0'.
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 100, 'PERMISOS_PRESUPUESTO', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 101, 'PERMISOS_OPERACIONES', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 102, 'PERMISOS_TEMPLATE', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 103, 'PERMISOS_CLIENTE', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 104, 'PERMISOS_AGENDA', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 105, 'PERMISOS_USUARIO', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 106, 'PERMISOS_CLIENTES', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 107, 'PERMISOS_REPORTES', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 108, 'PERMISOS_OPERACIONES_AGENDA', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 109, 'PERMISOS_OPERACIONES_PRESUPUESTOS', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 110, 'PERMISOS_OPERACIONES_CARATULAS', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 111, 'PERMISOS_OPERACIONES_GESTION_DESPACHANTE', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 112, 'PERMISOS_OPERACIONES_OFICIALIZACION', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 113, 'PERMISOS_OPERACIONES_LIBRAMIENTO_MERCADERIA', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 114, 'PERMISOS_OPERACIONES_RESGUARDO_DOCUMENTAL', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 115, 'PERMISOS_OPERACIONES_SEGUIMIENTO', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 116, 'PERMISOS_OPERACIONES_DOCUMENTOS', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 117, 'PERMISOS_OPERACIONES_ESTADO_10', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 118, 'PERMISOS_OPERACIONES_ESTADO_11', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 119, 'PERMISOS_OPERACIONES_ESTADO_12', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 120, 'PERMISOS_OPERACIONES_DJAI', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 121, 'PERMISOS_OPERACIONES_LNA', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 122, 'PERMISOS_OPERACIONES_CERTIFICADOS', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 123, 'PERMISOS_MOTIVOS_DEMORAS', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 124, 'PERMISOS_FACTURACION', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 125, 'PERMISOS_ESTADOSIC06', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 126, 'PERMISOS_ESTADOSIDA4', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 127, 'PERMISOS_SERVICIOS1', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 128, 'PERMISOS_SERVICIOS2', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 129, 'PERMISOS_SERVICIOS3', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 130, 'PERMISOS_SERVICIOS4', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 131, 'PERMISOS_SERVICIOS5', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 132, 'PERMISOS_MOVIMIENTO_ESTADOS', NULL)
INSERT INTO Modulos (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Modulo, Modulo, SolapaSeguimiento) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 133, 'PERMISOS_CONTENEDORES', NULL)
GO
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 100, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 101, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 102, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 103, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 104, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 105, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 106, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 107, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 108, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 109, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 110, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 111, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 112, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 113, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 114, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 115, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 116, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 117, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 118, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 119, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 120, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 121, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 122, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 123, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 124, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 125, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 126, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 127, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 128, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 129, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 130, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 131, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 132, '1', '1', '1', '1', '1', '1', 1)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 133, '1', '1', '1', '1', '1', '1', 1)
GO
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 100, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 101, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 102, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 103, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 104, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 105, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 106, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 107, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 108, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 109, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 110, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 111, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 112, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 113, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 114, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 115, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 116, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 117, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 118, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 119, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 120, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 121, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 122, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 123, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 124, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 125, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 126, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 127, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 128, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 129, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 130, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 131, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 132, '1', '0', '0', '0', '1', '1', 2)
INSERT INTO AccesosPerfiles (Creadopor, Creadoel, Modificadopor, Modificadoel, ModuloID, ModuloAcceso, Alta, Modificacion, Baja, Consulta, Autorizacion, Usuarioid) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 133, '1', '0', '0', '0', '1', '1', 2)
GO
