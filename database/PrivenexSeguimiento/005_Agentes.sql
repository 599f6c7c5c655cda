-- Part 005 (TalsaNia.Dao): agents, their history, additional mail data, authorised roles and documents
-- Tables and the procedures 005 calls (generated CRUD shape: XInsert, XUpdate, XDelete,
-- XLoadByPrimaryKey, XLoadAll, XLoadDynamically where a NULL parameter means no filter).

CREATE TABLE Agentes (
    Generadorid int IDENTITY(1,1) PRIMARY KEY,
    Creadopor decimal(18,0),
    Creadoel datetime,
    Modificadopor decimal(18,0),
    Modificadoel datetime,
    Codigo decimal(18,0),
    Nombre nvarchar(200),
    Tipo nvarchar(100),
    Direccion nvarchar(200),
    Ciudad nvarchar(100),
    Id_Provincia decimal(18,0),
    Codigo_Postal nvarchar(100),
    Id_Pais decimal(18,0),
    Telefonos nvarchar(100),
    Faxes nvarchar(100),
    Celulares nvarchar(100),
    Mails nvarchar(500),
    WebPage nvarchar(100),
    Otros_Datos nvarchar(1000),
    Id_Documento decimal(18,0),
    Documento_Numero nvarchar(20),
    Id_CondIVA decimal(18,0),
    Id_Cond_Vta decimal(18,0),
    Id_Cond_Comercial decimal(18,0),
    Cod_Centro_TE_SRA nvarchar(100),
    Cod_IETS nvarchar(100),
    Cod_Centro_TE_SENASA nvarchar(100),
    Cod_Banco_Semen_SRA nvarchar(100),
    Cod_Banco_Semen_SENASA nvarchar(100),
    Cod_Centro_IA nvarchar(100),
    Cod_CABIA nvarchar(100),
    IB_Situacion nvarchar(100),
    Jurisdiccion nvarchar(100),
    InsRg830 decimal(18,0),
    Id_Regimen_IG decimal(18,0),
    Id_Servicio_Fijo decimal(18,0),
    Precio_Servicio_Fijo decimal(18,2),
    Id_Servicio_Calculado decimal(18,0),
    Porcentaje_Servicio_Calculado decimal(18,2),
    Tipo_Calculo_Servicio_Calculado decimal(18,0),
    Modo_Rendicion_Terceros decimal(18,0),
    Id_Servicio_Fijo_B decimal(18,0),
    Precio_Servicio_Fijo_B decimal(18,2),
    Id_Moneda_Precio_Minimo decimal(18,0),
    Id_Cliente_Privenex decimal(18,0),
    Id_CLiente_Externo decimal(18,0),
    NroCliente_DelCliente decimal(18,0),
    EstadoActivoSN nvarchar(1)
)
GO

CREATE PROCEDURE proc_AgentesInsert
    @Generadorid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @Codigo decimal(18,0) = NULL,
    @Nombre nvarchar(200) = NULL,
    @Tipo nvarchar(100) = NULL,
    @Direccion nvarchar(200) = NULL,
    @Ciudad nvarchar(100) = NULL,
    @Id_Provincia decimal(18,0) = NULL,
    @Codigo_Postal nvarchar(100) = NULL,
    @Id_Pais decimal(18,0) = NULL,
    @Telefonos nvarchar(100) = NULL,
    @Faxes nvarchar(100) = NULL,
    @Celulares nvarchar(100) = NULL,
    @Mails nvarchar(500) = NULL,
    @WebPage nvarchar(100) = NULL,
    @Otros_Datos nvarchar(1000) = NULL,
    @Id_Documento decimal(18,0) = NULL,
    @Documento_Numero nvarchar(20) = NULL,
    @Id_CondIVA decimal(18,0) = NULL,
    @Id_Cond_Vta decimal(18,0) = NULL,
    @Id_Cond_Comercial decimal(18,0) = NULL,
    @Cod_Centro_TE_SRA nvarchar(100) = NULL,
    @Cod_IETS nvarchar(100) = NULL,
    @Cod_Centro_TE_SENASA nvarchar(100) = NULL,
    @Cod_Banco_Semen_SRA nvarchar(100) = NULL,
    @Cod_Banco_Semen_SENASA nvarchar(100) = NULL,
    @Cod_Centro_IA nvarchar(100) = NULL,
    @Cod_CABIA nvarchar(100) = NULL,
    @IB_Situacion nvarchar(100) = NULL,
    @Jurisdiccion nvarchar(100) = NULL,
    @InsRg830 decimal(18,0) = NULL,
    @Id_Regimen_IG decimal(18,0) = NULL,
    @Id_Servicio_Fijo decimal(18,0) = NULL,
    @Precio_Servicio_Fijo decimal(18,2) = NULL,
    @Id_Servicio_Calculado decimal(18,0) = NULL,
    @Porcentaje_Servicio_Calculado decimal(18,2) = NULL,
    @Tipo_Calculo_Servicio_Calculado decimal(18,0) = NULL,
    @Modo_Rendicion_Terceros decimal(18,0) = NULL,
    @Id_Servicio_Fijo_B decimal(18,0) = NULL,
    @Precio_Servicio_Fijo_B decimal(18,2) = NULL,
    @Id_Moneda_Precio_Minimo decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Agentes (Creadopor, Creadoel, Modificadopor, Modificadoel, Codigo, Nombre, Tipo, Direccion, Ciudad, Id_Provincia, Codigo_Postal, Id_Pais, Telefonos, Faxes, Celulares, Mails, WebPage, Otros_Datos, Id_Documento, Documento_Numero, Id_CondIVA, Id_Cond_Vta, Id_Cond_Comercial, Cod_Centro_TE_SRA, Cod_IETS, Cod_Centro_TE_SENASA, Cod_Banco_Semen_SRA, Cod_Banco_Semen_SENASA, Cod_Centro_IA, Cod_CABIA, IB_Situacion, Jurisdiccion, InsRg830, Id_Regimen_IG, Id_Servicio_Fijo, Precio_Servicio_Fijo, Id_Servicio_Calculado, Porcentaje_Servicio_Calculado, Tipo_Calculo_Servicio_Calculado, Modo_Rendicion_Terceros, Id_Servicio_Fijo_B, Precio_Servicio_Fijo_B, Id_Moneda_Precio_Minimo)
    VALUES (@Creadopor, @Creadoel, @Modificadopor, @Modificadoel, @Codigo, @Nombre, @Tipo, @Direccion, @Ciudad, @Id_Provincia, @Codigo_Postal, @Id_Pais, @Telefonos, @Faxes, @Celulares, @Mails, @WebPage, @Otros_Datos, @Id_Documento, @Documento_Numero, @Id_CondIVA, @Id_Cond_Vta, @Id_Cond_Comercial, @Cod_Centro_TE_SRA, @Cod_IETS, @Cod_Centro_TE_SENASA, @Cod_Banco_Semen_SRA, @Cod_Banco_Semen_SENASA, @Cod_Centro_IA, @Cod_CABIA, @IB_Situacion, @Jurisdiccion, @InsRg830, @Id_Regimen_IG, @Id_Servicio_Fijo, @Precio_Servicio_Fijo, @Id_Servicio_Calculado, @Porcentaje_Servicio_Calculado, @Tipo_Calculo_Servicio_Calculado, @Modo_Rendicion_Terceros, @Id_Servicio_Fijo_B, @Precio_Servicio_Fijo_B, @Id_Moneda_Precio_Minimo)
    RETURN 0
END
GO

CREATE PROCEDURE proc_AgentesUpdate
    @Generadorid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @Codigo decimal(18,0) = NULL,
    @Nombre nvarchar(200) = NULL,
    @Tipo nvarchar(100) = NULL,
    @Direccion nvarchar(200) = NULL,
    @Ciudad nvarchar(100) = NULL,
    @Id_Provincia decimal(18,0) = NULL,
    @Codigo_Postal nvarchar(100) = NULL,
    @Id_Pais decimal(18,0) = NULL,
    @Telefonos nvarchar(100) = NULL,
    @Faxes nvarchar(100) = NULL,
    @Celulares nvarchar(100) = NULL,
    @Mails nvarchar(500) = NULL,
    @WebPage nvarchar(100) = NULL,
    @Otros_Datos nvarchar(1000) = NULL,
    @Id_Documento decimal(18,0) = NULL,
    @Documento_Numero nvarchar(20) = NULL,
    @Id_CondIVA decimal(18,0) = NULL,
    @Id_Cond_Vta decimal(18,0) = NULL,
    @Id_Cond_Comercial decimal(18,0) = NULL,
    @Cod_Centro_TE_SRA nvarchar(100) = NULL,
    @Cod_IETS nvarchar(100) = NULL,
    @Cod_Centro_TE_SENASA nvarchar(100) = NULL,
    @Cod_Banco_Semen_SRA nvarchar(100) = NULL,
    @Cod_Banco_Semen_SENASA nvarchar(100) = NULL,
    @Cod_Centro_IA nvarchar(100) = NULL,
    @Cod_CABIA nvarchar(100) = NULL,
    @IB_Situacion nvarchar(100) = NULL,
    @Jurisdiccion nvarchar(100) = NULL,
    @InsRg830 decimal(18,0) = NULL,
    @Id_Regimen_IG decimal(18,0) = NULL,
    @Id_Servicio_Fijo decimal(18,0) = NULL,
    @Precio_Servicio_Fijo decimal(18,2) = NULL,
    @Id_Servicio_Calculado decimal(18,0) = NULL,
    @Porcentaje_Servicio_Calculado decimal(18,2) = NULL,
    @Tipo_Calculo_Servicio_Calculado decimal(18,0) = NULL,
    @Modo_Rendicion_Terceros decimal(18,0) = NULL,
    @Id_Servicio_Fijo_B decimal(18,0) = NULL,
    @Precio_Servicio_Fijo_B decimal(18,2) = NULL,
    @Id_Moneda_Precio_Minimo decimal(18,0) = NULL
