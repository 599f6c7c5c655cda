/*
 * Checks a Personas record against five conditions and builds text naming the ones it fails. Both
 * methods test the same conditions, so a change to one check must be copied to the other to keep
 * the result and the message in agreement.
 */
using Privenex.DAO;

namespace Privenex.DAO.Seguimiento
{
    public static class PersonaDA
    {
        /// <summary>
        /// True only when Apellido, Nombre, Cuit and Email all differ from "" and IdCondicionIva is
        /// above zero; a null text is not equal to "" and so passes.
        /// </summary>
        public static bool esValidoParaCrearCarpeta(Personas persona)
        {
            bool valido = false;

            valido = persona.Apellido != "";
            valido = valido && persona.Nombre != "";
            valido = valido && persona.Cuit != "";
            valido = valido && persona.Email != "";
            valido = valido && persona.IdCondicionIva > 0;

            return valido;
        }

        /// <summary>
        /// Builds a message from the same five checks as esValidoParaCrearCarpeta, in the same
        /// order. Each check that fails adds its field name to the text.
        /// </summary>
        public static string getMsgNoValidoCarpeta(Personas persona)
        {
            string mensaje = "";

            bool noValido = false;
            noValido = true;
            mensaje = " \n para poder crear una Operación\n ";
            if (persona.Apellido == "")
            {
                mensaje = mensaje + "Apellidos ";
                noValido = true;
            }
            // Later fields are added with a leading comma. With Apellido filled and Nombre and
            // Email empty, the text ends in ", Nombre , Email ".
            if (persona.Nombre == "")
            {
                mensaje = mensaje + ", Nombre ";
                noValido = true;
            }
            if (persona.Cuit == "")
            {
                mensaje = mensaje + ", Cuit ";
                noValido = true;
            }
            if (persona.Email == "")
            {
                mensaje = mensaje + ", Email ";
                noValido = true;
            }
            if (persona.IdCondicionIva <= 0)
            {
                mensaje = mensaje + ", CondicionIva ";
                noValido = true;
            }
            
            if (noValido)
            {
                return mensaje;
            }
            else
            {
                return "";
            }

        }
    }
}
