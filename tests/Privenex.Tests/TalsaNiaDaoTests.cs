using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Privenex.Util.Crud;
using TalsaNia.Dao;
using TalsaNia.Dao.DTO;
using TalsaNia.Dao.Helper;
using Xunit;

namespace Privenex.Tests
{
    /// <summary>
    /// Part 005 (TalsaNia.Dao): the part's data-access jobs run through its own classes
    /// against the database stand-in. Jobs already taken through the screens of 003 (UsersTests:
    /// users, groups, levels, modules, access-profile list/add/edit/delete) and 006
    /// (AgentesRolesTests: agent insert/update/delete with history, role and mail flags; countries,
    /// provinces, document types, IVA conditions, roles, sellers, brokers and sub-regimes through
    /// their lists; a document insert) are not repeated here.
    /// </summary>
    public class TalsaNiaDaoTests : IDisposable
    {
        // Closes any message box an error path shows, so a failing step fails instead of hanging.
        private readonly DialogCloser _closer = new DialogCloser();

        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so each test gets
        /// its own closer and its own Closed list.
        /// </summary>
        public void Dispose() { _closer.Dispose(); }

        // ---- login and current user ----------------------------------------------------------

        [Fact]
        public void Login_by_password_by_user_and_as_admin_sets_the_current_user()
        {
            // Every test that touches the database calls Db.Ready first. The pure validation tests
            // further down skip it.
            Db.Ready();
            // Factory keeps the logged-in user as shared state, and these logins replace it. The
            // finally block logs Admin back in so later tests do not inherit the operador session.
            try
            {
                // getLogin returns the user and also makes it the current one. The Assert.Same
                // checks expect getUsuarios to hand back that same instance, not a copy.
                Usuarios u = Factory.getLogin("Admin", "Admin");
                Assert.NotNull(u);
                // The seeded Admin has Usuarioid 1, and esAdmin is true for it.
                Assert.Equal(1m, u.Usuarioid);
                Assert.True(u.esAdmin());
                Assert.Same(u, Factory.getUsuarios());

                // getLoginByUsuario with the seeded operador gives NivelId 3. Test 260 shows that
                // level described as "Operador", and esAdmin is false for it.
                u = Factory.getLoginByUsuario("operador", "operador");
                Assert.NotNull(u);
                Assert.Equal(3m, u.NivelId);
                Assert.False(u.esAdmin());
                Assert.Same(u, Factory.getUsuarios());

                // getLoginByAdmin takes no credentials and returns the user whose UsuarioSmartID
                // is "Admin".
                u = Factory.getLoginByAdmin();
                Assert.Equal("Admin", u.UsuarioSmartID);
                Assert.Same(u, Factory.getUsuarios());
            }
            finally
            {
                // Either login form restores the session; this one is used in every finally block
                // of the class.
                Factory.getLoginByUsuario("Admin", "Admin");
            }
        }

        [Fact]
        public void A_wrong_password_logs_nobody_in_and_a_permission_check_then_fails()
        {
            Db.Ready();
            try
            {
                // Each failed attempt returns null. The current user is expected to be null
                // afterwards, even if an earlier test left Admin logged in.
                Assert.Null(Factory.getLoginByUsuario("operador", "x"));
                Assert.Null(Factory.getLogin("Admin", "nope"));
                Assert.Null(Factory.getUsuarios());
                // With no current user, a permission lookup throws. ThrowsAny accepts any
                // exception type, so the exact failure is left open.
                Assert.ThrowsAny<Exception>(() => Factory.getAccesosPerfilesPorModulo(106));
            }
            finally
            {
                Factory.getLoginByUsuario("Admin", "Admin");
            }
        }

        // ---- permissions per module -----------------------------------------------------------