AS
BEGIN
    UPDATE Agentes SET
        Creadopor = @Creadopor,
        Creadoel = @Creadoel,
        Modificadopor = @Modificadopor,
        Modificadoel = @Modificadoel,
        Codigo = @Codigo,
        Nombre = @Nombre,
        Tipo = @Tipo,
        Direccion = @Direccion,
        Ciudad = @Ciudad,
        Id_Provincia = @Id_Provincia,
        Codigo_Postal = @Codigo_Postal,
        Id_Pais = @Id_Pais,
        Telefonos = @Telefonos,
        Faxes = @Faxes,
        Celulares = @Celulares,
        Mails = @Mails,
        WebPage = @WebPage,
        Otros_Datos = @Otros_Datos,
        Id_Documento = @Id_Documento,
        Documento_Numero = @Documento_Numero,
        Id_CondIVA = @Id_CondIVA,
        Id_Cond_Vta = @Id_Cond_Vta,
        Id_Cond_Comercial = @Id_Cond_Comercial,
        Cod_Centro_TE_SRA = @Cod_Centro_TE_SRA,
        Cod_IETS = @Cod_IETS,
        Cod_Centro_TE_SENASA = @Cod_Centro_TE_SENASA,
        Cod_Banco_Semen_SRA = @Cod_Banco_Semen_SRA,
        Cod_Banco_Semen_SENASA = @Cod_Banco_Semen_SENASA,
        Cod_Centro_IA = @Cod_Centro_IA,
        Cod_CABIA = @Cod_CABIA,
        IB_Situacion = @IB_Situacion,
        Jurisdiccion = @Jurisdiccion,
        InsRg830 = @InsRg830,
        Id_Regimen_IG = @Id_Regimen_IG,
        Id_Servicio_Fijo = @Id_Servicio_Fijo,
        Precio_Servicio_Fijo = @Precio_Servicio_Fijo,
        Id_Servicio_Calculado = @Id_Servicio_Calculado,
        Porcentaje_Servicio_Calculado = @Porcentaje_Servicio_Calculado,
        Tipo_Calculo_Servicio_Calculado = @Tipo_Calculo_Servicio_Calculado,
        Modo_Rendicion_Terceros = @Modo_Rendicion_Terceros,
        Id_Servicio_Fijo_B = @Id_Servicio_Fijo_B,
        Precio_Servicio_Fijo_B = @Precio_Servicio_Fijo_B,
        Id_Moneda_Precio_Minimo = @Id_Moneda_Precio_Minimo
    WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE proc_AgentesDelete
    @Generadorid decimal(18,0) = NULL
AS
BEGIN
    DELETE FROM Agentes WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE proc_AgentesLoadByPrimaryKey
    @Generadorid decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Codigo, Nombre, Tipo, Direccion, Ciudad, Id_Provincia, Codigo_Postal, Id_Pais, Telefonos, Faxes, Celulares, Mails, WebPage, Otros_Datos, Id_Documento, Documento_Numero, Id_CondIVA, Id_Cond_Vta, Id_Cond_Comercial, Cod_Centro_TE_SRA, Cod_IETS, Cod_Centro_TE_SENASA, Cod_Banco_Semen_SRA, Cod_Banco_Semen_SENASA, Cod_Centro_IA, Cod_CABIA, IB_Situacion, Jurisdiccion, InsRg830, Id_Regimen_IG, Id_Servicio_Fijo, Precio_Servicio_Fijo, Id_Servicio_Calculado, Porcentaje_Servicio_Calculado, Tipo_Calculo_Servicio_Calculado, Modo_Rendicion_Terceros, Id_Servicio_Fijo_B, Precio_Servicio_Fijo_B, Id_Moneda_Precio_Minimo, Id_Cliente_Privenex, Id_CLiente_Externo, NroCliente_DelCliente, EstadoActivoSN
    FROM Agentes
    WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE proc_AgentesLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Codigo, Nombre, Tipo, Direccion, Ciudad, Id_Provincia, Codigo_Postal, Id_Pais, Telefonos, Faxes, Celulares, Mails, WebPage, Otros_Datos, Id_Documento, Documento_Numero, Id_CondIVA, Id_Cond_Vta, Id_Cond_Comercial, Cod_Centro_TE_SRA, Cod_IETS, Cod_Centro_TE_SENASA, Cod_Banco_Semen_SRA, Cod_Banco_Semen_SENASA, Cod_Centro_IA, Cod_CABIA, IB_Situacion, Jurisdiccion, InsRg830, Id_Regimen_IG, Id_Servicio_Fijo, Precio_Servicio_Fijo, Id_Servicio_Calculado, Porcentaje_Servicio_Calculado, Tipo_Calculo_Servicio_Calculado, Modo_Rendicion_Terceros, Id_Servicio_Fijo_B, Precio_Servicio_Fijo_B, Id_Moneda_Precio_Minimo, Id_Cliente_Privenex, Id_CLiente_Externo, NroCliente_DelCliente, EstadoActivoSN
    FROM Agentes
END
GO

CREATE PROCEDURE proc_AgentesLoadDynamically
    @Generadorid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @Codigo decimal(18,0) = NULL,
    @Nombre nvarchar(200) = NULL,
    @Tipo nvarchar(100) = NULL,
    @Direccion nvarchar(200) = NULL,
    @Ciudad nvarchar(100) = NULL,
    @Id_Provincia decimal(18,0) = NULL,
    @Codigo_Postal nvarchar(100) = NULL,
    @Id_Pais decimal(18,0) = NULL,
    @Telefonos nvarchar(100) = NULL,
    @Faxes nvarchar(100) = NULL,
    @Celulares nvarchar(100) = NULL,
    @Mails nvarchar(500) = NULL,
    @WebPage nvarchar(100) = NULL,
    @Otros_Datos nvarchar(1000) = NULL,
    @Id_Documento decimal(18,0) = NULL,
    @Documento_Numero nvarchar(20) = NULL,
    @Id_CondIVA decimal(18,0) = NULL,
    @Id_Cond_Vta decimal(18,0) = NULL,
    @Id_Cond_Comercial decimal(18,0) = NULL,
    @Cod_Centro_TE_SRA nvarchar(100) = NULL,
    @Cod_IETS nvarchar(100) = NULL,
    @Cod_Centro_TE_SENASA nvarchar(100) = NULL,
    @Cod_Banco_Semen_SRA nvarchar(100) = NULL,
    @Cod_Banco_Semen_SENASA nvarchar(100) = NULL,
    @Cod_Centro_IA nvarchar(100) = NULL,
    @Cod_CABIA nvarchar(100) = NULL,
    @IB_Situacion nvarchar(100) = NULL,
    @Jurisdiccion nvarchar(100) = NULL,
    @InsRg830 decimal(18,0) = NULL,
    @Id_Regimen_IG decimal(18,0) = NULL,
    @Id_Servicio_Fijo decimal(18,0) = NULL,
    @Precio_Servicio_Fijo decimal(18,2) = NULL,
    @Id_Servicio_Calculado decimal(18,0) = NULL,
    @Porcentaje_Servicio_Calculado decimal(18,2) = NULL,
    @Tipo_Calculo_Servicio_Calculado decimal(18,0) = NULL,
    @Modo_Rendicion_Terceros decimal(18,0) = NULL,
    @Id_Servicio_Fijo_B decimal(18,0) = NULL,
    @Precio_Servicio_Fijo_B decimal(18,2) = NULL,
    @Id_Moneda_Precio_Minimo decimal(18,0) = NULL,
    @Id_Cliente_Privenex decimal(18,0) = NULL,
    @Id_CLiente_Externo decimal(18,0) = NULL,
    @NroCliente_DelCliente decimal(18,0) = NULL,
    @EstadoActivoSN nvarchar(1) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Codigo, Nombre, Tipo, Direccion, Ciudad, Id_Provincia, Codigo_Postal, Id_Pais, Telefonos, Faxes, Celulares, Mails, WebPage, Otros_Datos, Id_Documento, Documento_Numero, Id_CondIVA, Id_Cond_Vta, Id_Cond_Comercial, Cod_Centro_TE_SRA, Cod_IETS, Cod_Centro_TE_SENASA, Cod_Banco_Semen_SRA, Cod_Banco_Semen_SENASA, Cod_Centro_IA, Cod_CABIA, IB_Situacion, Jurisdiccion, InsRg830, Id_Regimen_IG, Id_Servicio_Fijo, Precio_Servicio_Fijo, Id_Servicio_Calculado, Porcentaje_Servicio_Calculado, Tipo_Calculo_Servicio_Calculado, Modo_Rendicion_Terceros, Id_Servicio_Fijo_B, Precio_Servicio_Fijo_B, Id_Moneda_Precio_Minimo, Id_Cliente_Privenex, Id_CLiente_Externo, NroCliente_DelCliente, EstadoActivoSN
    FROM Agentes
    WHERE (@Generadorid IS NULL OR Generadorid = @Generadorid)
      AND (@Creadopor IS NULL OR Creadopor = @Creadopor)
      AND (@Creadoel IS NULL OR Creadoel = @Creadoel)
      AND (@Modificadopor IS NULL OR Modificadopor = @Modificadopor)
      AND (@Modificadoel IS NULL OR Modificadoel = @Modificadoel)
      AND (@Codigo IS NULL OR Codigo = @Codigo)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
      AND (@Tipo IS NULL OR Tipo = @Tipo)
      AND (@Direccion IS NULL OR Direccion = @Direccion)
      AND (@Ciudad IS NULL OR Ciudad = @Ciudad)
      AND (@Id_Provincia IS NULL OR Id_Provincia = @Id_Provincia)
      AND (@Codigo_Postal IS NULL OR Codigo_Postal = @Codigo_Postal)
      AND (@Id_Pais IS NULL OR Id_Pais = @Id_Pais)
      AND (@Telefonos IS NULL OR Telefonos = @Telefonos)
      AND (@Faxes IS NULL OR Faxes = @Faxes)
      AND (@Celulares IS NULL OR Celulares = @Celulares)
      AND (@Mails IS NULL OR Mails = @Mails)
      AND (@WebPage IS NULL OR WebPage = @WebPage)
      AND (@Otros_Datos IS NULL OR Otros_Datos = @Otros_Datos)
      AND (@Id_Documento IS NULL OR Id_Documento = @Id_Documento)
      AND (@Documento_Numero IS NULL OR Documento_Numero = @Documento_Numero)
      AND (@Id_CondIVA IS NULL OR Id_CondIVA = @Id_CondIVA)
      AND (@Id_Cond_Vta IS NULL OR Id_Cond_Vta = @Id_Cond_Vta)
      AND (@Id_Cond_Comercial IS NULL OR Id_Cond_Comercial = @Id_Cond_Comercial)
      AND (@Cod_Centro_TE_SRA IS NULL OR Cod_Centro_TE_SRA = @Cod_Centro_TE_SRA)
      AND (@Cod_IETS IS NULL OR Cod_IETS = @Cod_IETS)
      AND (@Cod_Centro_TE_SENASA IS NULL OR Cod_Centro_TE_SENASA = @Cod_Centro_TE_SENASA)
      AND (@Cod_Banco_Semen_SRA IS NULL OR Cod_Banco_Semen_SRA = @Cod_Banco_Semen_SRA)
      AND (@Cod_Banco_Semen_SENASA IS NULL OR Cod_Banco_Semen_SENASA = @Cod_Banco_Semen_SENASA)
      AND (@Cod_Centro_IA IS NULL OR Cod_Centro_IA = @Cod_Centro_IA)
      AND (@Cod_CABIA IS NULL OR Cod_CABIA = @Cod_CABIA)
      AND (@IB_Situacion IS NULL OR IB_Situacion = @IB_Situacion)
      AND (@Jurisdiccion IS NULL OR Jurisdiccion = @Jurisdiccion)
      AND (@InsRg830 IS NULL OR InsRg830 = @InsRg830)
      AND (@Id_Regimen_IG IS NULL OR Id_Regimen_IG = @Id_Regimen_IG)
      AND (@Id_Servicio_Fijo IS NULL OR Id_Servicio_Fijo = @Id_Servicio_Fijo)
      AND (@Precio_Servicio_Fijo IS NULL OR Precio_Servicio_Fijo = @Precio_Servicio_Fijo)
      AND (@Id_Servicio_Calculado IS NULL OR Id_Servicio_Calculado = @Id_Servicio_Calculado)
      AND (@Porcentaje_Servicio_Calculado IS NULL OR Porcentaje_Servicio_Calculado = @Porcentaje_Servicio_Calculado)
      AND (@Tipo_Calculo_Servicio_Calculado IS NULL OR Tipo_Calculo_Servicio_Calculado = @Tipo_Calculo_Servicio_Calculado)
      AND (@Modo_Rendicion_Terceros IS NULL OR Modo_Rendicion_Terceros = @Modo_Rendicion_Terceros)
      AND (@Id_Servicio_Fijo_B IS NULL OR Id_Servicio_Fijo_B = @Id_Servicio_Fijo_B)
      AND (@Precio_Servicio_Fijo_B IS NULL OR Precio_Servicio_Fijo_B = @Precio_Servicio_Fijo_B)
      AND (@Id_Moneda_Precio_Minimo IS NULL OR Id_Moneda_Precio_Minimo = @Id_Moneda_Precio_Minimo)
      AND (@Id_Cliente_Privenex IS NULL OR Id_Cliente_Privenex = @Id_Cliente_Privenex)
      AND (@Id_CLiente_Externo IS NULL OR Id_CLiente_Externo = @Id_CLiente_Externo)
      AND (@NroCliente_DelCliente IS NULL OR NroCliente_DelCliente = @NroCliente_DelCliente)
      AND (@EstadoActivoSN IS NULL OR EstadoActivoSN = @EstadoActivoSN)
