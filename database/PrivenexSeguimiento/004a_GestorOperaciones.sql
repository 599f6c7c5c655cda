-- Part 004 (Privenex.DAO.Seguimiento, GestorOperaciones): folder locks, one row per folder (ID)
-- and state (Estado) taken by a user. Used only when Parametros.UsarBloqueosEnable = 1.
CREATE TABLE Bloqueos (
    ID        int NOT NULL,
    Estado    int NOT NULL,
    UsuarioId decimal(18,0) NOT NULL,
    Fecha     datetime NULL,
    PRIMARY KEY (ID, Estado)
)
GO

-- GestorOperaciones.Block: 0 when the folder and state are now held by the user (also when the
-- user already held them), 1 when another user holds them.
CREATE PROCEDURE bo_block
    @ID int = NULL,
    @UsuarioId decimal(18,0) = NULL,
    @Estado int = NULL
AS
BEGIN
    SET NOCOUNT ON
    IF EXISTS (SELECT ID FROM Bloqueos WHERE ID = @ID AND Estado = @Estado AND UsuarioId <> @UsuarioId)
        RETURN 1
    IF NOT EXISTS (SELECT ID FROM Bloqueos WHERE ID = @ID AND Estado = @Estado)
        INSERT INTO Bloqueos (ID, Estado, UsuarioId, Fecha) VALUES (@ID, @Estado, @UsuarioId, GETDATE())
    RETURN 0
END
GO

-- GestorOperaciones.unBlock: frees the user's lock; 1 when another user holds it.
CREATE PROCEDURE bo_unblock
    @ID int = NULL,
    @UsuarioId decimal(18,0) = NULL,
    @estado int = NULL
AS
BEGIN
    SET NOCOUNT ON
    IF EXISTS (SELECT ID FROM Bloqueos WHERE ID = @ID AND Estado = @estado AND UsuarioId <> @UsuarioId)
        RETURN 1
    DELETE FROM Bloqueos WHERE ID = @ID AND Estado = @estado AND UsuarioId = @UsuarioId
    RETURN 0
END
GO

-- GestorOperaciones.isBlock: a row when the folder and state are locked.
CREATE PROCEDURE bo_isblock
    @ID int = NULL,
    @estado int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Estado, UsuarioId, Fecha FROM Bloqueos WHERE ID = @ID AND Estado = @estado
END
GO