        [Fact]
        public void Permissions_follow_the_profile_of_the_module_and_disable_operadors_toolbar()
        {
            Db.Ready();
            try
            {
                Factory.getLogin("Admin", "Admin");
                AccesosPerfiles a = Factory.getAccesosPerfilesPorModulo(106);
                // All five flags are "1" strings for Admin on module 106, and the returned row
                // carries the module id asked for.
                Assert.Equal(new[] { "1", "1", "1", "1", "1" }, new[] { a.Alta, a.Baja, a.Modificacion, a.Consulta, a.Autorizacion });
                Assert.Equal(106m, a.ModuloID);
                // Neither HelperClientes nor HelperUsers takes a module argument. The assertions
                // expect both to agree with the all-"1" profile read just before.
                HelperClientes hc = PermisosFactory.getPermisosClientes();
                Assert.True(hc.Alta() && hc.Baja() && hc.Modificacion() && hc.Consulta());
                Assert.True(HelperUsers.Alta() && HelperUsers.Baja() && HelperUsers.Modificacion() && HelperUsers.Consulta());
                using (Form f = new Form())
                {
                    // setPermisos gets the form and the toolbar. For Admin every button must stay
                    // enabled; the item name is passed as the failure message so a wrong button is
                    // named.
                    ToolStrip bar = Bar(f);
                    HelperUsers.setPermisos(f, bar);
                    Assert.All(bar.Items.Cast<ToolStripItem>(), i => Assert.True(i.Enabled, i.Name));
                }

                Factory.getLogin("operador", "operador");
                // The operador row for module 105 has Alta "0" and Consulta "1", and belongs to
                // Usuarioid 2.
                a = Factory.getAccesosPerfilesPorModulo(105);
                Assert.Equal("0", a.Alta);
                Assert.Equal("1", a.Consulta);
                Assert.Equal(2m, a.Usuarioid);
                Assert.False(HelperUsers.Alta());
                Assert.True(HelperUsers.Consulta());
                using (Form f = new Form())
                {
                    ToolStrip bar = Bar(f);
                    HelperUsers.setPermisos(f, bar);
                    // With Alta "0", insert is disabled and delete is also expected disabled.
                    // Select and exit stay enabled. strBtnOpen is not checked here.
                    Assert.False(bar.Items["strBtnInsert"].Enabled);
                    Assert.False(bar.Items["strBtnDelete"].Enabled);
                    Assert.True(bar.Items["strBtnSelect"].Enabled);
                    Assert.True(bar.Items["strBtnSalir"].Enabled);
                }
            }
            finally
            {
                Factory.getLoginByUsuario("Admin", "Admin");
            }
        }

        // ---- users, groups, access profiles -----------------------------------------------------

        [Fact]
        public void setGrupoToAdmin_moves_an_admin_session_to_a_new_group()
        {
            Db.Ready();
            // The unique name lets the row be found again by name, since GruposInsert reports 0
            // for success rather than the new id. The group is never deleted.
            string name = "Grupo " + Unique();
            try
            {
                Factory.getLogin("Admin", "Admin");
                Assert.Equal(0, GruposDA.GruposInsert(new Grupos { GrupoNombre = name, Autorizante = "N", Creadopor = 1, Modificadopor = 1 }));
                Grupos g = GruposDA.SelectAll().Single(x => x.GrupoNombre == name);
                // GeneradorID is expected to hold the new Grupoid as text.
                Assert.Equal(g.Grupoid.ToString(), g.GeneradorID);

                // setGrupoToAdmin changes the Grupoid of the current session object. The finally
                // login replaces that session with a fresh one.
                GruposDA.setGrupoToAdmin(g.Grupoid);
                Assert.Equal(g.Grupoid, Factory.getUsuarios().Grupoid);
            }
            finally
            {
                Factory.getLoginByUsuario("Admin", "Admin");
            }
        }