END
GO

-- @Ins_Upd = 0 inserts a new agent (Codigo 0 takes the next code) and returns its key in
-- @generadorid; any other value updates the agent with that Codigo. @Control is '' when the row
-- was saved, else the reason it was not.
CREATE PROCEDURE sp_Agentes_Ins_Upd
    @Control varchar(255) = NULL OUTPUT,
    @generadorid decimal(18,0) = NULL OUTPUT,
    @Ins_Upd decimal(18,0) = NULL,
    @CreadoPor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @ModificadoPor decimal(18,0) = NULL,
    @ModificadoEl datetime = NULL,
    @Tipo nvarchar(100) = NULL,
    @Codigo decimal(18,0) = NULL,
    @Nombre nvarchar(200) = NULL,
    @Direccion nvarchar(200) = NULL,
    @Ciudad nvarchar(100) = NULL,
    @Id_Provincia decimal(18,0) = NULL,
    @Codigo_Postal nvarchar(100) = NULL,
    @Id_Pais decimal(18,0) = NULL,
    @Telefonos nvarchar(100) = NULL,
    @Faxes nvarchar(100) = NULL,
    @Celulares nvarchar(100) = NULL,
    @Mails nvarchar(500) = NULL,
    @WebPage nvarchar(100) = NULL,
    @Otros_Datos nvarchar(1000) = NULL,
    @Id_Documento decimal(18,0) = NULL,
    @Documento_Numero nvarchar(20) = NULL,
    @Id_CondIVA decimal(18,0) = NULL,
    @Id_Cond_Comercial decimal(18,0) = NULL,
    @Cod_Centro_TE_SRA nvarchar(100) = NULL,
    @Cod_IETS nvarchar(100) = NULL,
    @Cod_Centro_TE_SENASA nvarchar(100) = NULL,
    @Cod_Banco_Semen_SRA nvarchar(100) = NULL,
    @Cod_Banco_Semen_SENASA nvarchar(100) = NULL,
    @Cod_Centro_IA nvarchar(100) = NULL,
    @Cod_CABIA nvarchar(100) = NULL,
    @IB_Situacion nvarchar(100) = NULL,
    @Jurisdiccion nvarchar(100) = NULL,
    @InsRg830 decimal(18,0) = NULL,
    @Id_Regimen_IG decimal(18,0) = NULL,
    @Id_Servicio_Fijo decimal(18,0) = NULL,
    @Precio_Servicio_Fijo decimal(18,2) = NULL,
    @Id_Servicio_Calculado decimal(18,0) = NULL,
    @Porcentaje_Servicio_Calculado decimal(18,2) = NULL,
    @Tipo_Calculo_Servicio_Calculado decimal(18,0) = NULL,
    @Modo_Rendicion_Terceros decimal(18,0) = NULL,
    @Id_Servicio_Fijo_B decimal(18,0) = NULL,
    @Precio_Servicio_Fijo_B decimal(18,2) = NULL,
    @Id_Moneda_Precio_Minimo decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SET @Control = ''
    SET @generadorid = 0
    IF @Ins_Upd = 0
    BEGIN
        IF @Codigo IS NULL OR @Codigo = 0
            SELECT @Codigo = ISNULL(MAX(Codigo), 0) + 1 FROM Agentes
        INSERT INTO Agentes (Creadopor, Creadoel, Modificadopor, Modificadoel, Tipo, Codigo, Nombre, Direccion, Ciudad, Id_Provincia, Codigo_Postal, Id_Pais, Telefonos, Faxes, Celulares, Mails, WebPage, Otros_Datos, Id_Documento, Documento_Numero, Id_CondIVA, Id_Cond_Comercial, Cod_Centro_TE_SRA, Cod_IETS, Cod_Centro_TE_SENASA, Cod_Banco_Semen_SRA, Cod_Banco_Semen_SENASA, Cod_Centro_IA, Cod_CABIA, IB_Situacion, Jurisdiccion, InsRg830, Id_Regimen_IG, Id_Servicio_Fijo, Precio_Servicio_Fijo, Id_Servicio_Calculado, Porcentaje_Servicio_Calculado, Tipo_Calculo_Servicio_Calculado, Modo_Rendicion_Terceros, Id_Servicio_Fijo_B, Precio_Servicio_Fijo_B, Id_Moneda_Precio_Minimo, EstadoActivoSN)
        VALUES (@CreadoPor, @Creadoel, @ModificadoPor, @ModificadoEl, @Tipo, @Codigo, @Nombre, @Direccion, @Ciudad, @Id_Provincia, @Codigo_Postal, @Id_Pais, @Telefonos, @Faxes, @Celulares, @Mails, @WebPage, @Otros_Datos, @Id_Documento, @Documento_Numero, @Id_CondIVA, @Id_Cond_Comercial, @Cod_Centro_TE_SRA, @Cod_IETS, @Cod_Centro_TE_SENASA, @Cod_Banco_Semen_SRA, @Cod_Banco_Semen_SENASA, @Cod_Centro_IA, @Cod_CABIA, @IB_Situacion, @Jurisdiccion, @InsRg830, @Id_Regimen_IG, @Id_Servicio_Fijo, @Precio_Servicio_Fijo, @Id_Servicio_Calculado, @Porcentaje_Servicio_Calculado, @Tipo_Calculo_Servicio_Calculado, @Modo_Rendicion_Terceros, @Id_Servicio_Fijo_B, @Precio_Servicio_Fijo_B, @Id_Moneda_Precio_Minimo, 'S')
        SET @generadorid = SCOPE_IDENTITY()
    END
    ELSE
    BEGIN
        IF NOT EXISTS (SELECT 1 FROM Agentes WHERE Codigo = @Codigo)
            SET @Control = 'No existe el agente con el codigo indicado'
        ELSE
        BEGIN
            UPDATE Agentes SET
                Modificadopor = @ModificadoPor,
                Modificadoel = @ModificadoEl,
                Tipo = @Tipo,
                Nombre = @Nombre,
                Direccion = @Direccion,
                Ciudad = @Ciudad,
                Id_Provincia = @Id_Provincia,
                Codigo_Postal = @Codigo_Postal,
                Id_Pais = @Id_Pais,
                Telefonos = @Telefonos,
                Faxes = @Faxes,
                Celulares = @Celulares,
                Mails = @Mails,
                WebPage = @WebPage,
                Otros_Datos = @Otros_Datos,
                Id_Documento = @Id_Documento,
                Documento_Numero = @Documento_Numero,
                Id_CondIVA = @Id_CondIVA,
                Id_Cond_Comercial = @Id_Cond_Comercial,
                Cod_Centro_TE_SRA = @Cod_Centro_TE_SRA,
                Cod_IETS = @Cod_IETS,
                Cod_Centro_TE_SENASA = @Cod_Centro_TE_SENASA,
                Cod_Banco_Semen_SRA = @Cod_Banco_Semen_SRA,
                Cod_Banco_Semen_SENASA = @Cod_Banco_Semen_SENASA,
                Cod_Centro_IA = @Cod_Centro_IA,
                Cod_CABIA = @Cod_CABIA,
                IB_Situacion = @IB_Situacion,
                Jurisdiccion = @Jurisdiccion,
                InsRg830 = @InsRg830,
                Id_Regimen_IG = @Id_Regimen_IG,
                Id_Servicio_Fijo = @Id_Servicio_Fijo,
                Precio_Servicio_Fijo = @Precio_Servicio_Fijo,
                Id_Servicio_Calculado = @Id_Servicio_Calculado,
                Porcentaje_Servicio_Calculado = @Porcentaje_Servicio_Calculado,
                Tipo_Calculo_Servicio_Calculado = @Tipo_Calculo_Servicio_Calculado,
                Modo_Rendicion_Terceros = @Modo_Rendicion_Terceros,
                Id_Servicio_Fijo_B = @Id_Servicio_Fijo_B,
                Precio_Servicio_Fijo_B = @Precio_Servicio_Fijo_B,
                Id_Moneda_Precio_Minimo = @Id_Moneda_Precio_Minimo
            WHERE Codigo = @Codigo
            SELECT @generadorid = Generadorid FROM Agentes WHERE Codigo = @Codigo
        END
    END
