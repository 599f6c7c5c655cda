-- Part 007 (Privenex.Zaltano): Zaltano's lookup tables that 007 reads with plain SQL: TAX codes
-- (DAL.DA.TAXDA, imported as settlement codes by 009), budget concepts (DAL.DA.conpresuDA, imported
-- as concepts by 009), package codes and types (EmbDA) and the database version (VersionDA,
-- CaratulaDA.getVersionZaltanoDB), with a few seed rows each.

CREATE TABLE TAX (
    CTAX        nvarchar(10) NOT NULL PRIMARY KEY,
    LTAXABR     nvarchar(100),
    CTAXTIPCTO  nvarchar(10),
    BTAXBOC     nvarchar(1),
    CTAXPOG     nvarchar(1)
)
GO

CREATE TABLE conpresu (
    concepto    nvarchar(100) NOT NULL PRIMARY KEY
)
GO

CREATE TABLE codemb (
    id          nvarchar(10) NOT NULL PRIMARY KEY,
    descripcion nvarchar(100)
)
GO

CREATE TABLE tipoemb (
    id          nvarchar(10) NOT NULL PRIMARY KEY,
    descripcion nvarchar(100)
)
GO

CREATE TABLE version (
    propiedad   nvarchar(50) NOT NULL PRIMARY KEY,
    valor       nvarchar(50)
)
GO

INSERT INTO TAX (CTAX, LTAXABR, CTAXTIPCTO, BTAXBOC, CTAXPOG) VALUES ('010', 'Derecho de importacion', 'AD', 'S', 'P')
GO
INSERT INTO TAX (CTAX, LTAXABR, CTAXTIPCTO, BTAXBOC, CTAXPOG) VALUES ('011', 'Tasa de estadistica', 'TE', 'S', 'P')
GO
INSERT INTO TAX (CTAX, LTAXABR, CTAXTIPCTO, BTAXBOC, CTAXPOG) VALUES ('020', 'IVA', 'IV', 'N', 'G')
GO
INSERT INTO TAX (CTAX, LTAXABR, CTAXTIPCTO, BTAXBOC, CTAXPOG) VALUES ('021', 'IVA adicional', 'IV', 'N', 'G')
GO
INSERT INTO conpresu (concepto) VALUES ('Honorarios')
GO
INSERT INTO conpresu (concepto) VALUES ('Flete interno')
GO
INSERT INTO conpresu (concepto) VALUES ('Gastos de despacho')
GO
INSERT INTO codemb (id, descripcion) VALUES ('01', 'Contenedor 20')
GO
INSERT INTO codemb (id, descripcion) VALUES ('02', 'Contenedor 40')
GO
INSERT INTO codemb (id, descripcion) VALUES ('03', 'Carga suelta')
GO
INSERT INTO tipoemb (id, descripcion) VALUES ('PAL', 'Pallets')
GO
INSERT INTO tipoemb (id, descripcion) VALUES ('CAJ', 'Cajas')
GO
INSERT INTO tipoemb (id, descripcion) VALUES ('BUL', 'Bultos')
GO
INSERT INTO version (propiedad, valor) VALUES ('version', '412')
GO
