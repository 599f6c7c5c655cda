using System;
using System.Collections.Generic;
using TalsaNia.Dao;
using TalsaNia.Dao.Helper;

namespace Privenex.Examples
{
    /// <summary>
    /// Part 005 (TalsaNia.Dao): logs in, reads the rights of a few modules, lists the users, then
    /// adds a client, changes it, lists the clients and deletes it again, printing what each call
    /// returns.
    /// </summary>
    public static class Part005
    {
        public static void Run()
        {
            // Login: the current user stays in Factory for the permission checks.
            Usuarios user = Factory.getLogin("Admin", "Admin");
            if (user == null)
            {
                Console.WriteLine("Login Admin failed");
                return;
            }
            Console.WriteLine("Login: " + user.UsuarioSmartID + " (" + user.UsuarioNombre + "), Usuarioid " + user.Usuarioid
                + ", NivelId " + user.NivelId + ", Grupoid " + user.Grupoid + ", admin " + user.esAdmin());

            // Rights per module (105 users, 106 clients, 107 reports, 100 budgets).
            foreach (int modulo in new int[] { 105, 106, 107, 100 })
            {
                AccesosPerfiles a = Factory.getAccesosPerfilesPorModulo(modulo);
                Console.WriteLine(a == null ? "Module " + modulo + ": no profile"
                    : "Module " + modulo + ": Alta " + a.Alta + " Baja " + a.Baja + " Modificacion " + a.Modificacion
                      + " Consulta " + a.Consulta + " Autorizacion " + a.Autorizacion);
            }
            Console.WriteLine("Clients helper (106): Alta " + PermisosFactory.getPermisosClientes().Alta()
                + ", Users helper (105): Consulta " + HelperUsers.Consulta());

            // Users with their level and group names.
            List<UsuariosEx> usuarios = UsuariosDA.SelectAllEx();
            Console.WriteLine("Users: " + usuarios.Count);
            foreach (UsuariosEx u in usuarios)
            {
                Console.WriteLine("  " + u.Usuarioid + " " + u.UsuarioSmartID + " - " + u.UsuarioNombre + " (" + u.NivelDescripcion + ", " + u.GrupoNombre + ")");
            }

            // A new client: sp_Agentes_Ins_Upd with 0 inserts and gives back the key; role 2 = clients.
            Agentes agente = new Agentes();
            agente.Nombre = "Ejemplo Importaciones SA";
            agente.Tipo = "P. Juridica";
            agente.Direccion = "Av. de Mayo 100";
            agente.Ciudad = "Buenos Aires";
            agente.Id_Provincia = 2;
            agente.Id_Pais = 1;
            agente.Id_Documento = 1;
            agente.Documento_Numero = "30700000016";
            agente.Id_CondIVA = 1;
            agente.Id_Cond_Comercial = 1;
            agente.Mails = "compras@example.com";
            string control = AgentesDA.AgentesInsert(agente, 0);
            Console.WriteLine("Insert agent: control '" + control + "', Generadorid " + agente.Generadorid);
            Roles_Autorizados rol = new Roles_Autorizados();
            rol.Id_Agente = agente.Generadorid;
            rol.Id_Rol = 2;
            Console.WriteLine("Give role 2: " + Roles_AutorizadosDA.Roles_AutorizadosInsert(rol));

            // Change it and read it back by CUIT.
            Agentes leido = AgentesDA.SelectByCuit("30700000016");
            leido.Telefonos = "011-4333-0000";
            Console.WriteLine("Update agent: " + AgentesDA.AgentesUpDate(leido) + " row(s)");
            leido = AgentesDA.AgentesSelectById(agente.Generadorid);
            Console.WriteLine("Read back: " + leido.Codigo + " " + leido.Nombre + ", CUIT " + leido.Documento_Numero + ", tel " + leido.Telefonos);

            // Agents by role.
            foreach (Agentes a in AgentesDA.SelectBy(2m))
            {
                Console.WriteLine("  client " + a.Generadorid + " " + a.Nombre + " " + a.Documento_Numero);
            }

            // Delete: sp_Agentes_Del answers how many agents it removed.
            Console.WriteLine("Delete agent: " + AgentesDA.DeleteByGeneradorId(agente.Generadorid));
            Console.WriteLine("Clients left: " + AgentesDA.SelectBy(2m).Count);
        }
    }
}