END
GO

-- @Cuantos: how many agents were deleted (0 when the key does not exist). The agent's role
-- links go with it.
CREATE PROCEDURE sp_Agentes_Del
    @Cuantos decimal(18,0) = NULL OUTPUT,
    @generadorid decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT @Cuantos = COUNT(*) FROM Agentes WHERE Generadorid = @generadorid
    DELETE FROM Roles_Autorizados WHERE Id_Agente = @generadorid
    DELETE FROM Agentes WHERE Generadorid = @generadorid
END
GO

-- Agents holding a role (Roles_Autorizados): 2 = clients, 5 = suppliers (006 frmListAgentesV2).
CREATE PROCEDURE BO_AgentesLoadByIdRol
    @Id_Rol decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Codigo, Nombre, Tipo, Direccion, Ciudad, Id_Provincia, Codigo_Postal, Id_Pais, Telefonos, Faxes, Celulares, Mails, WebPage, Otros_Datos, Id_Documento, Documento_Numero, Id_CondIVA, Id_Cond_Vta, Id_Cond_Comercial, Cod_Centro_TE_SRA, Cod_IETS, Cod_Centro_TE_SENASA, Cod_Banco_Semen_SRA, Cod_Banco_Semen_SENASA, Cod_Centro_IA, Cod_CABIA, IB_Situacion, Jurisdiccion, InsRg830, Id_Regimen_IG, Id_Servicio_Fijo, Precio_Servicio_Fijo, Id_Servicio_Calculado, Porcentaje_Servicio_Calculado, Tipo_Calculo_Servicio_Calculado, Modo_Rendicion_Terceros, Id_Servicio_Fijo_B, Precio_Servicio_Fijo_B, Id_Moneda_Precio_Minimo, Id_Cliente_Privenex, Id_CLiente_Externo, NroCliente_DelCliente, EstadoActivoSN
    FROM Agentes
    WHERE Generadorid IN (SELECT Id_Agente FROM Roles_Autorizados WHERE Id_Rol = @Id_Rol)
    ORDER BY Nombre
END
GO

CREATE TABLE AgentesHistory (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Generadorid decimal(18,0),
    Creadopor decimal(18,0),
    Creadoel datetime,
    Modificadopor decimal(18,0),
    Modificadoel datetime,
    Codigo decimal(18,0),
    Nombre nvarchar(200),
    Tipo nvarchar(100),
    Direccion nvarchar(200),
    Ciudad nvarchar(100),
    Id_Provincia decimal(18,0),
    Codigo_Postal nvarchar(100),
    Id_Pais decimal(18,0),
    Telefonos nvarchar(100),
    Faxes nvarchar(100),
    Celulares nvarchar(100),
    Mails nvarchar(500),
    WebPage nvarchar(100),
    Otros_Datos nvarchar(1000),
    Id_Documento decimal(18,0),
    Documento_Numero nvarchar(20),
    Id_CondIVA decimal(18,0),
    Id_Cond_Vta decimal(18,0),
    Id_Cond_Comercial decimal(18,0),
    Cod_Centro_TE_SRA nvarchar(100),
    Cod_IETS nvarchar(100),
    Cod_Centro_TE_SENASA nvarchar(100),
    Cod_Banco_Semen_SRA nvarchar(100),
    Cod_Banco_Semen_SENASA nvarchar(100),
    Cod_Centro_IA nvarchar(100),
    Cod_CABIA nvarchar(100),
    IB_Situacion nvarchar(100),
    Jurisdiccion nvarchar(100),
    InsRg830 decimal(18,0),
    Id_Regimen_IG decimal(18,0),
    Id_Servicio_Fijo decimal(18,0),
    Precio_Servicio_Fijo decimal(18,2),
    Id_Servicio_Calculado decimal(18,0),
    Porcentaje_Servicio_Calculado decimal(18,2),
    Tipo_Calculo_Servicio_Calculado decimal(18,0),
    Modo_Rendicion_Terceros decimal(18,0),
    Id_Servicio_Fijo_B decimal(18,0),
    Precio_Servicio_Fijo_B decimal(18,2),
    Id_Moneda_Precio_Minimo decimal(18,0),
    Id_Cliente_Privenex decimal(18,0),
    Id_CLiente_Externo decimal(18,0),
    NroCliente_DelCliente decimal(18,0),
    EstadoActivoSN nvarchar(1),
    ABM nvarchar(1)
)
GO

CREATE PROCEDURE proc_AgentesHistoryInsert
    @Generadorid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @Codigo decimal(18,0) = NULL,
    @Nombre nvarchar(200) = NULL,
    @Tipo nvarchar(100) = NULL,
    @Direccion nvarchar(200) = NULL,
    @Ciudad nvarchar(100) = NULL,
    @Id_Provincia decimal(18,0) = NULL,
    @Codigo_Postal nvarchar(100) = NULL,
    @Id_Pais decimal(18,0) = NULL,
    @Telefonos nvarchar(100) = NULL,
    @Faxes nvarchar(100) = NULL,
    @Celulares nvarchar(100) = NULL,
    @Mails nvarchar(500) = NULL,
    @WebPage nvarchar(100) = NULL,
    @Otros_Datos nvarchar(1000) = NULL,
    @Id_Documento decimal(18,0) = NULL,
    @Documento_Numero nvarchar(20) = NULL,
    @Id_CondIVA decimal(18,0) = NULL,
    @Id_Cond_Vta decimal(18,0) = NULL,
    @Id_Cond_Comercial decimal(18,0) = NULL,
    @Cod_Centro_TE_SRA nvarchar(100) = NULL,
    @Cod_IETS nvarchar(100) = NULL,
    @Cod_Centro_TE_SENASA nvarchar(100) = NULL,
    @Cod_Banco_Semen_SRA nvarchar(100) = NULL,
    @Cod_Banco_Semen_SENASA nvarchar(100) = NULL,
    @Cod_Centro_IA nvarchar(100) = NULL,
    @Cod_CABIA nvarchar(100) = NULL,
    @IB_Situacion nvarchar(100) = NULL,
    @Jurisdiccion nvarchar(100) = NULL,
    @InsRg830 decimal(18,0) = NULL,
    @Id_Regimen_IG decimal(18,0) = NULL,
    @Id_Servicio_Fijo decimal(18,0) = NULL,
    @Precio_Servicio_Fijo decimal(18,2) = NULL,
    @Id_Servicio_Calculado decimal(18,0) = NULL,
    @Porcentaje_Servicio_Calculado decimal(18,2) = NULL,
    @Tipo_Calculo_Servicio_Calculado decimal(18,0) = NULL,
    @Modo_Rendicion_Terceros decimal(18,0) = NULL,
    @Id_Servicio_Fijo_B decimal(18,0) = NULL,
    @Precio_Servicio_Fijo_B decimal(18,2) = NULL,
    @Id_Moneda_Precio_Minimo decimal(18,0) = NULL,
    @Id_Cliente_Privenex decimal(18,0) = NULL,
    @Id_CLiente_Externo decimal(18,0) = NULL,
    @NroCliente_DelCliente decimal(18,0) = NULL,
    @EstadoActivoSN nvarchar(1) = NULL,
    @ABM nvarchar(1) = NULL,
    @ID int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO AgentesHistory (Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Codigo, Nombre, Tipo, Direccion, Ciudad, Id_Provincia, Codigo_Postal, Id_Pais, Telefonos, Faxes, Celulares, Mails, WebPage, Otros_Datos, Id_Documento, Documento_Numero, Id_CondIVA, Id_Cond_Vta, Id_Cond_Comercial, Cod_Centro_TE_SRA, Cod_IETS, Cod_Centro_TE_SENASA, Cod_Banco_Semen_SRA, Cod_Banco_Semen_SENASA, Cod_Centro_IA, Cod_CABIA, IB_Situacion, Jurisdiccion, InsRg830, Id_Regimen_IG, Id_Servicio_Fijo, Precio_Servicio_Fijo, Id_Servicio_Calculado, Porcentaje_Servicio_Calculado, Tipo_Calculo_Servicio_Calculado, Modo_Rendicion_Terceros, Id_Servicio_Fijo_B, Precio_Servicio_Fijo_B, Id_Moneda_Precio_Minimo, Id_Cliente_Privenex, Id_CLiente_Externo, NroCliente_DelCliente, EstadoActivoSN, ABM)
    VALUES (@Generadorid, @Creadopor, @Creadoel, @Modificadopor, @Modificadoel, @Codigo, @Nombre, @Tipo, @Direccion, @Ciudad, @Id_Provincia, @Codigo_Postal, @Id_Pais, @Telefonos, @Faxes, @Celulares, @Mails, @WebPage, @Otros_Datos, @Id_Documento, @Documento_Numero, @Id_CondIVA, @Id_Cond_Vta, @Id_Cond_Comercial, @Cod_Centro_TE_SRA, @Cod_IETS, @Cod_Centro_TE_SENASA, @Cod_Banco_Semen_SRA, @Cod_Banco_Semen_SENASA, @Cod_Centro_IA, @Cod_CABIA, @IB_Situacion, @Jurisdiccion, @InsRg830, @Id_Regimen_IG, @Id_Servicio_Fijo, @Precio_Servicio_Fijo, @Id_Servicio_Calculado, @Porcentaje_Servicio_Calculado, @Tipo_Calculo_Servicio_Calculado, @Modo_Rendicion_Terceros, @Id_Servicio_Fijo_B, @Precio_Servicio_Fijo_B, @Id_Moneda_Precio_Minimo, @Id_Cliente_Privenex, @Id_CLiente_Externo, @NroCliente_DelCliente, @EstadoActivoSN, @ABM)
    SET @ID = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_AgentesHistoryUpdate
    @ID int = NULL,
    @Generadorid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @Codigo decimal(18,0) = NULL,
    @Nombre nvarchar(200) = NULL,
    @Tipo nvarchar(100) = NULL,
    @Direccion nvarchar(200) = NULL,
    @Ciudad nvarchar(100) = NULL,
    @Id_Provincia decimal(18,0) = NULL,
    @Codigo_Postal nvarchar(100) = NULL,
    @Id_Pais decimal(18,0) = NULL,
    @Telefonos nvarchar(100) = NULL,
    @Faxes nvarchar(100) = NULL,
    @Celulares nvarchar(100) = NULL,
    @Mails nvarchar(500) = NULL,
    @WebPage nvarchar(100) = NULL,
    @Otros_Datos nvarchar(1000) = NULL,
    @Id_Documento decimal(18,0) = NULL,
    @Documento_Numero nvarchar(20) = NULL,
    @Id_CondIVA decimal(18,0) = NULL,
    @Id_Cond_Vta decimal(18,0) = NULL,
    @Id_Cond_Comercial decimal(18,0) = NULL,
    @Cod_Centro_TE_SRA nvarchar(100) = NULL,
    @Cod_IETS nvarchar(100) = NULL,
    @Cod_Centro_TE_SENASA nvarchar(100) = NULL,
    @Cod_Banco_Semen_SRA nvarchar(100) = NULL,
    @Cod_Banco_Semen_SENASA nvarchar(100) = NULL,
    @Cod_Centro_IA nvarchar(100) = NULL,
    @Cod_CABIA nvarchar(100) = NULL,
    @IB_Situacion nvarchar(100) = NULL,
    @Jurisdiccion nvarchar(100) = NULL,
    @InsRg830 decimal(18,0) = NULL,
    @Id_Regimen_IG decimal(18,0) = NULL,
    @Id_Servicio_Fijo decimal(18,0) = NULL,
    @Precio_Servicio_Fijo decimal(18,2) = NULL,
    @Id_Servicio_Calculado decimal(18,0) = NULL,
    @Porcentaje_Servicio_Calculado decimal(18,2) = NULL,
    @Tipo_Calculo_Servicio_Calculado decimal(18,0) = NULL,
    @Modo_Rendicion_Terceros decimal(18,0) = NULL,
    @Id_Servicio_Fijo_B decimal(18,0) = NULL,
    @Precio_Servicio_Fijo_B decimal(18,2) = NULL,
    @Id_Moneda_Precio_Minimo decimal(18,0) = NULL,
    @Id_Cliente_Privenex decimal(18,0) = NULL,
    @Id_CLiente_Externo decimal(18,0) = NULL,
    @NroCliente_DelCliente decimal(18,0) = NULL,
    @EstadoActivoSN nvarchar(1) = NULL,
    @ABM nvarchar(1) = NULL