        [Fact]
        public void Users_and_access_profiles_are_looked_up_by_id_group_module_and_user()
        {
            Db.Ready();
            string smart = Unique();
            try
            {
                Factory.getLogin("Admin", "Admin");
                // UsuariosInsert returns the new id as a decimal. It must be above 2, so it is not
                // one of the ids 1 and 2 that the seeded rows use in this class.
                decimal uid = UsuariosDA.UsuariosInsert(new Usuarios
                {
                    NivelId = 3, Grupoid = 2, UsuarioNombre = "Usuario " + smart, Email = smart + "@example.com", UsuarioSmartID = smart,
                    UsuarioPassord = "clave", VencimientoPassword = new DateTime(2030, 1, 1), UsuarioSmtp = "", PasswordSmtp = "",
                    SmtpServer = "127.0.0.1", SmtpPuerto = 2525, Creadopor = 1, Modificadopor = 1
                });
                Assert.True(uid > 2);
                // Profile inserts report 0 on success. This row gives the new user Alta "1" but
                // Baja "0" on module 106, so the lookups below can tell it apart.
                Assert.Equal(0, AccesosPerfilesDA.AccesosPerfilesInsert(new AccesosPerfiles
                {
                    ModuloID = 106, ModuloAcceso = "1", Alta = "1", Baja = "0", Modificacion = "0", Consulta = "1", Autorizacion = "1",
                    Usuarioid = uid, Creadopor = 1, Modificadopor = 1
                }));

                // The Ex variants add the level description: NivelId 3 reads back as "Operador".
                UsuariosEx ex = UsuariosDA.UsuariosSelectByIdEx(uid);
                Assert.Equal("Usuario " + smart, ex.UsuarioNombre);
                Assert.Equal("Operador", ex.NivelDescripcion);
                Assert.Contains(UsuariosDA.SelectAllEx(), x => x.UsuarioSmartID == smart && x.NivelDescripcion == "Operador");
                Assert.Equal(2525, UsuariosDA.SelectFirstByUsuarioid(uid).SmtpPuerto);
                Assert.Contains(UsuariosDA.SelectByGrupoid(2), x => x.Usuarioid == uid);

                // SelectByModulo takes module and user and gives one row. SelectByModuloID lists
                // every user's row for the module. SelectByUsuarioid finds exactly one row,
                // because the user is new.
                AccesosPerfiles ap = AccesosPerfilesDA.SelectByModulo(106, uid);
                Assert.Equal("0", ap.Baja);
                Assert.Contains(AccesosPerfilesDA.SelectByModuloID(106), x => x.Usuarioid == uid);
                Assert.Single(AccesosPerfilesDA.SelectByUsuarioid(uid));

                // the new user logs in and gets the rights of its row
                Assert.NotNull(Factory.getLogin(smart, "clave"));
                Assert.Equal("1", Factory.getAccesosPerfilesPorModulo(106).Alta);
                // Module 105 has no row for this user, so the lookup gives null instead of a
                // profile of zeros.
                Assert.Null(Factory.getAccesosPerfilesPorModulo(105));
            }
            finally
            {
                Factory.getLoginByUsuario("Admin", "Admin");
            }
        }

        // ---- agents ---------------------------------------------------------------------------

        [Fact]
        public void Agents_are_listed_by_role_and_looked_up_by_cuit_and_id()
        {
            Db.Ready();
            // The agent tests log in as Admin before the agent insert runs.
            Factory.getLoginByAdmin();
            string name = "Agente " + Unique();
            string cuit = Cuit();
            Agentes ag = NewAgente(name, cuit);
            // AgentesInsert returns a message, where "" means success; the second argument 0 asks
            // for an insert. It fills ag.Generadorid, which the role link and lookups use.
            Assert.Equal("", AgentesDA.AgentesInsert(ag, 0));
            Assert.True(ag.Generadorid > 0);
            Assert.Equal(0, Roles_AutorizadosDA.Roles_AutorizadosInsert(new Roles_Autorizados { Id_Agente = ag.Generadorid, Id_Rol = 2 }));

            // SelectBy(2m) lists agents through their Roles_Autorizados links for role 2, together
            // with the seeded "Cliente de Ejemplo SA". The new agent must appear exactly once
            // there and not at all under role 5.
            Assert.Single(AgentesDA.SelectBy(2m), a => a.Generadorid == ag.Generadorid);
            Assert.Contains(AgentesDA.SelectBy(2m), a => a.Nombre == "Cliente de Ejemplo SA");
            Assert.DoesNotContain(AgentesDA.SelectBy(5m), a => a.Generadorid == ag.Generadorid);
            Assert.Contains(Roles_AutorizadosDA.SelectAll(), r => r.Id_Agente == ag.Generadorid && r.Id_Rol == 2);

            Agentes byCuit = AgentesDA.SelectByCuit(cuit);
            Assert.Equal(ag.Generadorid, byCuit.Generadorid);
            // The decimal 1234.56 round-trips unchanged. EstadoActivoSN is not set by NewAgente,
            // yet reads back as "S" after the insert.
            Assert.Equal(1234.56m, byCuit.Precio_Servicio_Fijo);
            Assert.Equal("S", byCuit.EstadoActivoSN);
            Assert.Equal(name, AgentesDA.AgentesSelectById(ag.Generadorid).Nombre);
            // DeleteByGeneradorId returns the number of agent rows removed.
            Assert.Equal(1, AgentesDA.DeleteByGeneradorId(ag.Generadorid));
        }

