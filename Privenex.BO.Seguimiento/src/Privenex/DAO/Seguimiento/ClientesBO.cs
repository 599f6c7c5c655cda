/*
 * Static checks that an AgenteBO client record is complete enough for two actions: sending a
 * budget by e-mail and creating an operation folder. Each action has a boolean check and a
 * companion method that builds a Spanish message listing the missing fields. Callers test with the
 * check first and show the message when it fails. A null client makes both checks return false,
 * and makes both message builders return a prompt asking for a client or a filled-in form.
 */
using System;
using System.Collections.Generic;

using Privenex.AgentesRoles.BO;


namespace Privenex.DAO.Seguimiento
{
    public static class ClientesBO
    {
        /// <summary>
        /// Checks the same fields that the message below lists: name, CUIT, e-mail and VAT
        /// condition.
        /// </summary>
        public static Boolean esValidoSendMail(AgenteBO agenteBo)
        {
            Boolean retorno = false;

            // A null agent skips every field test and returns the initial false.
            if (agenteBo != null)
            {
                // Each later test is ANDed onto retorno, so once one field fails the result stays
                // false.
                retorno = (agenteBo.Nombre.Trim() != "");
                retorno = retorno && !String.IsNullOrWhiteSpace(agenteBo.Documento_Numero);
                retorno = retorno && !String.IsNullOrWhiteSpace(agenteBo.Mails);
                // A condition id of zero passes here; only negative ids fail.
                retorno = retorno && agenteBo.Id_CondIVA >= 0;
                return retorno;
            }
            else
            {
                return retorno;
            }

        }

        public static String getMsgNoValidoSendMail(AgenteBO agente)
        {
            String error = "";
            Boolean bValid = false;
            bValid = true;
            error = "para poder enviar el Presupuesto por eMail:\n ";

            if (agente != null)
            {
                // Each missing field appends its label followed by a comma and one or two spaces,
                // building the list after the fixed header.
                if (agente.Nombre.Trim().Length == 0) { error += "Nombre,  "; bValid = true; }
                if (String.IsNullOrWhiteSpace(agente.Documento_Numero)) { error += "Cuit,  "; bValid = true; }
                if (String.IsNullOrWhiteSpace(agente.Mails)) { error += "Email, "; bValid = true; }
                if (agente.Id_CondIVA < 0) { error += "Condicion Iva, "; bValid = true; }
    
                if (bValid)
                {
                    // Removes the character two places before the end. With "Email, " last, that
                    // is the comma. With "Nombre,  " or "Cuit,  " last, it is the first of the two
                    // trailing spaces.
                    error = error.Remove(error.Length - 2, 1);
                }
                else
                {
                    error = "";
                }

                return error;
            }
            else
            {
                // Returned when no client is given, in place of the field list.
                error = "Debe seleccionar un cliente antes de enviar el email con el presupuesto.\n ";
                return error;
            }
            

        }
        
        public static Boolean esValidoParaCrearCarpeta(AgenteBO agenteBo)
        {
            Boolean esValido = false;
            if (agenteBo != null)
            {
                // Name and document are compared with "" as they are, untrimmed, so
                // whitespace-only values pass here although the message builder trims before
                // testing.
                esValido = agenteBo.Nombre != "";
                esValido = esValido && agenteBo.Documento_Numero != "";
                // Requires a positive VAT condition id, so 0 fails here even though the e-mail
                // check accepts it.
                esValido = esValido && agenteBo.Id_CondIVA > 0;
                return esValido;
            }
            else
            {
                return esValido;
            }
          
        }

        public static String getMsgNoValidoCarpeta(AgenteBO agente)
        {
            String error = "";
            Boolean bValid = false;
            bValid = true;
            error = "para poder crear una Operación\n ";
            if (agente != null)
            {
                if (agente.Nombre.Trim().Length == 0) { error += "Nombre y Apellidos,  "; bValid = true; }
                if (agente.Documento_Numero.Trim().Length == 0) { error += "Cuit,  "; bValid = true; }
                // Only negative ids are listed, so an id of 0 fails the check above without
                // appearing in this message.
                if (agente.Id_CondIVA < 0) { error += "CondicionIva, ";  bValid = true; }


                if (bValid)
                {
                    // Same trim as in the e-mail message: with "CondicionIva, " last the comma
                    // goes, and with "Cuit,  " last one of its two spaces goes.
                    error = error.Remove(error.Length - 2, 1);
                    return error;
                }
                else
                {
                    return "";
                }
            }
            else
            {
                error = "Debe completar el formulario para crear una operación.";
                return error;
            }
        }
    }
}