AS
BEGIN
    UPDATE AgentesHistory SET
        Generadorid = @Generadorid,
        Creadopor = @Creadopor,
        Creadoel = @Creadoel,
        Modificadopor = @Modificadopor,
        Modificadoel = @Modificadoel,
        Codigo = @Codigo,
        Nombre = @Nombre,
        Tipo = @Tipo,
        Direccion = @Direccion,
        Ciudad = @Ciudad,
        Id_Provincia = @Id_Provincia,
        Codigo_Postal = @Codigo_Postal,
        Id_Pais = @Id_Pais,
        Telefonos = @Telefonos,
        Faxes = @Faxes,
        Celulares = @Celulares,
        Mails = @Mails,
        WebPage = @WebPage,
        Otros_Datos = @Otros_Datos,
        Id_Documento = @Id_Documento,
        Documento_Numero = @Documento_Numero,
        Id_CondIVA = @Id_CondIVA,
        Id_Cond_Vta = @Id_Cond_Vta,
        Id_Cond_Comercial = @Id_Cond_Comercial,
        Cod_Centro_TE_SRA = @Cod_Centro_TE_SRA,
        Cod_IETS = @Cod_IETS,
        Cod_Centro_TE_SENASA = @Cod_Centro_TE_SENASA,
        Cod_Banco_Semen_SRA = @Cod_Banco_Semen_SRA,
        Cod_Banco_Semen_SENASA = @Cod_Banco_Semen_SENASA,
        Cod_Centro_IA = @Cod_Centro_IA,
        Cod_CABIA = @Cod_CABIA,
        IB_Situacion = @IB_Situacion,
        Jurisdiccion = @Jurisdiccion,
        InsRg830 = @InsRg830,
        Id_Regimen_IG = @Id_Regimen_IG,
        Id_Servicio_Fijo = @Id_Servicio_Fijo,
        Precio_Servicio_Fijo = @Precio_Servicio_Fijo,
        Id_Servicio_Calculado = @Id_Servicio_Calculado,
        Porcentaje_Servicio_Calculado = @Porcentaje_Servicio_Calculado,
        Tipo_Calculo_Servicio_Calculado = @Tipo_Calculo_Servicio_Calculado,
        Modo_Rendicion_Terceros = @Modo_Rendicion_Terceros,
        Id_Servicio_Fijo_B = @Id_Servicio_Fijo_B,
        Precio_Servicio_Fijo_B = @Precio_Servicio_Fijo_B,
        Id_Moneda_Precio_Minimo = @Id_Moneda_Precio_Minimo,
        Id_Cliente_Privenex = @Id_Cliente_Privenex,
        Id_CLiente_Externo = @Id_CLiente_Externo,
        NroCliente_DelCliente = @NroCliente_DelCliente,
        EstadoActivoSN = @EstadoActivoSN,
        ABM = @ABM
    WHERE ID = @ID
END
GO

CREATE PROCEDURE proc_AgentesHistoryDelete
    @ID int = NULL
AS
BEGIN
    DELETE FROM AgentesHistory WHERE ID = @ID
END
GO

CREATE PROCEDURE proc_AgentesHistoryLoadByPrimaryKey
    @ID int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Codigo, Nombre, Tipo, Direccion, Ciudad, Id_Provincia, Codigo_Postal, Id_Pais, Telefonos, Faxes, Celulares, Mails, WebPage, Otros_Datos, Id_Documento, Documento_Numero, Id_CondIVA, Id_Cond_Vta, Id_Cond_Comercial, Cod_Centro_TE_SRA, Cod_IETS, Cod_Centro_TE_SENASA, Cod_Banco_Semen_SRA, Cod_Banco_Semen_SENASA, Cod_Centro_IA, Cod_CABIA, IB_Situacion, Jurisdiccion, InsRg830, Id_Regimen_IG, Id_Servicio_Fijo, Precio_Servicio_Fijo, Id_Servicio_Calculado, Porcentaje_Servicio_Calculado, Tipo_Calculo_Servicio_Calculado, Modo_Rendicion_Terceros, Id_Servicio_Fijo_B, Precio_Servicio_Fijo_B, Id_Moneda_Precio_Minimo, Id_Cliente_Privenex, Id_CLiente_Externo, NroCliente_DelCliente, EstadoActivoSN, ABM
    FROM AgentesHistory
    WHERE ID = @ID
END
GO

CREATE PROCEDURE proc_AgentesHistoryLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Codigo, Nombre, Tipo, Direccion, Ciudad, Id_Provincia, Codigo_Postal, Id_Pais, Telefonos, Faxes, Celulares, Mails, WebPage, Otros_Datos, Id_Documento, Documento_Numero, Id_CondIVA, Id_Cond_Vta, Id_Cond_Comercial, Cod_Centro_TE_SRA, Cod_IETS, Cod_Centro_TE_SENASA, Cod_Banco_Semen_SRA, Cod_Banco_Semen_SENASA, Cod_Centro_IA, Cod_CABIA, IB_Situacion, Jurisdiccion, InsRg830, Id_Regimen_IG, Id_Servicio_Fijo, Precio_Servicio_Fijo, Id_Servicio_Calculado, Porcentaje_Servicio_Calculado, Tipo_Calculo_Servicio_Calculado, Modo_Rendicion_Terceros, Id_Servicio_Fijo_B, Precio_Servicio_Fijo_B, Id_Moneda_Precio_Minimo, Id_Cliente_Privenex, Id_CLiente_Externo, NroCliente_DelCliente, EstadoActivoSN, ABM
    FROM AgentesHistory
END
GO