        [Fact]
        public void Agent_history_is_read_by_ABM_and_to_process_then_updated_and_deleted()
        {
            Db.Ready();
            Factory.getLoginByAdmin();
            string name = "Historia " + Unique();
            // The history insert returns nothing. The row is found again through its unique name
            // to get its ID.
            AgentesHistoryDA.AgentesHistoryInsert(new AgentesHistory
            {
                Generadorid = 1, Nombre = name, Documento_Numero = Cuit(), ABM = "A", Creadopor = 1, Modificadopor = 1
            });
            AgentesHistory h = AgentesHistoryDA.SelectAll().Single(x => x.Nombre == name);
            Assert.Contains(AgentesHistoryDA.SelectByABM("A"), x => x.ID == h.ID);
            Assert.DoesNotContain(AgentesHistoryDA.SelectByABM("B"), x => x.ID == h.ID);
            // A fresh row with ABM "A" is expected in SelectToProcess.
            Assert.Contains(AgentesHistoryDA.SelectToProcess(), x => x.ID == h.ID);

            h = AgentesHistoryDA.AgentesHistorySelectById(h.ID);
            h.ABM = "M";
            // After the update, the row moves from the "A" list to the "M" list. Update and delete
            // each report 1 row.
            Assert.Equal(1, AgentesHistoryDA.AgentesHistoryUpDate(h));
            Assert.Contains(AgentesHistoryDA.SelectByABM("M"), x => x.ID == h.ID);
            Assert.Equal(1, AgentesHistoryDA.AgentesHistoryDeleteById(h.ID));
            Assert.False(AgentesHistoryDA.ExistById(h.ID));
        }

        [Fact]
        public void Agent_mail_data_is_read_first_by_agent_and_by_its_own_id()
        {
            Db.Ready();
            Factory.getLoginByAdmin();
            Agentes ag = NewAgente("Mail " + Unique(), Cuit());
            Assert.Equal("", AgentesDA.AgentesInsert(ag, 0));
            // The insert result is not checked. SelectFirstBy looks the row up by agent id, and
            // AgenteDatosAdicionalesSelectById by the row's own Generadorid.
            AgenteDatosAdicionalesDA.AgenteDatosAdicionalesInsert(new AgenteDatosAdicionales
            {
                IdAgentes = ag.Generadorid, EnviaMailFinTareas = 1, ListaMail = "a@example.com", EnviaMailVencimientoTareas = 1
            });
            AgenteDatosAdicionales d = AgenteDatosAdicionalesDA.SelectFirstBy(ag.Generadorid);
            Assert.Equal("a@example.com", d.ListaMail);
            Assert.Equal(1, d.EnviaMailFinTareas);
            Assert.Equal(ag.Generadorid, AgenteDatosAdicionalesDA.AgenteDatosAdicionalesSelectById(d.Generadorid).IdAgentes);
            // The mail data is deleted by agent id before the agent itself is removed.
            Assert.Equal(1, AgenteDatosAdicionalesDA.AgenteDatosAdicionalesDeleteByIdAgentes(ag.Generadorid));
            Assert.Equal(1, AgentesDA.DeleteByGeneradorId(ag.Generadorid));
        }

