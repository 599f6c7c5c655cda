-- Part 004 (root files S-Z): containers of a folder: header and one detail row per container (raw SELECT/DELETE in the DA)
-- Tables and the procedures these classes call. Generated CRUD shape: XInsert (RETURN 0, @Id OUTPUT
-- where the caller reads it), XUpdate (rows affected), XDelete, XLoadByPrimaryKey, XLoadAll,
-- XLoadDynamically (a NULL parameter means no filter). Every parameter defaults to NULL.

CREATE TABLE SeguimientoContenedores (
    Id int PRIMARY KEY,
    Carpeta nvarchar(200),
    FechaCreacion datetime,
    UsuarioIdCreacion int,
    FechaModificacion datetime,
    UsuarioIdModificacion int,
    GrupoId int,
    Block int,
    UserBlock int,
    NroBooking nvarchar(200),
    TipoBultos nvarchar(200),
    CantidadBultos int,
    Terminal nvarchar(200),
    CodigoBultos nvarchar(200),
    CantidadContenedores int
)
GO
-- one row per container of folder Id
CREATE TABLE DetalleSeguimientoContenedores (
    Id int,
    NroContenedor nvarchar(200),
    FechaCreacion datetime,
    UsuarioIdCreacion int,
    FechaModificacion datetime,
    UsuarioIdModificacion int,
    GrupoId int,
    NroPrecinto nvarchar(200),
    TipoContenedor nvarchar(200),
    Mercaderia nvarchar(500),
    FechaSalida datetime,
    FechaDevolucion datetime,
    FechaEntrega datetime,
    CantidadPallets int,
    Unidades decimal(18,2),
    PesoBruto decimal(18,2),
    PuertoDescarga nvarchar(200),
    Observaciones nvarchar(1000),
    NroBooking nvarchar(200),
    Consignatario nvarchar(200),
    Marcas nvarchar(200),
    FechaEntregaReal datetime,
    FechaCarga datetime
)
GO

-- The container header of a folder: updated when it exists, else inserted.
CREATE PROCEDURE sp_UpdateContenedor
    @Id int = NULL,
    @Carpeta nvarchar(200) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion int = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion int = NULL,
    @GrupoId int = NULL,
    @Block int = NULL,
    @UserBlock int = NULL,
    @NroBooking nvarchar(200) = NULL,
    @TipoBultos nvarchar(200) = NULL,
    @CantidadBultos int = NULL,
    @Terminal nvarchar(200) = NULL,
    @CodigoBultos nvarchar(200) = NULL,
    @CantidadContenedores int = NULL
AS
BEGIN
    IF EXISTS (SELECT 1 FROM SeguimientoContenedores WHERE Id = @Id)
        UPDATE SeguimientoContenedores SET Carpeta = @Carpeta, FechaCreacion = @FechaCreacion, UsuarioIdCreacion = @UsuarioIdCreacion, FechaModificacion = @FechaModificacion, UsuarioIdModificacion = @UsuarioIdModificacion, GrupoId = @GrupoId, Block = @Block, UserBlock = @UserBlock, NroBooking = @NroBooking, TipoBultos = @TipoBultos, CantidadBultos = @CantidadBultos, Terminal = @Terminal, CodigoBultos = @CodigoBultos, CantidadContenedores = @CantidadContenedores WHERE Id = @Id
    ELSE
        INSERT INTO SeguimientoContenedores (Id, Carpeta, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, Block, UserBlock, NroBooking, TipoBultos, CantidadBultos, Terminal, CodigoBultos, CantidadContenedores) VALUES (@Id, @Carpeta, @FechaCreacion, @UsuarioIdCreacion, @FechaModificacion, @UsuarioIdModificacion, @GrupoId, @Block, @UserBlock, @NroBooking, @TipoBultos, @CantidadBultos, @Terminal, @CodigoBultos, @CantidadContenedores)
END
GO

CREATE PROCEDURE sp_InsertDetalleContenedor
    @Id int = NULL,
    @NroContenedor nvarchar(200) = NULL,
    @FechaCreacion datetime = NULL,
    @UsuarioIdCreacion int = NULL,
    @FechaModificacion datetime = NULL,
    @UsuarioIdModificacion int = NULL,
    @GrupoId int = NULL,
    @NroPrecinto nvarchar(200) = NULL,
    @TipoContenedor nvarchar(200) = NULL,
    @Mercaderia nvarchar(500) = NULL,
    @FechaSalida datetime = NULL,
    @FechaDevolucion datetime = NULL,
    @FechaEntrega datetime = NULL,
    @CantidadPallets int = NULL,
    @Unidades decimal(18,2) = NULL,
    @PesoBruto decimal(18,2) = NULL,
    @PuertoDescarga nvarchar(200) = NULL,
    @Observaciones nvarchar(1000) = NULL,
    @NroBooking nvarchar(200) = NULL,
    @Consignatario nvarchar(200) = NULL,
    @Marcas nvarchar(200) = NULL,
    @FechaEntregaReal datetime = NULL,
    @FechaCarga datetime = NULL
AS
BEGIN
    INSERT INTO DetalleSeguimientoContenedores (Id, NroContenedor, FechaCreacion, UsuarioIdCreacion, FechaModificacion, UsuarioIdModificacion, GrupoId, NroPrecinto, TipoContenedor, Mercaderia, FechaSalida, FechaDevolucion, FechaEntrega, CantidadPallets, Unidades, PesoBruto, PuertoDescarga, Observaciones, NroBooking, Consignatario, Marcas, FechaEntregaReal, FechaCarga) VALUES (@Id, @NroContenedor, @FechaCreacion, @UsuarioIdCreacion, @FechaModificacion, @UsuarioIdModificacion, @GrupoId, @NroPrecinto, @TipoContenedor, @Mercaderia, @FechaSalida, @FechaDevolucion, @FechaEntrega, @CantidadPallets, @Unidades, @PesoBruto, @PuertoDescarga, @Observaciones, @NroBooking, @Consignatario, @Marcas, @FechaEntregaReal, @FechaCarga)
END
GO