CREATE PROCEDURE proc_AgentesHistoryLoadDynamically
    @ID int = NULL,
    @Generadorid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @Codigo decimal(18,0) = NULL,
    @Nombre nvarchar(200) = NULL,
    @Tipo nvarchar(100) = NULL,
    @Direccion nvarchar(200) = NULL,
    @Ciudad nvarchar(100) = NULL,
    @Id_Provincia decimal(18,0) = NULL,
    @Codigo_Postal nvarchar(100) = NULL,
    @Id_Pais decimal(18,0) = NULL,
    @Telefonos nvarchar(100) = NULL,
    @Faxes nvarchar(100) = NULL,
    @Celulares nvarchar(100) = NULL,
    @Mails nvarchar(500) = NULL,
    @WebPage nvarchar(100) = NULL,
    @Otros_Datos nvarchar(1000) = NULL,
    @Id_Documento decimal(18,0) = NULL,
    @Documento_Numero nvarchar(20) = NULL,
    @Id_CondIVA decimal(18,0) = NULL,
    @Id_Cond_Vta decimal(18,0) = NULL,
    @Id_Cond_Comercial decimal(18,0) = NULL,
    @Cod_Centro_TE_SRA nvarchar(100) = NULL,
    @Cod_IETS nvarchar(100) = NULL,
    @Cod_Centro_TE_SENASA nvarchar(100) = NULL,
    @Cod_Banco_Semen_SRA nvarchar(100) = NULL,
    @Cod_Banco_Semen_SENASA nvarchar(100) = NULL,
    @Cod_Centro_IA nvarchar(100) = NULL,
    @Cod_CABIA nvarchar(100) = NULL,
    @IB_Situacion nvarchar(100) = NULL,
    @Jurisdiccion nvarchar(100) = NULL,
    @InsRg830 decimal(18,0) = NULL,
    @Id_Regimen_IG decimal(18,0) = NULL,
    @Id_Servicio_Fijo decimal(18,0) = NULL,
    @Precio_Servicio_Fijo decimal(18,2) = NULL,
    @Id_Servicio_Calculado decimal(18,0) = NULL,
    @Porcentaje_Servicio_Calculado decimal(18,2) = NULL,
    @Tipo_Calculo_Servicio_Calculado decimal(18,0) = NULL,
    @Modo_Rendicion_Terceros decimal(18,0) = NULL,
    @Id_Servicio_Fijo_B decimal(18,0) = NULL,
    @Precio_Servicio_Fijo_B decimal(18,2) = NULL,
    @Id_Moneda_Precio_Minimo decimal(18,0) = NULL,
    @Id_Cliente_Privenex decimal(18,0) = NULL,
    @Id_CLiente_Externo decimal(18,0) = NULL,
    @NroCliente_DelCliente decimal(18,0) = NULL,
    @EstadoActivoSN nvarchar(1) = NULL,
    @ABM nvarchar(1) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Codigo, Nombre, Tipo, Direccion, Ciudad, Id_Provincia, Codigo_Postal, Id_Pais, Telefonos, Faxes, Celulares, Mails, WebPage, Otros_Datos, Id_Documento, Documento_Numero, Id_CondIVA, Id_Cond_Vta, Id_Cond_Comercial, Cod_Centro_TE_SRA, Cod_IETS, Cod_Centro_TE_SENASA, Cod_Banco_Semen_SRA, Cod_Banco_Semen_SENASA, Cod_Centro_IA, Cod_CABIA, IB_Situacion, Jurisdiccion, InsRg830, Id_Regimen_IG, Id_Servicio_Fijo, Precio_Servicio_Fijo, Id_Servicio_Calculado, Porcentaje_Servicio_Calculado, Tipo_Calculo_Servicio_Calculado, Modo_Rendicion_Terceros, Id_Servicio_Fijo_B, Precio_Servicio_Fijo_B, Id_Moneda_Precio_Minimo, Id_Cliente_Privenex, Id_CLiente_Externo, NroCliente_DelCliente, EstadoActivoSN, ABM
    FROM AgentesHistory
    WHERE (@ID IS NULL OR ID = @ID)
      AND (@Generadorid IS NULL OR Generadorid = @Generadorid)
      AND (@Creadopor IS NULL OR Creadopor = @Creadopor)
      AND (@Creadoel IS NULL OR Creadoel = @Creadoel)
      AND (@Modificadopor IS NULL OR Modificadopor = @Modificadopor)
      AND (@Modificadoel IS NULL OR Modificadoel = @Modificadoel)
      AND (@Codigo IS NULL OR Codigo = @Codigo)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
      AND (@Tipo IS NULL OR Tipo = @Tipo)
      AND (@Direccion IS NULL OR Direccion = @Direccion)
      AND (@Ciudad IS NULL OR Ciudad = @Ciudad)
      AND (@Id_Provincia IS NULL OR Id_Provincia = @Id_Provincia)
      AND (@Codigo_Postal IS NULL OR Codigo_Postal = @Codigo_Postal)
      AND (@Id_Pais IS NULL OR Id_Pais = @Id_Pais)
      AND (@Telefonos IS NULL OR Telefonos = @Telefonos)
      AND (@Faxes IS NULL OR Faxes = @Faxes)
      AND (@Celulares IS NULL OR Celulares = @Celulares)
      AND (@Mails IS NULL OR Mails = @Mails)
      AND (@WebPage IS NULL OR WebPage = @WebPage)
      AND (@Otros_Datos IS NULL OR Otros_Datos = @Otros_Datos)
      AND (@Id_Documento IS NULL OR Id_Documento = @Id_Documento)
      AND (@Documento_Numero IS NULL OR Documento_Numero = @Documento_Numero)
      AND (@Id_CondIVA IS NULL OR Id_CondIVA = @Id_CondIVA)
      AND (@Id_Cond_Vta IS NULL OR Id_Cond_Vta = @Id_Cond_Vta)
      AND (@Id_Cond_Comercial IS NULL OR Id_Cond_Comercial = @Id_Cond_Comercial)
      AND (@Cod_Centro_TE_SRA IS NULL OR Cod_Centro_TE_SRA = @Cod_Centro_TE_SRA)
      AND (@Cod_IETS IS NULL OR Cod_IETS = @Cod_IETS)
      AND (@Cod_Centro_TE_SENASA IS NULL OR Cod_Centro_TE_SENASA = @Cod_Centro_TE_SENASA)
      AND (@Cod_Banco_Semen_SRA IS NULL OR Cod_Banco_Semen_SRA = @Cod_Banco_Semen_SRA)
      AND (@Cod_Banco_Semen_SENASA IS NULL OR Cod_Banco_Semen_SENASA = @Cod_Banco_Semen_SENASA)
      AND (@Cod_Centro_IA IS NULL OR Cod_Centro_IA = @Cod_Centro_IA)
      AND (@Cod_CABIA IS NULL OR Cod_CABIA = @Cod_CABIA)
      AND (@IB_Situacion IS NULL OR IB_Situacion = @IB_Situacion)
      AND (@Jurisdiccion IS NULL OR Jurisdiccion = @Jurisdiccion)
      AND (@InsRg830 IS NULL OR InsRg830 = @InsRg830)
      AND (@Id_Regimen_IG IS NULL OR Id_Regimen_IG = @Id_Regimen_IG)
      AND (@Id_Servicio_Fijo IS NULL OR Id_Servicio_Fijo = @Id_Servicio_Fijo)
      AND (@Precio_Servicio_Fijo IS NULL OR Precio_Servicio_Fijo = @Precio_Servicio_Fijo)
      AND (@Id_Servicio_Calculado IS NULL OR Id_Servicio_Calculado = @Id_Servicio_Calculado)
      AND (@Porcentaje_Servicio_Calculado IS NULL OR Porcentaje_Servicio_Calculado = @Porcentaje_Servicio_Calculado)
      AND (@Tipo_Calculo_Servicio_Calculado IS NULL OR Tipo_Calculo_Servicio_Calculado = @Tipo_Calculo_Servicio_Calculado)
      AND (@Modo_Rendicion_Terceros IS NULL OR Modo_Rendicion_Terceros = @Modo_Rendicion_Terceros)
      AND (@Id_Servicio_Fijo_B IS NULL OR Id_Servicio_Fijo_B = @Id_Servicio_Fijo_B)
      AND (@Precio_Servicio_Fijo_B IS NULL OR Precio_Servicio_Fijo_B = @Precio_Servicio_Fijo_B)
      AND (@Id_Moneda_Precio_Minimo IS NULL OR Id_Moneda_Precio_Minimo = @Id_Moneda_Precio_Minimo)
      AND (@Id_Cliente_Privenex IS NULL OR Id_Cliente_Privenex = @Id_Cliente_Privenex)
      AND (@Id_CLiente_Externo IS NULL OR Id_CLiente_Externo = @Id_CLiente_Externo)
      AND (@NroCliente_DelCliente IS NULL OR NroCliente_DelCliente = @NroCliente_DelCliente)
      AND (@EstadoActivoSN IS NULL OR EstadoActivoSN = @EstadoActivoSN)
      AND (@ABM IS NULL OR ABM = @ABM)
END
GO

-- History rows in the order they were written.
CREATE PROCEDURE proc_AgentesHistoryToProcess
AS
BEGIN
    SET NOCOUNT ON
    SELECT ID, Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Codigo, Nombre, Tipo, Direccion, Ciudad, Id_Provincia, Codigo_Postal, Id_Pais, Telefonos, Faxes, Celulares, Mails, WebPage, Otros_Datos, Id_Documento, Documento_Numero, Id_CondIVA, Id_Cond_Vta, Id_Cond_Comercial, Cod_Centro_TE_SRA, Cod_IETS, Cod_Centro_TE_SENASA, Cod_Banco_Semen_SRA, Cod_Banco_Semen_SENASA, Cod_Centro_IA, Cod_CABIA, IB_Situacion, Jurisdiccion, InsRg830, Id_Regimen_IG, Id_Servicio_Fijo, Precio_Servicio_Fijo, Id_Servicio_Calculado, Porcentaje_Servicio_Calculado, Tipo_Calculo_Servicio_Calculado, Modo_Rendicion_Terceros, Id_Servicio_Fijo_B, Precio_Servicio_Fijo_B, Id_Moneda_Precio_Minimo, Id_Cliente_Privenex, Id_CLiente_Externo, NroCliente_DelCliente, EstadoActivoSN, ABM
    FROM AgentesHistory
    ORDER BY ID
END
GO

CREATE TABLE AgenteDatosAdicionales (
    Generadorid int IDENTITY(1,1) PRIMARY KEY,
    IdAgentes decimal(18,0),
    EnviaMailFinTareas int,
    EnviaMailFinTareasGrupo int,
    EnviaMailDefinidos int,
    ListaMail nvarchar(1000),
    EnviarMailFinTareasAdministradores int,
    EnviarMailPresupuesto int,
    EnviarMailPresupuestoGrupoUsuarios int,
    EnvairMailPresupuestoDefinidos int,
    ListaMailPresupuestoDefinidos nvarchar(1000),
    EnviaMailPresupuestoAdministradores int,
    EnviaMailVencimientoTareas int
)
GO