        // ---- agent documents ------------------------------------------------------------------

        [Fact]
        public void Agent_documents_are_updated_listed_and_deleted_through_SqlGenericaFactoryDA()
        {
            Db.Ready();
            // Unlike the static DA classes elsewhere, documents go through an instance obtained
            // from SqlGenericaFactoryDA.
            AgentesDocumentosDA da = SqlGenericaFactoryDA.getAgentesDocumentosDA();
            string referencia = "Doc " + Unique();
            AgentesDocumentos d = new AgentesDocumentos
            {
                IdAgente = 1, IdEmpresa = 1, Nombre = "contrato.pdf", Referencia = referencia, IdTipoDocumento = 2,
                RootPath = "/tmp", Path = "docs/contrato.pdf", Md5 = "abc", Descripcion = "Contrato"
            };
            // insert returns a positive value. update, selectById and delete then work from
            // d.GeneradorId, which the insert is expected to fill.
            Assert.True(da.insert(d) > 0);
            d.Descripcion = "Contrato firmado";
            Assert.Equal(1, da.update(d));
            Assert.Equal("Contrato firmado", da.selectById(d.GeneradorId).Descripcion);
            Assert.Contains(da.selectAll(), x => x.Referencia == referencia && x.IdTipoDocumento == 2);
            Assert.Equal(1, da.delete(d));
            Assert.DoesNotContain(da.selectByIdAgente(1), x => x.Referencia == referencia);
        }

        // ---- catalogs -------------------------------------------------------------------------

        [Fact]
        public void Carriers_add_edit_delete()
        {
            Db.Ready();
            string name = "Transporte " + Unique();
            // Catalog inserts such as TransporteInsert return the new id, while group and profile
            // inserts return 0.
            int id = TransporteDA.TransporteInsert(new Transporte { Cuit = Cuit(), Nombre = name });
            Assert.True(id > 0);
            Transporte t = TransporteDA.TransporteSelectById(id);
            Assert.Equal(name, t.Nombre);
            t.Nombre = name + "2";
            Assert.Equal(1, TransporteDA.TransporteUpDate(t));
            Assert.Contains(TransporteDA.SelectAll(), x => x.Nombre == name + "2");
            Assert.Equal(1, TransporteDA.TransporteDeleteById(id));
            Assert.DoesNotContain(TransporteDA.SelectAll(), x => x.Id == id);
        }

        [Fact]
        public void Operatives_add_look_up_delete()
        {
            Db.Ready();
            string name = "Operativo " + Unique();
            int id = OperativosDA.OperativosInsert(new Operativos { Nombre = name });
            Assert.True(id > 0);
            Assert.Equal(name, OperativosDA.OperativosSelectById(id).Nombre);
            Assert.Contains(OperativosDA.SelectAll(), x => x.Nombre == name);
            Assert.Equal(1, OperativosDA.OperativosDeleteById(id));
            // After the delete, ExistById gives false instead of throwing.
            Assert.False(OperativosDA.ExistById(id));
        }

        [Fact]
        public void Sellers_are_found_by_name_and_brokers_by_cuit()
        {
            Db.Ready();
            string seller = "Vendedor " + Unique();
            int vid = VendedorDA.VendedorInsert(new Vendedor
            {
                Codigo = "9", Nombre = seller, Domicilio = "X 1", Nivel = "1", IdentificadorTributario = Cuit(), NombreCorto = "VT"
            });
            // SelectByNombre finds the row by exact name and returns null once it is gone.
            Vendedor v = VendedorDA.SelectByNombre(seller);
            Assert.Equal(vid, v.Id);
            Assert.Equal("VT", v.NombreCorto);
            Assert.Equal(1, VendedorDA.VendedorDeleteById(vid));
            Assert.Null(VendedorDA.SelectByNombre(seller));

            string cuit = Cuit();
            int did = DespaduDA.DespaduInsert(new Despadu { Cuit = cuit, Nombre = "Despachante " + cuit });
            Assert.Equal("Despachante " + cuit, DespaduDA.SelectByCuit(cuit).Nombre);
            // The seeded broker "Despachante de Ejemplo" has CUIT 20123456786, the same value
            // accepted by isValidCuit below.
            Assert.Equal("20123456786", DespaduDA.SelectByNombre("Despachante de Ejemplo").Cuit);
            Assert.Equal(1, DespaduDA.DespaduDeleteById(did));
            Assert.Null(DespaduDA.SelectByCuit(cuit));
        }

