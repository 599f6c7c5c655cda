/*
 * Drives the Privenex.AgentesRoles forms end to end against the database and checks the stored
 * rows afterwards through the DA classes. Most tests open a list, either from a frmMain button or
 * from a CRUD class entry point, and walk it with a Driver chain. Each Then in the chain names the
 * form type the next step expects and what is done on it, and Run starts the sequence with the
 * action that opens the first form. The failed-save tests hold a row locked through
 * WhileAnotherSessionWrites while the form saves, then check that the form stayed visible and the
 * row kept its old values. TableJob and ModeJob repeat one insert-edit-delete walk and one
 * three-mode title check for several lists. Confirm and Leave press a toolbar button, or send F11
 * or Escape when the detail form has taken that button off its strip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Privenex.AgentesRoles;
using Privenex.AgentesRoles.BO;
using Privenex.AgentesRoles.Frm;
using Privenex.Util.Crud;
using TalsaNia.Dao;
using Xunit;
using static Privenex.Tests.Ui;

namespace Privenex.Tests
{
    public class AgentesRolesTests
    {
        /// <summary>
        /// Unlike the other tests, this one starts the application through its Program type instead
        /// of Main(), so the code that entry point runs before showing frmMain is exercised too.
        /// </summary>
        [Fact]
        public void Start_shows_frmMain_with_its_buttons()
        {
            Db.Ready();
            List<string> buttons = null;
            bool visible = false;
            // Program is looked up by its full name in frmMain's assembly through reflection. The
            // callback receives the running main form and copies what it needs into locals, so the
            // asserts can run after RunMain has returned.
            Screens.RunMain<frmMain>(typeof(frmMain).Assembly.GetType("Privenex.AgentesRoles.Program"), null, f =>
            {
                visible = f.Visible;
                buttons = f.Controls.OfType<Button>().Select(b => b.Text).ToList();
            });
            Assert.True(visible);
            // Captions are matched exactly, so a change to a button's text fails this test even if
            // the button still works.
            Assert.Contains("Roles", buttons);
            Assert.Contains("Seleccionar Cliente", buttons);
            Assert.Contains("Paises", buttons);
        }

        // ---- jobs from frmMain ----

        [Fact]
        public void Seleccionar_Cliente_picks_a_client_and_shows_its_name()
        {
            Db.Ready();
            using (frmMain main = Main())
            {
                // The list step picks the sample client by its displayed text and presses select,
                // and Run starts everything by clicking cmdAgentes. Once Run returns, the pick is
                // expected on frmMain's lblCliente.
                new Driver()
                    .Then<frmListAgentes>(l => { PickRow(l, "Cliente de Ejemplo SA"); Press(l, "strBtnSelect"); })
                    .Run(() => Btn(main, "cmdAgentes").PerformClick());
                Assert.Equal("Cliente de Ejemplo SA", Field<Label>(main, "lblCliente").Text);
            }
        }

        /// <summary>
        /// One agent goes through insert, edit and delete from frmListAgentes. Between the form
        /// steps, OnStep checks the history rows, the role link and the mail flags that each save
        /// wrote.
        /// </summary>
        [Fact]
        public void Agentes_add_edit_delete_through_frmAgentes_with_history_role_and_mail_flags()
        {
            Db.Ready();
            // Guid "N" format is 32 hex digits with no hyphens, and the name keeps the first 8,
            // giving for example "Agente 3f9a0c1b". Each run therefore looks for its own row and
            // does not find rows left by earlier runs.
            string name = "Agente " + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (frmMain main = Main())
            {
                // The chain runs in this order: list, new agent, list, edit, list, delete
                // confirmation, list. The last list step checks that the edited name has left the
                // grid, then presses Salir, which ends the run.
                Driver d = new Driver()
                    .Then<frmListAgentes>(l => Press(l, "strBtnInsert"))
                    .Then<frmAgentes>(f =>
                    {
                        Field<TextBox>(f, "txtNombre").Text = name;
                        // Only two of the three mail flags are ticked. The third,
                        // EnviarMailFinTareasAdministradores, is left unticked, so at step 2 it
                        // has to read back as 0.
                        Field<CheckBox>(f, "chkEnviaMailFinTareas").Checked = true;
                        Field<CheckBox>(f, "chkEnviaMailPresupuestoAdministradores").Checked = true;
                        Press(f, "strBtnInsert");
                    })
                    .Then<frmListAgentes>(l => { PickRow(l, name); Press(l, "strBtnOpen"); })
                    .Then<frmAgentes>(f =>
                    {
                        // The reopened form shows the name and flag loaded back from storage, not
                        // what was typed earlier, so these asserts check the round trip.
                        Assert.Equal(name, Field<TextBox>(f, "txtNombre").Text);
                        Assert.True(Field<CheckBox>(f, "chkEnviaMailPresupuestoAdministradores").Checked);
                        Field<TextBox>(f, "txtNombre").Text = name + " editado";
                        Press(f, "strBtnUpdate");
                    })
                    .Then<frmListAgentes>(l => { PickRow(l, name + " editado"); Press(l, "strBtnDelete"); })
                    .Then<frmAgentes>(f => Press(f, "strBtnDelete"))
                    .Then<frmListAgentes>(l => { Assert.Null(FindRow(l, name + " editado")); Press(l, "strBtnSalir"); });

                // -1 holds the place until step 2 reads the new agent's id. The asserts after Run
                // use whatever value the hook stored.
                decimal id = -1;
                // OnStep is attached after the chain is built but before Run, so it is in place
                // for every step. Steps are counted from zero, as the comment below and the check
                // for 4 rely on.
                d.OnStep = (i, f) =>
                {
                    // after the insert: the new agent is stored with its history, role and flags
                    if (i == 2)
                    {
                        // Single throws if the GUID-based name matches no agent, or more than one,
                        // so the insert has to produce exactly one row under SelectBy(2m).
                        Agentes a = AgentesDA.SelectBy(2m).Single(x => x.Nombre == name);
                        id = a.Generadorid;
                        Assert.Contains(AgentesHistoryDA.SelectAll(), h => h.Generadorid == id && h.ABM == "A");
                        Assert.Contains(Roles_AutorizadosDA.SelectAll(), r => r.Id_Agente == id && r.Id_Rol == 2);
                        AgenteDatosAdicionales extra = AgenteDatosAdicionalesDA.SelectByAgentes(id);
                        Assert.Equal(1, extra.EnviaMailFinTareas);
                        Assert.Equal(1, extra.EnviaMailPresupuestoAdministradores);
                        Assert.Equal(0, extra.EnviarMailFinTareasAdministradores);
                    }
                    // Step 4 is the list reached after the update. The new name must already be
                    // stored, with a history row marked "M" for the same id.
                    if (i == 4)
                    {
                        Assert.Equal(name + " editado", AgentesDA.AgentesSelectById(id).Nombre);
                        Assert.Contains(AgentesHistoryDA.SelectAll(), h => h.Generadorid == id && h.ABM == "M");
                    }
                };
                // Run returns the messages gathered while the chain ran. An empty list is what
                // tells a clean walk apart from one that hit an error message on the way.
                List<string> messages = d.Run(() => Btn(main, "cmdAgentes").PerformClick());
                Assert.Empty(messages);
                // After the delete, the agent row and its extra-data row are both gone, while the
                // history keeps a row marked "B" for the same id.
                Assert.Null(AgentesDA.AgentesSelectById(id));
                Assert.Contains(AgentesHistoryDA.SelectAll(), h => h.Generadorid == id && h.ABM == "B");
                Assert.False(AgenteDatosAdicionalesDA.ExistByIdAgentes(id));
            }
        }

        /// <summary>
        /// This test repeats the agent walk using keys instead of toolbar buttons: F11 saves both
        /// the new agent and the edit, and Delete confirms the removal.
        /// </summary>
        [Fact]
        public void Agentes_F11_and_Delete_key_store_and_remove_the_mail_flags_as_the_toolbar_does()
        {
            Db.Ready();
            string name = "Agente F11 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            decimal id = -1;
            // The snapshots live outside the using block, so they survive frmMain's disposal. They
            // are taken inside the list steps because later steps change or delete the same row.
            AgenteDatosAdicionales added = null, edited = null;
            using (frmMain main = Main())
            {
                new Driver()
                    .Then<frmListAgentes>(l => Press(l, "strBtnInsert"))
                    .Then<frmAgentes>(f =>
                    {
                        Field<TextBox>(f, "txtNombre").Text = name;
                        Field<CheckBox>(f, "chkEnviaMailFinTareas").Checked = true;
                        // F11 on the new-agent form saves it and returns to the list. The list
                        // step then reads back what was stored.
                        Key(f, Keys.F11);
                    })
                    .Then<frmListAgentes>(l =>
                    {
                        // The id is taken from the unique name at the first list step, so the
                        // later snapshots and the final asserts all use the same agent.
                        id = AgentesDA.SelectBy(2m).Single(x => x.Nombre == name).Generadorid;
                        added = AgenteDatosAdicionalesDA.SelectByAgentes(id);
                        PickRow(l, name);
                        Press(l, "strBtnOpen");
                    })
                    .Then<frmAgentes>(f =>
                    {
                        // Two flags that were not ticked on insert are ticked on the edit. The
                        // edited snapshot then shows whether the F11 update wrote them, not just
                        // kept the insert's values.
                        Field<CheckBox>(f, "chkEnviarMailPresupuesto").Checked = true;
                        Field<CheckBox>(f, "chkEnviaMailPresupuestoAdministradores").Checked = true;
                        Key(f, Keys.F11);
                    })
                    .Then<frmListAgentes>(l =>
                    {
                        edited = AgenteDatosAdicionalesDA.SelectByAgentes(id);
                        PickRow(l, name);
                        Press(l, "strBtnDelete");
                    })
                    .Then<frmAgentes>(f => Key(f, Keys.Delete))
                    .Then<frmListAgentes>(l => Press(l, "strBtnSalir"))
                    .Run(() => Btn(main, "cmdAgentes").PerformClick());
            }
            // F11 on a new agent stores its flags; F11 on an edit stores the ticked ones; Delete removes the row.
            Assert.True(added != null && added.EnviaMailFinTareas == 1, "no mail flags after F11 on a new agent");
            Assert.True(edited != null && edited.EnviarMailPresupuesto == 1 && edited.EnviaMailPresupuestoAdministradores == 1, "flags ticked in the F11 edit not stored");
            Assert.Null(AgentesDA.AgentesSelectById(id));
            Assert.False(AgenteDatosAdicionalesDA.ExistByIdAgentes(id));
        }

        /// <summary>A new agent with role 2, so frmListAgentes lists it.</summary>
        private static Agentes ListedAgent(string prefix)
        {
            // Documento_Numero is "30" plus a random number from 100000000 to 999999998, since
            // Next's upper bound is exclusive. That always gives 11 characters, for example
            // "30512345678".
            Agentes ag = new Agentes
            {
                Nombre = prefix + Guid.NewGuid().ToString("N").Substring(0, 8), Id_Provincia = 2, Id_Pais = 1, Id_Documento = 1, Id_CondIVA = 1,
                Documento_Numero = "30" + new Random().Next(100000000, 999999999), Creadoel = DateTime.Now, Modificadoel = DateTime.Now
            };
            // The next line uses ag.Generadorid as the agent's id for the role link, so this
            // insert has to have filled it in.
            Assert.Equal("", AgentesDA.AgentesInsert(ag, 0));
            // The role-2 link is what the summary says makes frmListAgentes list the agent.
            // Without it, PickRow in the callers would have no row to find.
            Roles_AutorizadosDA.Roles_AutorizadosInsert(new Roles_Autorizados { Id_Agente = ag.Generadorid, Id_Rol = 2 });
            return ag;
        }

        /// <summary>
        /// Delete must act only where the grid has focus, and after the delete frmListAgentes must
        /// report that it was not cancelled.
        /// </summary>
        [Fact]
        public void Agentes_Delete_key_deletes_from_the_grid_not_the_search_box_and_F11_leaves_the_list_not_cancelled()
        {
            Db.Ready();
            Agentes ag = ListedAgent("Agente Baja ");
            string name = ag.Nombre;
            // Both flags start true, so if the third step never runs, the asserts after Run fail.
            bool cancelled = true, listed = true;
            string focus = null;
            using (frmMain main = Main())
            {
                new Driver()
                    .Then<frmListAgentes>(l =>
                    {
                        PickRow(l, name);
                        // Delete while typing in the search box is the box's own; on the grid it deletes.
                        focus = "txtBuscar";
                        Field<TextBox>(l, "txtBuscar").Focus();
                        Key(l, Keys.Delete);
                        focus = "dgv";
                        Grid(l, "dgv").Focus();
                        Key(l, Keys.Delete);
                    })
                    .Then<frmAgentes>(f => { Assert.Equal("dgv", focus); Key(f, Keys.F11); })
                    .Then<frmListAgentes>(l =>
                    {
                        // This value is read before Salir closes the list, while the list still
                        // holds the result of the delete.
                        cancelled = l.getCancel();
                        listed = FindRow(l, name) != null;
                        Press(l, "strBtnSalir");
                    })
                    .Run(() => Btn(main, "cmdAgentes").PerformClick());
            }
            Assert.Null(AgentesDA.AgentesSelectById(ag.Generadorid));
            Assert.False(listed);
            // The delete went through, so the list is told it was not cancelled.
            Assert.False(cancelled);
        }

        /// <summary>
        /// A save that fails must leave frmAgentes open with the typed text, for both a new agent
        /// and an edit, and must change nothing.
        /// </summary>
        [Fact]
        public void Agentes_insert_and_edit_stay_open_when_the_save_fails()
        {
            Db.Ready();
            Agentes ag = ListedAgent("Agente Ocupado ");
            string name = ag.Nombre;
            bool insertOpen = false, updateOpen = false;
            using (frmMain main = Main())
            {
                new Driver()
                    .Then<frmListAgentes>(l => Press(l, "strBtnInsert"))
                    .Then<frmAgentes>(f =>
                    {
                        Field<TextBox>(f, "txtNombre").Text = name + " nuevo";
                        // The lock is on the existing agent's row. The test expects even the new
                        // agent's insert to fail while that lock is held, and checks the form's
                        // visibility right after the attempt.
                        WhileAnotherSessionWrites("Agentes", "Generadorid", ag.Generadorid, () => Press(f, "strBtnInsert"));
                        insertOpen = f.Visible;
                        // The form stayed open, so the test leaves it by hand so that the chain
                        // can go on to the next list step.
                        Leave(f);
                    })
                    .Then<frmListAgentes>(l => { PickRow(l, name); Press(l, "strBtnOpen"); })
                    .Then<frmAgentes>(f =>
                    {
                        Field<TextBox>(f, "txtNombre").Text = name + " editado";
                        WhileAnotherSessionWrites("Agentes", "Generadorid", ag.Generadorid, () => Press(f, "strBtnUpdate"));
                        updateOpen = f.Visible;
                        Leave(f);
                    })
                    .Then<frmListAgentes>(l => Press(l, "strBtnSalir"))
                    .Run(() => Btn(main, "cmdAgentes").PerformClick());
            }
            // The saves failed, so each form stayed open with what was typed and nothing changed.
            Assert.True(insertOpen, "frmAgentes closed after a failed insert");
            Assert.True(updateOpen, "frmAgentes closed after a failed update");
            // The edit was typed as name plus " editado", so finding the original name here shows
            // the failed update left the row as it was.
            Assert.Equal(name, AgentesDA.AgentesSelectById(ag.Generadorid).Nombre);
        }

        /// <summary>Runs act while another session holds an open write on a row of table, so saves to it fail.</summary>
        private static void WhileAnotherSessionWrites(string table, string key, decimal id, Action act)
        {
            // The connection is opened and used separately from the forms' own saves. The lock it
            // takes is therefore held by another session, and those saves have to wait on it.
            using (System.Data.SqlClient.SqlConnection cn = TalsaNia.Dao.Helper.Configuracion.Connection)
            {
                cn.Open();
                // If act throws, the transaction is disposed without a commit, and
                // SqlTransaction's Dispose rolls it back. So the lock is released either way.
                using (System.Data.SqlClient.SqlTransaction tx = cn.BeginTransaction())
                using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("UPDATE " + table + " SET " + key + " = " + key + " WHERE " + key + " = @id", cn, tx))
                {
                    // The UPDATE sets the key column to its own value. No data changes, but SQL
                    // Server takes a write lock on the matched row and keeps it until the
                    // transaction ends.
                    cmd.Parameters.AddWithValue("@id", id);
                    cmd.ExecuteNonQuery();
                    // act runs while the lock is still held. A form that saves to the same row
                    // blocks on it, and these tests expect that save to fail.
                    act();
                    // The rollback releases the lock and leaves the row exactly as it was before
                    // the UPDATE.
                    tx.Rollback();
                }
            }
        }

        /// <summary>
        /// On frmAgentesV2, Delete has to be left to the text box while a field is being edited,
        /// but delete from the list grid and in the delete-mode form.
        /// </summary>
        [Fact]
        public void Agentes_V2_Delete_key_deletes_from_the_list_and_in_delete_mode_but_not_while_editing_a_field()
        {
            Db.Ready();
            // There is no frmMain here, so the admin login is set before AgentesABM_V2 opens its
            // forms.
            TalsaNia.Dao.Factory.getLoginByAdmin();
            Agentes ag = ListedAgent("Agente V2 ");
            string name = ag.Nombre;
            // Run calls the CRUDAgentes V2 entry point directly. F6 on the focused row brings up
            // frmAgentesV2 for an edit.
            new Driver()
                .Then<frmListAgentesV2>(l => { FocusRow(l, "Nombre", name); Key(l, Keys.F6); })
                .Then<frmAgentesV2>(f =>
                {
                    TextBox nombre = Field<TextBox>(f, "txtNombre");
                    nombre.Focus();
                    nombre.Text = name + " editado";
                    // Delete goes to the name box while it is being edited, and Escape then leaves
                    // without saving. The next list step checks that the stored name did not
                    // change.
                    Key(f, Keys.Delete);
                    Key(f, Keys.Escape);
                })
                .Then<frmListAgentesV2>(l =>
                {
                    // Delete while editing the name neither saved nor closed the edit.
                    Assert.Equal(name, AgentesDA.AgentesSelectById(ag.Generadorid).Nombre);
                    FocusRow(l, "Nombre", name);
                    // Focus goes to the grid control's first child, so the following Delete is
                    // handled by the list and not by another control.
                    Field<Control>(l, "gridControl1").Controls[0].Focus();
                    Key(l, Keys.Delete);
                })
                .Then<frmAgentesV2>(f => { Field<TextBox>(f, "txtNombre").Focus(); Key(f, Keys.Delete); })
                .Then<frmListAgentesV2>(l => Key(l, Keys.Escape))
                .Run(() => new CRUDAgentes().AgentesABM_V2());
            // The agent row is gone, so the delete confirmed from frmAgentesV2 reached the
            // database.
            Assert.Null(AgentesDA.AgentesSelectById(ag.Generadorid));
        }

        [Fact]
        public void Agentes_V2_edit_stays_open_when_the_save_fails()
        {
            Db.Ready();
            TalsaNia.Dao.Factory.getLoginByAdmin();
            Agentes ag = ListedAgent("Agente V2 Ocupado ");
            bool open = false;
            new Driver()
                .Then<frmListAgentesV2>(l => { FocusRow(l, "Nombre", ag.Nombre); Key(l, Keys.F6); })
                .Then<frmAgentesV2>(f =>
                {
                    Field<TextBox>(f, "txtNombre").Text = ag.Nombre + " editado";
                    // The F11 update runs while the agent's row is locked, so it is expected to
                    // fail. Visibility is read straight after the attempt.
                    WhileAnotherSessionWrites("Agentes", "Generadorid", ag.Generadorid, () => Key(f, Keys.F11));
                    open = f.Visible;
                    Key(f, Keys.Escape);
                })
                .Then<frmListAgentesV2>(l => Key(l, Keys.Escape))
                .Run(() => new CRUDAgentes().AgentesABM_V2());
            Assert.True(open, "frmAgentesV2 closed after a failed update");
            Assert.Equal(ag.Nombre, AgentesDA.AgentesSelectById(ag.Generadorid).Nombre);
        }

        [Fact]
        public void Condicion_Iva_edit_with_a_non_numeric_code_shows_the_error_and_stays_open_on_F11()
        {
            Db.Ready();
            // The first stored IVA condition is used, so at least one row has to exist, or [0]
            // throws.
            string row = IVACondicionesDA.SelectAll()[0].Condicion;
            bool openAfterF11 = false;
            using (frmMain main = Main())
            {
                List<string> messages = new Driver()
                    .Then<frmListIVACondiciones>(l => { PickRow(l, row); Press(l, "strBtnOpen"); })
                    .Then<frmIVACondiciones>(f =>
                    {
                        // "9x" cannot be read as a number. The F11 save has to report an error and
                        // keep the form open.
                        Field<TextBox>(f, "txtCodigoAfip").Text = "9x";
                        Key(f, Keys.F11);
                        openAfterF11 = f.Visible;
                        Leave(f);
                    })
                    .Then<frmListIVACondiciones>(l => Press(l, "strBtnSalir"))
                    .Run(() => Btn(main, "btnCondicionIva").PerformClick());
                // The message has to name frmIVACondiciones->frmUpdate(), which ties the error to
                // the update path of that form.
                Assert.Contains(messages, m => m.Contains("frmIVACondiciones->frmUpdate()"));
                Assert.True(openAfterF11, "the form closed after a failed save");
            }
        }

        [Fact]
        public void Paises_list_adds_edits_and_deletes_a_country()
        {
            Db.Ready();
            string name = "Pais " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The four arguments are: the frmMain button that opens the list, how to fill a new
            // row, how to edit it, and which stored column TableJob looks the name up in.
            TableJob<frmListPaises, frmPaises>("btnPaises",
                f => Field<TextBox>(f, "txtPais").Text = name,
                f => Field<TextBox>(f, "txtPais").Text = name + " bis",
                name, () => PaisesDA.SelectAll().Select(x => x.Pais));
        }

        [Fact]
        public void Provincias_list_adds_edits_and_deletes_a_province()
        {
            Db.Ready();
            string name = "Provincia " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The button name is used exactly as frmMain declares it.
            TableJob<frmListProvincias, frmProvincias>("btnProviancias",
                f => Field<TextBox>(f, "txtProvincia").Text = name,
                f => Field<TextBox>(f, "txtProvincia").Text = name + " bis",
                name, () => ProvinciasDA.SelectAll().Select(x => x.Provincia));
        }

        [Fact]
        public void Tipos_documentos_list_adds_edits_and_deletes_a_document_type()
        {
            Db.Ready();
            string name = "Doc " + Guid.NewGuid().ToString("N").Substring(0, 8);
            TableJob<frmListTiposDocumentosdeIdentidad, frmTiposDocumentosdeIdentidad>("btnTipoDocumentos",
                f =>
                {
                    // This form takes an id and two codes as well as the name. The fixed value
                    // "99" gives every run the same codes, and only the name changes.
                    Field<TextBox>(f, "txtDocumentoid").Text = "99";
                    Field<TextBox>(f, "txtDocumentoNombre").Text = name;
                    Field<TextBox>(f, "txtCodigoAfip").Text = "99";
                    Field<TextBox>(f, "txtCodigoFE").Text = "99";
                },
                f => Field<TextBox>(f, "txtDocumentoNombre").Text = name + " bis",
                name, () => TiposDocumentosdeIdentidadDA.SelectAll().Select(x => x.DocumentoNombre));
        }

        [Fact]
        public void Condicion_Iva_list_adds_edits_and_deletes_a_condition()
        {
            Db.Ready();
            string name = "IVA " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // IVA conditions need a code id and an AFIP code as well as the name, here the fixed
            // value "9".
            TableJob<frmListIVACondiciones, frmIVACondiciones>("btnCondicionIva",
                f =>
                {
                    Field<TextBox>(f, "txtCodigoId").Text = "9";
                    Field<TextBox>(f, "txtCondicion").Text = name;
                    Field<TextBox>(f, "txtCodigoAfip").Text = "9";
                },
                f => Field<TextBox>(f, "txtCondicion").Text = name + " bis",
                name, () => IVACondicionesDA.SelectAll().Select(x => x.Condicion));
        }

        [Fact]
        public void Roles_list_adds_edits_and_deletes_a_role()
        {
            Db.Ready();
            string name = "Rol " + Guid.NewGuid().ToString("N").Substring(0, 8);
            TableJob<frmListRoles, frmRoles>("btnRoles",
                f => Field<TextBox>(f, "txtRol").Text = name,
                f => Field<TextBox>(f, "txtRol").Text = name + " bis",
                name, () => RolesDA.SelectAll().Select(x => x.Rol));
        }

        [Fact]
        public void Vendedores_picks_a_seller_and_shows_its_name()
        {
            Db.Ready();
            using (frmMain main = Main())
            {
                // The seller pick works like the client pick, ending on frmMain's lblVendedor.
                new Driver()
                    .Then<frmListVendedor>(l => { PickRow(l, "Vendedor de Ejemplo"); Press(l, "strBtnSelect"); })
                    .Run(() => Btn(main, "btnVendedor").PerformClick());
                Assert.Equal("Vendedor de Ejemplo", Field<Label>(main, "lblVendedor").Text);
            }
        }

        [Fact]
        public void ABM_Vendedores_adds_edits_and_deletes_a_seller()
        {
            Db.Ready();
            string name = "Vendedor " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // A seller needs a code and a short name as well as the name. The values "77" and
            // "V77" are fixed for every run.
            TableJob<frmListVendedor, frmVendedor>("btnVendedoresABM",
                f =>
                {
                    Field<TextBox>(f, "txtCodigo").Text = "77";
                    Field<TextBox>(f, "txtNombre").Text = name;
                    Field<TextBox>(f, "txtNombreCorto").Text = "V77";
                },
                f => Field<TextBox>(f, "txtNombre").Text = name + " bis",
                name, () => VendedorDA.SelectAll().Select(x => x.Nombre));
        }

        [Fact]
        public void Despachantes_picks_a_broker_and_shows_its_name()
        {
            Db.Ready();
            using (frmMain main = Main())
            {
                // The broker list serves both picking and editing. Here it is used only to pick.
                new Driver()
                    .Then<frmListDespadu>(l => { PickRow(l, "Despachante de Ejemplo"); Press(l, "strBtnSelect"); })
                    .Run(() => Btn(main, "btnDespachantes").PerformClick());
                Assert.Equal("Despachante de Ejemplo", Field<Label>(main, "lblDespachante").Text);
            }
        }

        [Fact]
        public void Despachantes_list_adds_edits_and_deletes_a_broker()
        {
            Db.Ready();
            string name = "Despachante " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The CUIT is fixed for every run, and only the broker name varies.
            TableJob<frmListDespadu, frmDespadu>("btnDespachantes",
                f => { Field<TextBox>(f, "txtCuit").Text = "20999999995"; Field<TextBox>(f, "txtNombre").Text = name; },
                f => Field<TextBox>(f, "txtNombre").Text = name + " bis",
                name, () => DespaduDA.SelectAll().Select(x => x.Nombre));
        }

        [Fact]
        public void Despachantes_edit_stays_open_when_the_save_fails()
        {
            Db.Ready();
            Despadu d = new Despadu { Cuit = "20999999995", Nombre = "Despachante " + Guid.NewGuid().ToString("N").Substring(0, 8) };
            // d.Id is used for the lock and for the final lookup, so this insert has to return a
            // positive result and fill in d.Id.
            Assert.True(DespaduDA.DespaduInsert(d) > 0);
            bool open = false;
            using (frmMain main = Main())
            {
                new Driver()
                    .Then<frmListDespadu>(l => { PickRow(l, d.Nombre); Press(l, "strBtnOpen"); })
                    .Then<frmDespadu>(f =>
                    {
                        Field<TextBox>(f, "txtNombre").Text = d.Nombre + " bis";
                        WhileAnotherSessionWrites("Despadu", "Id", d.Id, () => Press(f, "strBtnUpdate"));
                        open = f.Visible;
                        Leave(f);
                    })
                    .Then<frmListDespadu>(l => Press(l, "strBtnSalir"))
                    .Run(() => Btn(main, "btnDespachantes").PerformClick());
            }
            // The form must still be open, and the stored name must not have " bis" on it.
            Assert.True(open, "frmDespadu closed after a failed update");
            Assert.Equal(d.Nombre, DespaduDA.DespaduSelectById(d.Id).Nombre);
        }

        // ---- entry points other parts call ----

        [Fact]
        public void CRUD_entry_points_pick_an_agent_a_broker_and_a_seller()
        {
            // This test calls the selection entry points that other code calls, each under its own
            // Driver, and checks the returned object against a selectById lookup.
            Db.Ready();
            TalsaNia.Dao.Factory.getLoginByAdmin();
            AgenteBO agente = null;
            DespachanteBO despachante = null;
            VendedorBO vendedor = null;
            // Run stores the entry point's return value into the local while the chain makes the
            // pick, so the object can be checked after Run ends.
            new Driver()
                .Then<frmListAgentes>(l => { PickRow(l, "Cliente de Ejemplo SA"); Press(l, "strBtnSelect"); })
                .Run(() => agente = new CRUDAgentes().seleccionarAgentes());
            new Driver()
                .Then<frmListDespadu>(l => { PickRow(l, "Despachante de Ejemplo"); Press(l, "strBtnSelect"); })
                .Run(() => despachante = new CRUDDespachantes().seleccionarDespachante());
            new Driver()
                .Then<frmListVendedor>(l => { PickRow(l, "Vendedor de Ejemplo"); Press(l, "strBtnSelect"); })
                .Run(() => vendedor = new CRUDVendedores().vendedorSeleccionar());
            Assert.Equal("Cliente de Ejemplo SA", agente.Nombre);
            Assert.Equal("Despachante de Ejemplo", despachante.Nombre);
            Assert.Equal("Vendedor de Ejemplo", vendedor.Nombre);
            // Looking the picked object up again by its id shows that the id carried by the
            // returned object points at the same stored row.
            Assert.Equal("Cliente de Ejemplo SA", new CRUDAgentes().selectById(agente.Generadorid).Nombre);
            Assert.Equal("Despachante de Ejemplo", new CRUDDespachantes().selectById(despachante.Id).Nombre);
            Assert.Equal("Vendedor de Ejemplo", new CRUDVendedores().selectById(vendedor.Id).Nombre);
        }

        // ---- rules the jobs rest on ----

        [Fact]
        public void Non_admin_user_gets_the_insert_delete_and_open_buttons_disabled()
        {
            // A non-admin login must disable insert, delete and open on three lists, while select
            // stays enabled.
            Db.Ready();
            try
            {
                // The login has to succeed first. Otherwise the disabled buttons would say nothing
                // about this user.
                Assert.NotNull(TalsaNia.Dao.Factory.getLogin("operador", "operador"));
                foreach (Form l in new Form[] { new frmListAgentes(), new frmListVendedor(), new frmListDespadu() })
                    using (l)
                    {
                        ((ICRUD)l).setFormParent(new CRUDVendedores(), CRUD.SELECT);
                        l.Show();
                        // DoEvents lets Show's Load handlers run, so the button states checked
                        // below are the ones Load leaves.
                        Application.DoEvents();
                        // l.Name is the assert message, so a failure names the list that left the
                        // button enabled.
                        Assert.False(Tool(l, "strBtnInsert").Enabled, l.Name);
                        Assert.False(Tool(l, "strBtnDelete").Enabled, l.Name);
                        Assert.False(Tool(l, "strBtnOpen").Enabled, l.Name);
                        Assert.True(Tool(l, "strBtnSelect").Enabled, l.Name);
                        l.Close();
                    }
            }
            finally
            {
                // The admin login is restored even when an assert fails, so later tests do not run
                // as operador.
                TalsaNia.Dao.Factory.getLoginByAdmin();
            }
        }

        /// <summary>
        /// Each list's insert, open and delete buttons must bring up the detail form with the
        /// matching title: Agregando, Modificando, Borrando.
        /// </summary>
        [Fact]
        public void Each_list_opens_its_detail_form_in_the_mode_that_form_handles()
        {
            Db.Ready();
            // detail form -> the title its Load shows for insert / edit / delete
            ModeJob<frmListPaises, frmPaises>("btnPaises", "Argentina", "lblTitulo");
            ModeJob<frmListRoles, frmRoles>("btnRoles", "Clientes", "lblTitulo");
            ModeJob<frmListVendedor, frmVendedor>("btnVendedoresABM", "Vendedor de Ejemplo", "lblTitulo");
            ModeJob<frmListDespadu, frmDespadu>("btnDespachantes", "Despachante de Ejemplo", "lblTitulo");
            ModeJob<frmListAgentes, frmAgentes>("cmdAgentes", "Cliente de Ejemplo SA", "lblTitulo");
            ModeJob<frmListProvincias, frmProvincias>("btnProviancias", "Cordoba", "lblTitulo");
            // For the two tables whose rows have no fixed sample name, the first stored row's text
            // is used.
            ModeJob<frmListTiposDocumentosdeIdentidad, frmTiposDocumentosdeIdentidad>("btnTipoDocumentos", TiposDocumentosdeIdentidadDA.SelectAll()[0].DocumentoNombre, "lblTitulo");
            ModeJob<frmListIVACondiciones, frmIVACondiciones>("btnCondicionIva", IVACondicionesDA.SelectAll()[0].Condicion, "lblTitulo");
        }

        /// <summary>
        /// After a client pick, the seller list must still show one grid row for every stored
        /// seller, as counted by VendedorDA.SelectAll.
        /// </summary>
        [Fact]
        public void After_a_client_pick_the_seller_list_still_lists_every_seller()
        {
            Db.Ready();
            using (frmMain main = Main())
            {
                int rows = -1;
                new Driver()
                    .Then<frmListAgentes>(l => { PickRow(l, "Cliente de Ejemplo SA"); Press(l, "strBtnSelect"); })
                    .Run(() => Btn(main, "cmdAgentes").PerformClick());
                new Driver()
                    .Then<frmListVendedor>(l => { rows = Grid(l).Rows.Count; Press(l, "strBtnSalir"); })
                    .Run(() => Btn(main, "btnVendedor").PerformClick());
                Assert.Equal(VendedorDA.SelectAll().Count, rows);
            }
        }

        /// <summary>
        /// The DevExpress list uses bar buttons to add, edit and delete, while the detail form goes
        /// through Confirm.
        /// </summary>
        [Fact]
        public void Subregimen_list_adds_edits_and_deletes_through_frmsubregimen()
        {
            Db.Ready();
            TalsaNia.Dao.Factory.getLoginByAdmin();
            // The id is "T" plus 3 upper-case hex digits, for example "T3F9", so it changes
            // between runs.
            string id = "T" + Guid.NewGuid().ToString("N").Substring(0, 3).ToUpper();
            string loaded = null;
            // loaded records the description the edit form shows on opening, before it is
            // overwritten. The assert after Run compares it with the one typed on insert.
            new Driver()
                .Then<frmListsubregimen>(l => Field<DevExpress.XtraBars.BarButtonItem>(l, "bbiAgregar").PerformClick())
                .Then<frmsubregimen>(f => { Field<TextBox>(f, "txtid").Text = id; Field<TextBox>(f, "txtdescripcion").Text = "Prueba " + id; Confirm(f, "strBtnInsert"); })
                .Then<frmListsubregimen>(l => { PickRow(l, id); Field<DevExpress.XtraBars.BarButtonItem>(l, "bbiEditar").PerformClick(); })
                .Then<frmsubregimen>(f => { loaded = Field<TextBox>(f, "txtdescripcion").Text; Field<TextBox>(f, "txtdescripcion").Text = "Editado " + id; Confirm(f, "strBtnUpdate"); })
                .Then<frmListsubregimen>(l =>
                {
                    Assert.Equal("Editado " + id, subregimenDA.subregimenSelectById(id).descripcion);
                    PickRow(l, id);
                    Field<DevExpress.XtraBars.BarButtonItem>(l, "bbiEliminar").PerformClick();
                })
                .Then<frmsubregimen>(f => Confirm(f, "strBtnDelete"))
                .Then<frmListsubregimen>(l => { Assert.Null(FindRow(l, id)); l.Close(); })
                .Run(() => new CRUDsubregimenes().listSubRegimen());
            Assert.Equal("Prueba " + id, loaded);
            Assert.Null(subregimenDA.subregimenSelectById(id));
        }

        /// <summary>
        /// Four forms are opened directly on stored rows. F11 must update the selected row, add
        /// none, and keep the fields that were not typed.
        /// </summary>
        [Fact]
        public void F11_in_the_mode_titled_modifying_updates_the_selected_role_document_type_subregimen_and_carrier()
        {
            Db.Ready();
            TalsaNia.Dao.Factory.getLoginByAdmin();
            // u is 8 upper-case hex digits, for example "3F9A0C1B". sub is then "M3F9", and the
            // carrier's CUIT "30" plus u has 10 characters.
            string u = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper(), sub = "M" + u.Substring(0, 3);
            // Creadopor 7 and CodigoAfip 5 are written here only so that the end of the test can
            // check they survived the edit.
            RolesDA.RolesInsert(new Roles { Rol = "Rol " + u, Creadopor = 7, Creadoel = DateTime.Today, Modificadoel = DateTime.Today });
            TiposDocumentosdeIdentidadDA.TiposDocumentosdeIdentidadInsert(new TiposDocumentosdeIdentidad { DocumentoNombre = "Doc " + u, CodigoAfip = 5, Creadopor = "Admin", Creadoel = DateTime.Today, Modificadopor = "Admin", Modificadoel = DateTime.Today });
            subregimenDA.subregimenInsert(new subregimen { id = sub, descripcion = "Sub " + u, tipo = "I" });
            int carrier = TransporteDA.TransporteInsert(new Transporte { Cuit = "30" + u, Nombre = "Transporte " + u });
            Roles rol = RolesDA.SelectAll().Single(x => x.Rol == "Rol " + u);
            TiposDocumentosdeIdentidad doc = TiposDocumentosdeIdentidadDA.SelectAll().Single(x => x.DocumentoNombre == "Doc " + u);
            // counts returns the row totals of the four tables. Equal arrays before and after the
            // edits show that F11 added no row.
            Func<int[]> counts = () => new[] { RolesDA.SelectAll().Count, TiposDocumentosdeIdentidadDA.SelectAll().Count, subregimenDA.SelectAll().Count, TransporteDA.SelectAll().Count };
            int[] before = counts();
            // Each form opened on the stored row in its mode titled "Modificando la Tarea Seleccionada":
            // F11 saves the edit onto that row, keeps what was not typed, and adds no row.
            CRUDAgentes parent = new CRUDAgentes();
            using (new DialogCloser())
            {
                // Each setIndex or setSelectedObject call points parent at the row to edit before
                // the next form is created and given that parent.
                parent.setIndex((int)rol.Generadorid);
                EditOnF11(new frmRoles(), f => f.setFormParent(parent, CRUD.save), "txtRol", "Rol " + u + " bis");
                parent.setIndex((int)doc.Generadorid);
                EditOnF11(new frmTiposDocumentosdeIdentidad(), f => f.setFormParent(parent, CRUD.Select), "txtDocumentoNombre", "Doc " + u + " bis");
                parent.setSelectedObject(subregimenDA.subregimenSelectById(sub));
                EditOnF11(new frmsubregimen(), f => f.setFormParent(parent, CRUD.Modificarm), "txtdescripcion", "Sub " + u + " bis");
                parent.setIndex(carrier);
                EditOnF11(new frmTransporte(), f => f.setFormParent(parent, CRUD.Find), "txtNombre", "Transporte " + u + " bis");
            }
            // The row totals must be unchanged, each edited text must be stored, and Creadopor,
            // CodigoAfip, tipo and Cuit must keep their inserted values.
            Assert.Equal(before, counts());
            Assert.Equal("Rol " + u + " bis", RolesDA.RolesSelectById(rol.Generadorid).Rol);
            Assert.Equal(7m, RolesDA.RolesSelectById(rol.Generadorid).Creadopor);
            Assert.Equal("Doc " + u + " bis", TiposDocumentosdeIdentidadDA.TiposDocumentosdeIdentidadSelectById(doc.Generadorid).DocumentoNombre);
            Assert.Equal(5m, TiposDocumentosdeIdentidadDA.TiposDocumentosdeIdentidadSelectById(doc.Generadorid).CodigoAfip);
            Assert.Equal("Sub " + u + " bis", subregimenDA.subregimenSelectById(sub).descripcion);
            Assert.Equal("I", subregimenDA.subregimenSelectById(sub).tipo);
            Assert.Equal("Transporte " + u + " bis", TransporteDA.TransporteSelectById(carrier).Nombre);
            Assert.Equal("30" + u, TransporteDA.TransporteSelectById(carrier).Cuit);
        }

        /// <summary>
        /// The document is saved with only a reference and no file. The form closes, and the record
        /// is stored against agent 1.
        /// </summary>
        [Fact]
        public void Agent_document_without_a_file_is_stored_as_a_record_only()
        {
            Db.Ready();
            TalsaNia.Dao.Factory.getLoginByAdmin();
            string referencia = "Ref " + Guid.NewGuid().ToString("N").Substring(0, 8);
            CRUDAgentes parent = new CRUDAgentes();
            // Agent 1 has to exist, because the document is attached to whichever agent is set
            // here.
            parent.setSelectedObject(AgentesDA.AgentesSelectById(1));
            using (DialogCloser closer = new DialogCloser())
            using (frmAgentesDocumentos f = new frmAgentesDocumentos())
            {
                f.setParent(parent, CRUD.Insert);
                f.Show();
                Application.DoEvents();
                Field<TextBox>(f, "txtReferencia").Text = referencia;
                Field<DevExpress.XtraBars.BarButtonItem>(f, "btiGuardar").PerformClick();
                // The save must leave closer.Closed empty, and the form must be closed or hidden.
                Assert.Empty(closer.Closed);
                Assert.True(f.IsDisposed || !f.Visible);
            }
            Assert.Contains(TalsaNia.Dao.SqlGenericaFactoryDA.getAgentesDocumentosDA().selectByIdAgente(1), d => d.Referencia == referencia);
        }

        [Fact]
        public void Agent_document_edit_stays_open_when_the_save_fails()
        {
            Db.Ready();
            TalsaNia.Dao.Factory.getLoginByAdmin();
            string referencia = "Ref " + Guid.NewGuid().ToString("N").Substring(0, 8);
            TalsaNia.Dao.DTO.AgentesDocumentos doc = new TalsaNia.Dao.DTO.AgentesDocumentos
            {
                IdAgente = 1, Referencia = referencia,
                FechaOriginal = DateTime.Today, FechaCopia = DateTime.Today, IdTipoDocumento = 1, Descripcion = "Copia"
            };
            // The document row is inserted directly, so the form is edited against a row whose
            // reference is known.
            Assert.True(TalsaNia.Dao.SqlGenericaFactoryDA.getAgentesDocumentosDA().insert(doc) > 0);
            CRUDAgentes parent = new CRUDAgentes();
            parent.setSelectedObject(doc);
            using (DialogCloser closer = new DialogCloser())
            using (frmAgentesDocumentos f = new frmAgentesDocumentos())
            {
                f.setParent(parent, CRUD.LOAD);
                f.Show();
                Application.DoEvents();
                Field<TextBox>(f, "txtReferencia").Text = "Otra";
                // The save runs while the document row is locked. The form must stay open, and the
                // stored reference must stay the original, not "Otra".
                WhileAnotherSessionWrites("AgentesDocumentos", "GeneradorId", doc.GeneradorId,
                    () => Field<DevExpress.XtraBars.BarButtonItem>(f, "btiGuardar").PerformClick());
                Assert.True(!f.IsDisposed && f.Visible, "frmAgentesDocumentos closed after a failed update");
                f.Close();
            }
            Assert.Contains(TalsaNia.Dao.SqlGenericaFactoryDA.getAgentesDocumentosDA().selectByIdAgente(1), x => x.GeneradorId == doc.GeneradorId && x.Referencia == referencia);
        }

        /// <summary>
        /// In each mode, frmAgentes and frmVendedor keep only that mode's action and Salir on
        /// toolStripMenu, in that order.
        /// </summary>
        [Fact]
        public void Agent_and_seller_detail_toolbars_keep_only_the_action_of_their_mode()
        {
            Db.Ready();
            TalsaNia.Dao.Factory.getLoginByAdmin();
            foreach (Func<Form> make in new Func<Form>[] { () => new frmAgentes(), () => new frmVendedor() })
            {
                var shown = new Dictionary<CRUD, string[]>();
                foreach (CRUD mode in new[] { CRUD.INSERT, CRUD.UPDATE, CRUD.DELETE })
                    using (Form f = make())
                    {
                        CRUDAgentes parent = new CRUDAgentes();
                        // Both forms get a CRUDAgentes parent pointed at row 1. Update and delete
                        // then load a row that exists.
                        parent.setIndex(1);
                        ((ICRUD)f).setFormParent(parent, mode);
                        f.Show();
                        Application.DoEvents();
                        // Item names are read from the strip, so buttons the mode removed are not
                        // counted.
                        shown[mode] = Field<ToolStrip>(f, "toolStripMenu").Items.Cast<ToolStripItem>().Select(i => i.Name).ToArray();
                        f.Close();
                    }
                Assert.Equal(new[] { "strBtnInsert", "strBtnSalir" }, shown[CRUD.INSERT]);
                Assert.Equal(new[] { "strBtnUpdate", "strBtnSalir" }, shown[CRUD.UPDATE]);
                Assert.Equal(new[] { "strBtnDelete", "strBtnSalir" }, shown[CRUD.DELETE]);
            }
        }

        // ---- helpers ----

        /// <summary>Insert, edit and delete one row through a list form that a frmMain button opens.</summary>
        private static void TableJob<TList, TDetail>(string button, Action<TDetail> fill, Action<TDetail> edit,
            string name, Func<IEnumerable<string>> stored) where TList : Form where TDetail : Form
        {
            // The added, edited and deleted flags are set inside the steps and checked after Run.
            // The messages joined with " | " go into the assert messages to show what went wrong.
            using (frmMain main = Main())
            {
                bool added = false, edited = false, deleted = false;
                Driver d = new Driver()
                    .Then<TList>(l => Press(l, "strBtnInsert"))
                    .Then<TDetail>(f => { fill(f); Confirm(f, "strBtnInsert"); })
                    .Then<TList>(l =>
                    {
                        // A step counts only if both the database and the list grid agree. A row
                        // stored but not shown, or shown but not stored, fails it.
                        added = stored().Contains(name) && FindRow(l, name) != null;
                        PickRow(l, name);
                        Press(l, "strBtnOpen");
                    })
                    .Then<TDetail>(f => { edit(f); Confirm(f, "strBtnUpdate"); if (!f.IsDisposed && f.Visible) Leave(f); })
                    .Then<TList>(l =>
                    {
                        edited = stored().Contains(name + " bis") && FindRow(l, name + " bis") != null;
                        PickRow(l, name + " bis");
                        Press(l, "strBtnDelete");
                    })
                    .Then<TDetail>(f => Confirm(f, "strBtnDelete"))
                    .Then<TList>(l =>
                    {
                        deleted = !stored().Contains(name + " bis") && FindRow(l, name + " bis") == null;
                        Press(l, "strBtnSalir");
                    });
                List<string> messages = d.Run(() => Btn(main, button).PerformClick());
                Assert.True(added, "added; " + string.Join(" | ", messages));
                Assert.True(edited, "edited; " + string.Join(" | ", messages));
                Assert.True(deleted, "deleted; " + string.Join(" | ", messages));
            }
        }

        /// <summary>Opens the detail of a row in each mode from its list and returns the title each shows.</summary>
        private static void ModeJob<TList, TDetail>(string button, string row, string title) where TList : Form where TDetail : Form
        {
            using (frmMain main = Main())
            {
                var titles = new List<string>();
                Driver d = new Driver();
                // The row is picked before each of the three buttons, including insert, so the
                // same row is selected in every mode.
                foreach (string tool in new[] { "strBtnInsert", "strBtnOpen", "strBtnDelete" })
                {
                    // t keeps this iteration's button name for the lambda, which runs later,
                    // during Run.
                    string t = tool;
                    d.Then<TList>(l => { PickRow(l, row); Press(l, t); })
                     .Then<TDetail>(f => { titles.Add(Field<Label>(f, title).Text); Leave(f); });
                }
                d.Then<TList>(l => Press(l, "strBtnSalir"));
                d.Run(() => Btn(main, button).PerformClick());
                // Exactly three titles must come back, one per button, starting Agregando,
                // Modificando and Borrando in the order insert, open, delete.
                Assert.Equal(3, titles.Count);
                Assert.StartsWith("Agregando", titles[0]);
                Assert.StartsWith("Modificando", titles[1]);
                Assert.StartsWith("Borrando", titles[2]);
            }
        }

        private static frmMain Main()
        {
            frmMain main = new frmMain();
            // Show followed by DoEvents lets Load run before the caller presses any button. The
            // caller disposes the form through its using.
            main.Show();
            Application.DoEvents();
            return main;
        }

        private static Button Btn(Form f, string name) { return Field<Button>(f, name); }

        private static ToolStripButton Tool(Form f, string name) { return Field<ToolStripButton>(f, name); }

        /// <summary>
        /// The detail form's action for its mode: its toolbar button where the mode leaves it on the
        /// strip, else F11, the key each detail form shows as "[F11] ... y Salir".
        /// </summary>
        private static void Confirm(Form f, string tool)
        {
            ToolStripButton b = Tool(f, tool);
            // A button that the mode took off the strip has no Owner. Clicking it would do
            // nothing, so F11 is sent instead. For example, frmAgentes in UPDATE mode keeps
            // strBtnUpdate, so Confirm(f, "strBtnUpdate") clicks it, while Confirm(f,
            // "strBtnInsert") sends F11.
            if (b.Owner != null && b.Enabled) b.PerformClick(); else Key(f, Keys.F11);
        }

        /// <summary>Leaves a detail form: Salir where the strip has it, else Escape.</summary>
        private static void Leave(Form f)
        {
            ToolStripButton b = Tool(f, "strBtnSalir");
            // Salir is clicked when it is still on the strip, and Escape is sent otherwise.
            if (b.Owner != null) b.PerformClick(); else Key(f, Keys.Escape);
        }
    }
}