CREATE PROCEDURE proc_AgenteDatosAdicionalesInsert
    @IdAgentes decimal(18,0) = NULL,
    @EnviaMailFinTareas int = NULL,
    @EnviaMailFinTareasGrupo int = NULL,
    @EnviaMailDefinidos int = NULL,
    @ListaMail nvarchar(1000) = NULL,
    @EnviarMailFinTareasAdministradores int = NULL,
    @EnviarMailPresupuesto int = NULL,
    @EnviarMailPresupuestoGrupoUsuarios int = NULL,
    @EnvairMailPresupuestoDefinidos int = NULL,
    @ListaMailPresupuestoDefinidos nvarchar(1000) = NULL,
    @EnviaMailPresupuestoAdministradores int = NULL,
    @EnviaMailVencimientoTareas int = NULL,
    @Generadorid decimal(18,0) = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO AgenteDatosAdicionales (IdAgentes, EnviaMailFinTareas, EnviaMailFinTareasGrupo, EnviaMailDefinidos, ListaMail, EnviarMailFinTareasAdministradores, EnviarMailPresupuesto, EnviarMailPresupuestoGrupoUsuarios, EnvairMailPresupuestoDefinidos, ListaMailPresupuestoDefinidos, EnviaMailPresupuestoAdministradores, EnviaMailVencimientoTareas)
    VALUES (@IdAgentes, @EnviaMailFinTareas, @EnviaMailFinTareasGrupo, @EnviaMailDefinidos, @ListaMail, @EnviarMailFinTareasAdministradores, @EnviarMailPresupuesto, @EnviarMailPresupuestoGrupoUsuarios, @EnvairMailPresupuestoDefinidos, @ListaMailPresupuestoDefinidos, @EnviaMailPresupuestoAdministradores, @EnviaMailVencimientoTareas)
    SET @Generadorid = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE proc_AgenteDatosAdicionalesUpdate
    @Generadorid decimal(18,0) = NULL,
    @IdAgentes decimal(18,0) = NULL,
    @EnviaMailFinTareas int = NULL,
    @EnviaMailFinTareasGrupo int = NULL,
    @EnviaMailDefinidos int = NULL,
    @ListaMail nvarchar(1000) = NULL,
    @EnviarMailFinTareasAdministradores int = NULL,
    @EnviarMailPresupuesto int = NULL,
    @EnviarMailPresupuestoGrupoUsuarios int = NULL,
    @EnvairMailPresupuestoDefinidos int = NULL,
    @ListaMailPresupuestoDefinidos nvarchar(1000) = NULL,
    @EnviaMailPresupuestoAdministradores int = NULL,
    @EnviaMailVencimientoTareas int = NULL
AS
BEGIN
    UPDATE AgenteDatosAdicionales SET
        IdAgentes = @IdAgentes,
        EnviaMailFinTareas = @EnviaMailFinTareas,
        EnviaMailFinTareasGrupo = @EnviaMailFinTareasGrupo,
        EnviaMailDefinidos = @EnviaMailDefinidos,
        ListaMail = @ListaMail,
        EnviarMailFinTareasAdministradores = @EnviarMailFinTareasAdministradores,
        EnviarMailPresupuesto = @EnviarMailPresupuesto,
        EnviarMailPresupuestoGrupoUsuarios = @EnviarMailPresupuestoGrupoUsuarios,
        EnvairMailPresupuestoDefinidos = @EnvairMailPresupuestoDefinidos,
        ListaMailPresupuestoDefinidos = @ListaMailPresupuestoDefinidos,
        EnviaMailPresupuestoAdministradores = @EnviaMailPresupuestoAdministradores,
        EnviaMailVencimientoTareas = @EnviaMailVencimientoTareas
    WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE proc_AgenteDatosAdicionalesDelete
    @Generadorid decimal(18,0) = NULL
AS
BEGIN
    DELETE FROM AgenteDatosAdicionales WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE proc_AgenteDatosAdicionalesLoadByPrimaryKey
    @Generadorid decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, IdAgentes, EnviaMailFinTareas, EnviaMailFinTareasGrupo, EnviaMailDefinidos, ListaMail, EnviarMailFinTareasAdministradores, EnviarMailPresupuesto, EnviarMailPresupuestoGrupoUsuarios, EnvairMailPresupuestoDefinidos, ListaMailPresupuestoDefinidos, EnviaMailPresupuestoAdministradores, EnviaMailVencimientoTareas
    FROM AgenteDatosAdicionales
    WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE proc_AgenteDatosAdicionalesLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, IdAgentes, EnviaMailFinTareas, EnviaMailFinTareasGrupo, EnviaMailDefinidos, ListaMail, EnviarMailFinTareasAdministradores, EnviarMailPresupuesto, EnviarMailPresupuestoGrupoUsuarios, EnvairMailPresupuestoDefinidos, ListaMailPresupuestoDefinidos, EnviaMailPresupuestoAdministradores, EnviaMailVencimientoTareas
    FROM AgenteDatosAdicionales
END
GO

CREATE PROCEDURE proc_AgenteDatosAdicionalesLoadDynamically
    @Generadorid decimal(18,0) = NULL,
    @IdAgentes decimal(18,0) = NULL,
    @EnviaMailFinTareas int = NULL,
    @EnviaMailFinTareasGrupo int = NULL,
    @EnviaMailDefinidos int = NULL,
    @ListaMail nvarchar(1000) = NULL,
    @EnviarMailFinTareasAdministradores int = NULL,
    @EnviarMailPresupuesto int = NULL,
    @EnviarMailPresupuestoGrupoUsuarios int = NULL,
    @EnvairMailPresupuestoDefinidos int = NULL,
    @ListaMailPresupuestoDefinidos nvarchar(1000) = NULL,
    @EnviaMailPresupuestoAdministradores int = NULL,
    @EnviaMailVencimientoTareas int = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, IdAgentes, EnviaMailFinTareas, EnviaMailFinTareasGrupo, EnviaMailDefinidos, ListaMail, EnviarMailFinTareasAdministradores, EnviarMailPresupuesto, EnviarMailPresupuestoGrupoUsuarios, EnvairMailPresupuestoDefinidos, ListaMailPresupuestoDefinidos, EnviaMailPresupuestoAdministradores, EnviaMailVencimientoTareas
    FROM AgenteDatosAdicionales
    WHERE (@Generadorid IS NULL OR Generadorid = @Generadorid)
      AND (@IdAgentes IS NULL OR IdAgentes = @IdAgentes)
      AND (@EnviaMailFinTareas IS NULL OR EnviaMailFinTareas = @EnviaMailFinTareas)
      AND (@EnviaMailFinTareasGrupo IS NULL OR EnviaMailFinTareasGrupo = @EnviaMailFinTareasGrupo)
      AND (@EnviaMailDefinidos IS NULL OR EnviaMailDefinidos = @EnviaMailDefinidos)
      AND (@ListaMail IS NULL OR ListaMail = @ListaMail)
      AND (@EnviarMailFinTareasAdministradores IS NULL OR EnviarMailFinTareasAdministradores = @EnviarMailFinTareasAdministradores)
      AND (@EnviarMailPresupuesto IS NULL OR EnviarMailPresupuesto = @EnviarMailPresupuesto)
      AND (@EnviarMailPresupuestoGrupoUsuarios IS NULL OR EnviarMailPresupuestoGrupoUsuarios = @EnviarMailPresupuestoGrupoUsuarios)
      AND (@EnvairMailPresupuestoDefinidos IS NULL OR EnvairMailPresupuestoDefinidos = @EnvairMailPresupuestoDefinidos)
      AND (@ListaMailPresupuestoDefinidos IS NULL OR ListaMailPresupuestoDefinidos = @ListaMailPresupuestoDefinidos)
      AND (@EnviaMailPresupuestoAdministradores IS NULL OR EnviaMailPresupuestoAdministradores = @EnviaMailPresupuestoAdministradores)
      AND (@EnviaMailVencimientoTareas IS NULL OR EnviaMailVencimientoTareas = @EnviaMailVencimientoTareas)
END
GO

-- Updates the additional data of one agent, found by IdAgentes.
CREATE PROCEDURE BO_AgenteDatosAdicionalesUpdate
    @Generadorid decimal(18,0) = NULL,
    @IdAgentes decimal(18,0) = NULL,
    @EnviaMailFinTareas int = NULL,
    @EnviaMailFinTareasGrupo int = NULL,
    @EnviaMailDefinidos int = NULL,
    @ListaMail nvarchar(1000) = NULL,
    @EnviarMailFinTareasAdministradores int = NULL,
    @EnviarMailPresupuesto int = NULL,
    @EnviarMailPresupuestoGrupoUsuarios int = NULL,
    @EnvairMailPresupuestoDefinidos int = NULL,
    @ListaMailPresupuestoDefinidos nvarchar(1000) = NULL,
    @EnviaMailPresupuestoAdministradores int = NULL,
    @EnviaMailVencimientoTareas int = NULL
AS
BEGIN
    UPDATE AgenteDatosAdicionales SET
        EnviaMailFinTareas = @EnviaMailFinTareas,
        EnviaMailFinTareasGrupo = @EnviaMailFinTareasGrupo,
        EnviaMailDefinidos = @EnviaMailDefinidos,
        ListaMail = @ListaMail,
        EnviarMailFinTareasAdministradores = @EnviarMailFinTareasAdministradores,
        EnviarMailPresupuesto = @EnviarMailPresupuesto,
        EnviarMailPresupuestoGrupoUsuarios = @EnviarMailPresupuestoGrupoUsuarios,
        EnvairMailPresupuestoDefinidos = @EnvairMailPresupuestoDefinidos,
        ListaMailPresupuestoDefinidos = @ListaMailPresupuestoDefinidos,
        EnviaMailPresupuestoAdministradores = @EnviaMailPresupuestoAdministradores,
        EnviaMailVencimientoTareas = @EnviaMailVencimientoTareas
    WHERE IdAgentes = @IdAgentes
END
GO

CREATE PROCEDURE proc_AgenteDatosAdicionalesDeleteByIdAgente
    @IdAgentes decimal(18,0) = NULL
AS
BEGIN
    DELETE FROM AgenteDatosAdicionales WHERE IdAgentes = @IdAgentes
END
GO

CREATE TABLE Roles_Autorizados (
    Generadorid int IDENTITY(1,1) PRIMARY KEY,
    Creadopor decimal(18,0),
    Creadoel datetime,
    Modificadopor decimal(18,0),
    Modificadoel datetime,
    Id_Agente decimal(18,0),
    Id_Rol decimal(18,0)
)
GO

CREATE PROCEDURE proc_Roles_AutorizadosUpdate
    @Generadorid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @Id_Agente decimal(18,0) = NULL,
    @Id_Rol decimal(18,0) = NULL
AS
BEGIN
    UPDATE Roles_Autorizados SET
        Creadopor = @Creadopor,
        Creadoel = @Creadoel,
        Modificadopor = @Modificadopor,
        Modificadoel = @Modificadoel,
        Id_Agente = @Id_Agente,
        Id_Rol = @Id_Rol
    WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE proc_Roles_AutorizadosDelete
    @Generadorid decimal(18,0) = NULL