        [Fact]
        public void Sub_regimes_are_searched_by_id_prefix_or_description()
        {
            Db.Ready();
            Assert.Equal("IMPORTACION A CONSUMO", subregimenDA.subregimenSelectById("IC04").descripcion);
            // searchBy takes an id prefix and a description text. Each call pairs one criterion
            // that matches with one that matches nothing, so every result comes from the criterion
            // that matched.
            List<subregimen> byId = subregimenDA.searchBy("IC0", "xxx");
            Assert.Contains(byId, s => s.id == "IC04");
            Assert.All(byId, s => Assert.StartsWith("IC0", s.id));
            List<subregimen> byText = subregimenDA.searchBy("zz", "TEMPORARIA");
            Assert.NotEmpty(byText);
            Assert.All(byText, s => Assert.Contains("TEMPORARIA", s.descripcion));
        }

        // ---- helpers --------------------------------------------------------------------------

        [Fact]
        public void HelperValidation_checks_cuit_mail_numbers_and_dates()
        {
            // These checks need no database. A CUIT with a leading space is still accepted, and
            // the optional mail check accepts "".
            Assert.True(HelperValidation.isValidCuit("30712345671"));
            Assert.True(HelperValidation.isValidCuit("20123456786"));
            Assert.True(HelperValidation.isValidCuit(" 20123456786"));
            Assert.True(HelperValidation.isValidEmail("a@example.com"));
            Assert.True(HelperValidation.isValidEmailOptativo(""));
            Assert.True(HelperValidation.isValidNumeric("12.5"));
            Assert.True(HelperValidation.isValidInteguer("12"));
            Assert.True(HelperValidation.isValidPositiveNumericIncludeZero("0"));
            // FechaFinCorrecta accepts an end one hour after the start. esFechaTareaDiaria accepts
            // a start and end two hours apart on the same day.
            Assert.True(HelperValidation.FechaFinCorrecta(DateTime.Today, DateTime.Today.AddHours(1)));
            Assert.True(HelperValidation.esFechaTareaDiaria(DateTime.Today, DateTime.Today.AddHours(2)));
        }

        [Fact]
        public void Backup_cannot_run_on_the_stand_in_and_ends_in_the_error_path()
        {
            Db.Ready();
            Assert.False(BkupGenericaDA.doBackup());
            Assert.NotEmpty(_closer.Closed);
        }

        // ---- the rules the jobs rest on -------------------------------------------------------

