-- Roles of part 005 (TalsaNia.Dao.RolesDA; 006 has a copy, Privenex.AgentesRoles.DTO.RolesDA).
-- Loaded by the SQL Server stand-in (stubs/SqlServer) when it creates PrivenexSeguimiento.db.
-- Columns: what the readers read (Generadorid, Creadopor, Modificadopor as decimal; Creadoel,
-- Modificadoel as DateTime; Rol as string).
CREATE TABLE Roles (
    Generadorid   numeric(18,0) IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Creadopor     numeric(18,0) NULL,
    Creadoel      datetime NULL,
    Modificadopor numeric(18,0) NULL,
    Modificadoel  datetime NULL,
    Rol           nvarchar(50) NULL
)
GO

-- RolesDA.RolesInsert sends every property (Generadorid is 0 for a new role: the key comes from
-- IDENTITY) and reads the RETURN value: above 0 is an error, so success returns 0.
CREATE PROCEDURE proc_RolesInsert
    @Generadorid   numeric(18,0) = NULL,
    @Creadopor     numeric(18,0) = NULL,
    @Creadoel      datetime = NULL,
    @Modificadopor numeric(18,0) = NULL,
    @Modificadoel  datetime = NULL,
    @Rol           nvarchar(50) = NULL
AS
    SET NOCOUNT ON
    INSERT INTO Roles (Creadopor, Creadoel, Modificadopor, Modificadoel, Rol)
    VALUES (@Creadopor, @Creadoel, @Modificadopor, @Modificadoel, @Rol)
    RETURN 0
GO

-- RolesDA.RolesUpDate returns ExecuteNonQuery's count, so NOCOUNT stays off.
CREATE PROCEDURE proc_RolesUpdate
    @Generadorid   numeric(18,0),
    @Creadopor     numeric(18,0) = NULL,
    @Creadoel      datetime = NULL,
    @Modificadopor numeric(18,0) = NULL,
    @Modificadoel  datetime = NULL,
    @Rol           nvarchar(50) = NULL
AS
    UPDATE Roles
       SET Creadopor = @Creadopor, Creadoel = @Creadoel, Modificadopor = @Modificadopor,
           Modificadoel = @Modificadoel, Rol = @Rol
     WHERE Generadorid = @Generadorid
GO

-- RolesDA.RolesDeleteById returns ExecuteNonQuery's count.
CREATE PROCEDURE proc_RolesDelete
    @Generadorid numeric(18,0)
AS
    DELETE FROM Roles WHERE Generadorid = @Generadorid
GO

CREATE PROCEDURE proc_RolesLoadAll
AS
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Rol
      FROM Roles
     ORDER BY Rol
GO

-- RolesSelectById reads the row; ExistById only asks whether there is one.
CREATE PROCEDURE proc_RolesLoadByPrimaryKey
    @Generadorid numeric(18,0)
AS
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Rol
      FROM Roles
     WHERE Generadorid = @Generadorid
GO