AS
BEGIN
    DELETE FROM Roles_Autorizados WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE proc_Roles_AutorizadosLoadByPrimaryKey
    @Generadorid decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Agente, Id_Rol
    FROM Roles_Autorizados
    WHERE Generadorid = @Generadorid
END
GO

CREATE PROCEDURE proc_Roles_AutorizadosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Agente, Id_Rol
    FROM Roles_Autorizados
END
GO

CREATE PROCEDURE proc_Roles_AutorizadosLoadDynamically
    @Generadorid decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @Id_Agente decimal(18,0) = NULL,
    @Id_Rol decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Generadorid, Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Agente, Id_Rol
    FROM Roles_Autorizados
    WHERE (@Generadorid IS NULL OR Generadorid = @Generadorid)
      AND (@Creadopor IS NULL OR Creadopor = @Creadopor)
      AND (@Creadoel IS NULL OR Creadoel = @Creadoel)
      AND (@Modificadopor IS NULL OR Modificadopor = @Modificadopor)
      AND (@Modificadoel IS NULL OR Modificadoel = @Modificadoel)
      AND (@Id_Agente IS NULL OR Id_Agente = @Id_Agente)
      AND (@Id_Rol IS NULL OR Id_Rol = @Id_Rol)
END
GO

-- Gives agent @Gid_Master the role @Id_Rol (once; a repeated call only stamps the change).
CREATE PROCEDURE sp_Roles_Autorizados_Ins_Upd
    @Ins_Upd decimal(18,0) = NULL,
    @Creadopor decimal(18,0) = NULL,
    @Creadoel datetime = NULL,
    @Modificadopor decimal(18,0) = NULL,
    @Modificadoel datetime = NULL,
    @Gid_Master decimal(18,0) = NULL,
    @Id_Rol decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    IF NOT EXISTS (SELECT 1 FROM Roles_Autorizados WHERE Id_Agente = @Gid_Master AND Id_Rol = @Id_Rol)
        INSERT INTO Roles_Autorizados (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Agente, Id_Rol)
        VALUES (@Creadopor, @Creadoel, @Modificadopor, @Modificadoel, @Gid_Master, @Id_Rol)
    ELSE
        UPDATE Roles_Autorizados SET Modificadopor = @Modificadopor, Modificadoel = @Modificadoel
        WHERE Id_Agente = @Gid_Master AND Id_Rol = @Id_Rol
    RETURN 0
END
GO

CREATE TABLE AgentesDocumentos (
    Md5 nvarchar(64),
    GeneradorId int IDENTITY(1,1) PRIMARY KEY,
    IdAgente decimal(18,0),
    IdEmpresa decimal(18,0),
    Nombre nvarchar(200),
    Referencia nvarchar(100),
    FechaOriginal datetime,
    FechaCopia datetime,
    IdTipoDocumento int,
    RootPath nvarchar(500),
    Path nvarchar(500),
    Descripcion nvarchar(500)
)
GO

CREATE PROCEDURE sp_AgentesDocumentosInsert
    @IdAgente decimal(18,0) = NULL,
    @IdEmpresa decimal(18,0) = NULL,
    @Nombre nvarchar(200) = NULL,
    @Referencia nvarchar(100) = NULL,
    @FechaOriginal datetime = NULL,
    @FechaCopia datetime = NULL,
    @IdTipoDocumento int = NULL,
    @RootPath nvarchar(500) = NULL,
    @Path nvarchar(500) = NULL,
    @Md5 nvarchar(64) = NULL,
    @Descripcion nvarchar(500) = NULL,
    @GeneradorId decimal(18,0) = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO AgentesDocumentos (IdAgente, IdEmpresa, Nombre, Referencia, FechaOriginal, FechaCopia, IdTipoDocumento, RootPath, Path, Md5, Descripcion)
    VALUES (@IdAgente, @IdEmpresa, @Nombre, @Referencia, @FechaOriginal, @FechaCopia, @IdTipoDocumento, @RootPath, @Path, @Md5, @Descripcion)
    SET @GeneradorId = SCOPE_IDENTITY()
    RETURN 0
END
GO

CREATE PROCEDURE sp_AgentesDocumentosUpdate
    @GeneradorId decimal(18,0) = NULL,
    @IdAgente decimal(18,0) = NULL,
    @IdEmpresa decimal(18,0) = NULL,
    @Nombre nvarchar(200) = NULL,
    @Referencia nvarchar(100) = NULL,
    @FechaOriginal datetime = NULL,
    @FechaCopia datetime = NULL,
    @IdTipoDocumento int = NULL,
    @RootPath nvarchar(500) = NULL,
    @Path nvarchar(500) = NULL,
    @Md5 nvarchar(64) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    UPDATE AgentesDocumentos SET
        IdAgente = @IdAgente,
        IdEmpresa = @IdEmpresa,
        Nombre = @Nombre,
        Referencia = @Referencia,
        FechaOriginal = @FechaOriginal,
        FechaCopia = @FechaCopia,
        IdTipoDocumento = @IdTipoDocumento,
        RootPath = @RootPath,
        Path = @Path,
        Md5 = @Md5,
        Descripcion = @Descripcion
    WHERE GeneradorId = @GeneradorId
END
GO

CREATE PROCEDURE sp_AgentesDocumentosDelete
    @GeneradorId decimal(18,0) = NULL
AS
BEGIN
    DELETE FROM AgentesDocumentos WHERE GeneradorId = @GeneradorId
END
GO

CREATE PROCEDURE sp_AgentesDocumentosLoadByPrimaryKey
    @GeneradorId decimal(18,0) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Md5, GeneradorId, IdAgente, IdEmpresa, Nombre, Referencia, FechaOriginal, FechaCopia, IdTipoDocumento, RootPath, Path, Descripcion
    FROM AgentesDocumentos
    WHERE GeneradorId = @GeneradorId
END
GO

CREATE PROCEDURE sp_AgentesDocumentosLoadAll
AS
BEGIN
    SET NOCOUNT ON
    SELECT Md5, GeneradorId, IdAgente, IdEmpresa, Nombre, Referencia, FechaOriginal, FechaCopia, IdTipoDocumento, RootPath, Path, Descripcion
    FROM AgentesDocumentos
END
GO

CREATE PROCEDURE sp_AgentesDocumentosLoadDynamically
    @GeneradorId decimal(18,0) = NULL,
    @IdAgente decimal(18,0) = NULL,
    @IdEmpresa decimal(18,0) = NULL,
    @Nombre nvarchar(200) = NULL,
    @Referencia nvarchar(100) = NULL,
    @FechaOriginal datetime = NULL,
    @FechaCopia datetime = NULL,
    @IdTipoDocumento int = NULL,
    @RootPath nvarchar(500) = NULL,
    @Path nvarchar(500) = NULL,
    @Md5 nvarchar(64) = NULL,
    @Descripcion nvarchar(500) = NULL
AS
BEGIN
    SET NOCOUNT ON
    SELECT Md5, GeneradorId, IdAgente, IdEmpresa, Nombre, Referencia, FechaOriginal, FechaCopia, IdTipoDocumento, RootPath, Path, Descripcion
    FROM AgentesDocumentos
    WHERE (@GeneradorId IS NULL OR GeneradorId = @GeneradorId)
      AND (@IdAgente IS NULL OR IdAgente = @IdAgente)
      AND (@IdEmpresa IS NULL OR IdEmpresa = @IdEmpresa)
      AND (@Nombre IS NULL OR Nombre = @Nombre)
      AND (@Referencia IS NULL OR Referencia = @Referencia)
      AND (@FechaOriginal IS NULL OR FechaOriginal = @FechaOriginal)
      AND (@FechaCopia IS NULL OR FechaCopia = @FechaCopia)
      AND (@IdTipoDocumento IS NULL OR IdTipoDocumento = @IdTipoDocumento)
      AND (@RootPath IS NULL OR RootPath = @RootPath)
      AND (@Path IS NULL OR Path = @Path)
      AND (@Md5 IS NULL OR Md5 = @Md5)
      AND (@Descripcion IS NULL OR Descripcion = @Descripcion)
END
GO

-- Seed: one client (role 2) and one supplier (role 5), with their role links.
INSERT INTO Agentes (Creadopor, Creadoel, Modificadopor, Modificadoel, Codigo, Nombre, Tipo, Direccion, Ciudad, Id_Provincia, Codigo_Postal, Id_Pais, Telefonos, Mails, Id_Documento, Documento_Numero, Id_CondIVA, Id_Cond_Comercial, IB_Situacion, Id_Regimen_IG, Id_Servicio_Fijo, Id_Servicio_Calculado, Modo_Rendicion_Terceros, Id_Servicio_Fijo_B, Id_Moneda_Precio_Minimo, EstadoActivoSN) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 1, 'Cliente de Ejemplo SA', 'P. Juridica', 'Calle 1 100', 'Buenos Aires', 2, '1000', 1, '011-4000-0000', 'contacto@example.com', 1, '30712345671', 1, 1, 'Reg.General', 4, 9999, 9999, 2, 999, 1, 'S')
INSERT INTO Roles_Autorizados (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Agente, Id_Rol) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 1, 2)
INSERT INTO Agentes (Creadopor, Creadoel, Modificadopor, Modificadoel, Codigo, Nombre, Tipo, Direccion, Ciudad, Id_Provincia, Codigo_Postal, Id_Pais, Telefonos, Mails, Id_Documento, Documento_Numero, Id_CondIVA, Id_Cond_Comercial, IB_Situacion, Id_Regimen_IG, Id_Servicio_Fijo, Id_Servicio_Calculado, Modo_Rendicion_Terceros, Id_Servicio_Fijo_B, Id_Moneda_Precio_Minimo, EstadoActivoSN) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 2, 'Proveedor de Ejemplo SRL', 'P. Juridica', 'Calle 1 100', 'Buenos Aires', 2, '1000', 1, '011-4000-0000', 'contacto@example.com', 1, '30500000029', 1, 1, 'Reg.General', 4, 9999, 9999, 2, 999, 1, 'S')
INSERT INTO Roles_Autorizados (Creadopor, Creadoel, Modificadopor, Modificadoel, Id_Agente, Id_Rol) VALUES (1, '2020-01-01 00:00:00', 1, '2020-01-01 00:00:00', 2, 5)
GO