        [Fact]
        public void A_minus_one_parent_id_lists_every_row()
        {
            Db.Ready();
            // An ICRUD whose getID is -1 means no parent was chosen, so each SelectBy must return
            // as many rows as its SelectAll. Users use the Ex variants.
            ICRUD none = new Parent(-1);
            Assert.Equal(PaisesDA.SelectAll().Count, PaisesDA.SelectBy(none).Count);
            Assert.Equal(ProvinciasDA.SelectAll().Count, ProvinciasDA.SelectBy(none).Count);
            Assert.Equal(TiposDocumentosdeIdentidadDA.SelectAll().Count, TiposDocumentosdeIdentidadDA.SelectBy(none).Count);
            Assert.Equal(IVACondicionesDA.SelectAll().Count, IVACondicionesDA.SelectBy(none).Count);
            Assert.Equal(TransporteDA.SelectAll().Count, TransporteDA.SelectBy(none).Count);
            Assert.Equal(OperativosDA.SelectAll().Count, OperativosDA.SelectBy(none).Count);
            Assert.Equal(VendedorDA.SelectAll().Count, VendedorDA.SelectBy(none).Count);
            Assert.Equal(DespaduDA.SelectAll().Count, DespaduDA.SelectBy(none).Count);
            Assert.Equal(subregimenDA.SelectAll().Count, subregimenDA.SelectBy(none).Count);
            Assert.Equal(RolesDA.SelectAll().Count, RolesDA.SelectBy(none).Count);
            Assert.Equal(Roles_AutorizadosDA.SelectAll().Count, Roles_AutorizadosDA.SelectBy(none).Count);
            Assert.Equal(NivelUsuarioDA.SelectAll().Count, NivelUsuarioDA.SelectBy(none).Count);
            Assert.Equal(UsuariosDA.SelectAllEx().Count, UsuariosDA.SelectByEx(none).Count);
        }

        [Fact]
        public void An_agents_parent_id_is_its_role()
        {
            Db.Ready();
            // For agents, the parent id is read as a role id: Parent(2) lists the same number of
            // agents as SelectBy(2m).
            Assert.Equal(AgentesDA.SelectBy(2m).Count, AgentesDA.SelectBy(new Parent(2)).Count);
        }

        [Fact]
        public void A_role_given_twice_lists_the_agent_once()
        {
            Db.Ready();
            Factory.getLoginByAdmin();
            Agentes ag = NewAgente("Doble " + Unique(), Cuit());
            Assert.Equal("", AgentesDA.AgentesInsert(ag, 0));
            // The same role is linked twice and the results are not checked. The listing must
            // still show the agent only once.
            Roles_AutorizadosDA.Roles_AutorizadosInsert(new Roles_Autorizados { Id_Agente = ag.Generadorid, Id_Rol = 2 });
            Roles_AutorizadosDA.Roles_AutorizadosInsert(new Roles_Autorizados { Id_Agente = ag.Generadorid, Id_Rol = 2 });
            Assert.Single(AgentesDA.SelectBy(2m), a => a.Generadorid == ag.Generadorid);
            Assert.Equal(1, AgentesDA.DeleteByGeneradorId(ag.Generadorid));
        }

        [Fact]
        public void Agent_delete_counts_the_rows_and_removes_the_role_links()
        {
            Db.Ready();
            Factory.getLoginByAdmin();
            Agentes ag = NewAgente("Borrar " + Unique(), Cuit());
            Assert.Equal("", AgentesDA.AgentesInsert(ag, 0));
            Roles_AutorizadosDA.Roles_AutorizadosInsert(new Roles_Autorizados { Id_Agente = ag.Generadorid, Id_Rol = 2 });
            Assert.Equal(1, AgentesDA.DeleteByGeneradorId(ag.Generadorid));
            Assert.DoesNotContain(AgentesDA.SelectBy(2m), a => a.Generadorid == ag.Generadorid);
            // Deleting an id that is already gone returns 0 rather than failing.
            Assert.Equal(0, AgentesDA.DeleteByGeneradorId(ag.Generadorid));
        }

        [Fact]
        public void Agent_update_of_an_unknown_code_returns_a_message_and_an_unknown_cuit_finds_nothing()
        {
            Db.Ready();
            // The CUIT "1" plays no part here. With the second argument 1, AgentesInsert updates
            // by Codigo, and the unknown 999999 yields a non-empty message.
            Agentes ghost = NewAgente("Nadie", "1");
            ghost.Codigo = 999999;
            Assert.NotEqual("", AgentesDA.AgentesInsert(ghost, 1));
            Assert.Null(AgentesDA.SelectByCuit("20999999990"));
        }

        [Fact]
        public void A_module_without_a_profile_row_has_no_rights()
        {
            Db.Ready();
            Factory.getLoginByAdmin();
            // Even Admin gets null for a module that has no profile row, so rights come from rows
            // and not from esAdmin.
            Assert.Null(Factory.getAccesosPerfilesPorModulo(999));
        }

        [Fact]
        public void A_wrong_cuit_check_digit_a_bad_mail_and_a_bad_number_are_refused()
        {
            // Changing the last digit of a CUIT accepted above makes it fail, and so does a letter
            // O in place of a zero. isValidPositiveNumeric refuses 0, which
            // isValidPositiveNumericIncludeZero accepts.
            Assert.False(HelperValidation.isValidCuit("30712345672"));
            Assert.False(HelperValidation.isValidCuit("2O123456786"));
            Assert.False(HelperValidation.isValidEmail("a@"));
            Assert.False(HelperValidation.isValidInteguer("1x"));
            Assert.False(HelperValidation.isValidPositiveNumeric("0"));
        }

        // ---- helpers --------------------------------------------------------------------------

        private static string Unique()
        {
            // "t" followed by the first 8 hex digits of a GUID in "N" format, which has no
            // hyphens.
            return "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// Shared by Cuit; Random is not thread-safe, hence the lock.
        /// </summary>
        private static readonly Random _random = new Random();

        /// <summary>An 11-digit number unique enough to look a row up by it.</summary>
        private static string Cuit()
        {
            // Next's upper bound is exclusive, so the suffix always has 9 digits and the result 11
            // characters. No check digit is computed; the value only serves as a lookup key.
            lock (_random) return "30" + _random.Next(100000000, 999999999);
        }

        private static ToolStrip Bar(Form f)
        {
            // The five buttons carry the names that setPermisos is tested against. The bar is
            // added to the form because both are passed to it.
            ToolStrip bar = new ToolStrip();
            foreach (string n in new[] { "strBtnOpen", "strBtnInsert", "strBtnDelete", "strBtnSelect", "strBtnSalir" })
                bar.Items.Add(new ToolStripButton(n) { Name = n });
            f.Controls.Add(bar);
            return bar;
        }

        private static Agentes NewAgente(string nombre, string cuit)
        {
            // Only name and CUIT vary between agents. Every other field has a fixed value, so the
            // inserts in this class differ only where the tests look them up.
            return new Agentes
            {
                Nombre = nombre, Direccion = "Florida 100", Ciudad = "CABA", Id_Provincia = 2, Codigo_Postal = "1005", Id_Pais = 1,
                Telefonos = "4000-1111", Faxes = "", Celulares = "", Mails = "info@example.com", WebPage = "", Otros_Datos = "",
                Id_Documento = 1, Documento_Numero = cuit, Id_CondIVA = 1, Tipo = "P. Juridica", Id_Cond_Comercial = 1,
                Cod_Centro_TE_SRA = "", Cod_IETS = "", Cod_Banco_Semen_SRA = "", Cod_Banco_Semen_SENASA = "", Cod_Centro_IA = "",
                Cod_Centro_TE_SENASA = "", Cod_CABIA = "", Jurisdiccion = "", Id_Servicio_Fijo_B = 999, IB_Situacion = "Reg.General",
                Id_Regimen_IG = 4, Id_Servicio_Fijo = 9999, Id_Servicio_Calculado = 9999, Modo_Rendicion_Terceros = 2, Id_Moneda_Precio_Minimo = 1,
                Precio_Servicio_Fijo = 1234.56m
            };
        }

        /// <summary>The screen a list is opened from, with the id it passes (-1: none chosen).</summary>
        private class Parent : ICRUD
        {
            /// <summary>
            /// Only getID carries a value. The other getters return -1 or false, and the setters
            /// ignore their input.
            /// </summary>
            private readonly int _id;
            public Parent(int id) { _id = id; }
            public int getID() { return _id; }
            public int getID2() { return -1; }
            public int getRet() { return -1; }
            public void setRet(int ret) { }
            public bool getCancel() { return false; }
            public void setCancel(bool cancel) { }
            public void setFormParent(ICRUD f, CRUD modo) { }
        }
    }
}
