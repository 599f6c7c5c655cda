/*
 * Gates a form and its toolbar by the current profile's access flags for one fixed module, and
 * supplies input checks for forms. HelperUsers fetches the access record from
 * Factory.getAccesosPerfilesPorModulo for module 105 on every check. A null record, or any flag
 * other than the string "1", counts as denied and either closes the form, disables toolbar
 * buttons, or shows a message and returns false. HelperValidation holds independent static checks
 * for date pairs, CUIT check digits, email addresses, numeric strings and ErrorProvider state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Privenex.Users.DTO;

namespace Privenex.Users.Helper
{
    public static  class HelperUsers 
     {
        /// <summary>
        /// True only when every bit of value is also set in _toolbar, so a combined mask such as
        /// Insert | Delete matches both Insert and Delete.
        /// </summary>
        private static bool isToolBar(eToolBar _toolbar, eToolBar value)
        {
            return ((_toolbar & value) == value);
        }

        /// <summary>
        /// Looks the button up by its Name. The ToolStripItemCollection string indexer returns null
        /// for an unknown name, so a toolbar without that button is left untouched.
        /// </summary>
        private static void DisableItemToolBar(ToolStrip toolStripBar, string nameItem)
        {
            if (toolStripBar.Items[nameItem] != null) {

                toolStripBar.Items[nameItem].Enabled = false;
            }
        }

        private static int getIdModulo()
        {
            return 105;
        }

        /// <summary>
        /// Tests each eToolBar flag in turn and disables the button whose name pairs with it. One
        /// call with a combined mask therefore disables several buttons, and flags not listed here
        /// have no effect.
        /// </summary>
        public static void DisableItemToolBar(ToolStrip toolStripBar, eToolBar _toolbar) 
        {
            if(isToolBar(_toolbar,eToolBar.Open))
            {
                DisableItemToolBar(toolStripBar, "strBtnOpen");
            }
            if(isToolBar(_toolbar,eToolBar.Insert))
            {
                DisableItemToolBar(toolStripBar, "strBtnInsert");
            }
            if(isToolBar(_toolbar,eToolBar.Delete))
            {
                DisableItemToolBar(toolStripBar, "strBtnDelete");
            }
            if(isToolBar(_toolbar,eToolBar.Update))
            {
                DisableItemToolBar(toolStripBar, "strBtnUpdate");
            }
            if(isToolBar(_toolbar,eToolBar.Save))
            {
                DisableItemToolBar(toolStripBar, "strBtnSave");
            }
            if(isToolBar(_toolbar,eToolBar.List))
            {
                DisableItemToolBar(toolStripBar, "");
            }
            if(isToolBar(_toolbar,eToolBar.Search))
            {
                DisableItemToolBar(toolStripBar, "strBtnSearch");
            }
            if(isToolBar(_toolbar,eToolBar.Print))
            {
                DisableItemToolBar(toolStripBar, "strBtnPrint");
            }
            if (isToolBar(_toolbar, eToolBar.Close))
            {
                DisableItemToolBar(toolStripBar, "strBtnSalir");
            }
            if (isToolBar(_toolbar, eToolBar.Select))
            {
                DisableItemToolBar(toolStripBar, "strBtnSelect");
            }
            if (isToolBar(_toolbar, eToolBar.EmailGo))
            {
                DisableItemToolBar(toolStripBar, "strBtnEmailGo");
            }
            if (isToolBar(_toolbar, eToolBar.EditSchedule))
            {
                DisableItemToolBar(toolStripBar, "strBtnEditSchedule");
            }
            if (isToolBar(_toolbar, eToolBar.DeleteSchedule))
            {
                DisableItemToolBar(toolStripBar, "strBtnDeleteSchedule");
            }
            if (isToolBar(_toolbar, eToolBar.AddSchedule))
            {
                DisableItemToolBar(toolStripBar, "strBtnAddSchedule");
            }

            
        }

        /// <summary>
        /// Applies the module's access record to a form: a null record, or Autorizacion other than
        /// "1", shows a message and closes the form. Otherwise a Consulta other than "1" closes it
        /// too, but the method does not return, so the remaining checks still run against the
        /// closing form. Alta, Baja and Modificacion denials disable the Insert, Delete and Open
        /// buttons respectively.
        /// </summary>
        public static void setPermisos(Form frm,ToolStrip toolStripBar)
        {

            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()) != null)
            {

                if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Autorizacion != "1")
                {
                    MessageBox.Show("No tiene permiso para ingresar en el modulo", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    frm.Close();
                }
                else
                {
                    if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Consulta != "1")
                    {
                        MessageBox.Show("No tiene permiso para consultas en el modulo", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        frm.Close();
                    }
                    if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Alta != "1")
                    {
                        DisableItemToolBar(toolStripBar, eToolBar.Insert);
                    }

                    if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Baja != "1")
                    {
                        DisableItemToolBar(toolStripBar, eToolBar.Delete);
                    }
                    if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Modificacion != "1")
                    {
                        DisableItemToolBar(toolStripBar, eToolBar.Open);
                    }
                }
            }
            else {
                MessageBox.Show("No tiene permiso para ingresar en el modulo", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                frm.Close();
            }
        }

        /// <summary>
        /// Returns true only when the record exists and Alta is exactly "1". A null record and any
        /// other value, including null or "0", show the same message and return false.
        /// </summary>
        public static bool Alta() 
        {

            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()) != null)
            {
                if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Alta != "1")
                    {
                        MessageBox.Show("No posee permisos para agregar datos en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                    else
                       return true;
                }
            else
            {
                MessageBox.Show("No posee permisos para agregar datos en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return false;
            }
        }


        /// <summary>
        /// Same pattern as Alta but for the Baja flag, with a message about deleting.
        /// </summary>
        public static bool Baja()
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()) != null)
            {
                if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Baja != "1")
                {
                    MessageBox.Show("No posee permisos para eliminar datos en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return false;
                }
                else
                    return true;
            }
            else
            {
                MessageBox.Show("No posee permisos para eliminar datos en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        /// <summary>
        /// Same pattern for Modificacion; setPermisos maps a denial of this flag to the Open
        /// button.
        /// </summary>
        public static bool Modificacion()
        {

            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()) != null)
            {
                if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Modificacion != "1")
                {
                    MessageBox.Show("No posee permisos para modificar datos en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return false;
                }
                else
                    return true;
            }
            else
            {
                MessageBox.Show("No posee permisos para modificar datos en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return false;
            }
        }


        public static bool Consulta()
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()) != null)
            {
                if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Consulta != "1")
                {
                    MessageBox.Show("No posee permisos de consulta en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return false;
                }
                else
                    return true;
            }
            else
            {
                MessageBox.Show("No posee permisos de consulta en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        /// <summary>
        /// Same pattern for Autorizacion, the flag setPermisos checks first to decide whether the
        /// form may stay open.
        /// </summary>
        public static bool Autorizado()
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()) != null)
            {
                if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Autorizacion != "1")
                {
                    MessageBox.Show("No posee autoriazacion para ingresar en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return false;
                }
                else
                    return true;
            }
            else
            {
                MessageBox.Show("No posee autoriazacion para ingresar en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

    }

    public static class HelperValidation {

        /// <summary>
        /// Compares only month and day, so two dates in different years with the same month and day
        /// return true, and the time of day is ignored.
        /// </summary>
        public static bool esFechaTareaDiaria(DateTime fechaInicio, DateTime fechaFin)
        {
            
            if ((fechaInicio.Month != fechaFin.Month) || (fechaInicio.Day != fechaFin.Day))
        	    {
                    return false;
	            }
            return true;
        }

        /// <summary>
        /// Strict comparison: equal start and end values return false.
        /// </summary>
        public static bool FechaFinCorrecta(DateTime fechaInicio, DateTime fechaFin)
        {
            if (fechaInicio < fechaFin)
             { 
                 return true;
                }
            return false;
        }


        /// <summary>
        /// Weights the first ten digits 5,4,3,2,7,6,5,4,3,2 and takes the sum modulo 11; remainder
        /// 0 gives 0, remainder 1 gives 9, any other gives 11 minus it. For 2012345678 the products
        /// sum to 148, and 148 mod 11 is 5, so the digit is 6. The input needs at least ten digit
        /// characters, or int.Parse or the index throws.
        /// </summary>
        private static int CalcularDigitoCuit(string cuit)
        {

            int[] mult = new int[] { 5, 4, 3, 2, 7, 6, 5, 4, 3, 2 };
            char[] nums = cuit.ToCharArray();

            int total = 0;
            for (int i = 0; i < mult.Length; i++)
            {
                total += int.Parse(nums[i].ToString()) * mult[i];
            }

            int resto = total % 11;

            return resto == 0 ? 0 : resto == 1 ? 9 : 11 - resto;

        }

        /// <summary>
        /// Blank or whitespace-only input returns false, and anything else goes to isCuitValido,
        /// which strips hyphens. Trim on a null value throws, so callers must pass a string.
        /// </summary>
        public static bool isValidCuit(string value) { 
            if(value.Trim().Length>0)
                
                return isCuitValido(value);
            
            return false;
            }

        /// <summary>
        /// Blank input is valid here, unlike in isValidEmail; otherwise the trimmed value must
        /// match the pattern. It accepts a quoted local part, or letters, digits and listed symbols
        /// without consecutive dots ending on a letter or digit. After the @ it takes either a
        /// bracketed four-part numeric literal or dot-separated labels ending in a 2 to 6 letter
        /// suffix.
        /// </summary>
        public static bool isValidEmailOptativo(string value) {
            bool resp=false;
            if (value.Trim().Length > 0) { 
                resp = Regex.IsMatch(value.Trim(), @"^(?(\"")(\"".+?\""@)|(([0-9a-zA-Z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-zA-Z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,6}))$");
            
            }
            else
                resp = true;

            return resp;
        
        }

        /// <summary>
        /// Same pattern as isValidEmailOptativo, but blank input returns false.
        /// </summary>
        public static bool isValidEmail(string value) {
          bool resp=false;
            if (value.Trim().Length > 0) { 
                resp = Regex.IsMatch(value.Trim(), @"^(?(\"")(\"".+?\""@)|(([0-9a-zA-Z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-zA-Z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,6}))$");

            }
            return resp;
        }


        /// <summary>
        /// Validates through isValidNumeric and then parses again. "0" returns true, "-0.5" returns
        /// false, and unparseable text returns false.
        /// </summary>
        public static bool isValidPositiveNumericIncludeZero(string value)
        {

            if (HelperValidation.isValidNumeric(value))
            {
                decimal valu = Decimal.Parse(value);
                if (valu >= 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false; ;
        }

        /// <summary>
        /// Like the include-zero variant but strict: "0" returns false and "0.01" returns true.
        /// </summary>
        public static bool isValidPositiveNumeric(string value)
        {
            if (HelperValidation.isValidNumeric(value))
            {
                decimal valu = Decimal.Parse(value);
                if (valu > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false; ;
        }

        /// <summary>
        /// Decimal.Parse uses the current culture, so the accepted decimal and group separators
        /// depend on machine settings. Null, empty or malformed text throws and is caught as false.
        /// </summary>
        public static bool isValidNumeric(string value)
        {
            decimal valu = 0;
            try
            {
                valu = Decimal.Parse(value);
                return true;
            }
            catch
            {
                return false;
            }

        }


        /// <summary>
        /// Out-of-range values such as 3000000000 make int.Parse throw OverflowException and return
        /// false, as do null and decimals like "1.5".
        /// </summary>
        public static bool isValidInteguer(string value)
        {

            try
            {
                int.Parse(value);
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Checks only the controls directly in the collection, not their children. The first
        /// control with a non-empty error message makes the form invalid.
        /// </summary>
        public static bool isValidForm(Control.ControlCollection controls, ErrorProvider errorProvider)
        {
            foreach (Control ctrl in controls)
            {
                if (errorProvider.GetError(ctrl) != "")
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Blank input returns false; otherwise the result is true when the pattern matches
        /// anywhere in the value, because the match is not anchored.
        /// </summary>
        private static  bool isInRangue(string value, string regexString)
        {

            if (value.Trim().Length > 0) { 
                Match match =  Regex.Match(value, regexString);
                return match.Success;
            }
            else
                return false;
        }

        
        /// <summary>
        /// The pattern matches any single character that is not an ASCII letter or digit, so
        /// "abc123" returns false and "12-3" returns true.
        /// </summary>
        private static bool isPrivenexNumeric(string value)
        {

            return HelperValidation.isInRangue(value, "[^a-zA-Z0-9]");
        }

        /// <summary>
        /// Returns false for null. For example, "20-12345678-6" becomes "20123456786" and passes,
        /// because the computed digit 6 equals its last digit.
        /// </summary>
        private static bool isCuitValido(string cuit)
        {
            if (cuit == null)
                return false;

            cuit = cuit.Replace("-", string.Empty).Trim();

            // Surrounding spaces are ignored; the rest must be exactly 11 digits before the
            // digit calculation.
            if (cuit.Length != 11 || !Regex.IsMatch(cuit, "^[0-9]{11}$")) return false;

            var digitoVerificador = CalcularDigitoCuit(cuit);
            // Substring(10) is the eleventh character, compared as an integer with the computed
            // digit.
            var ultimoDigito = int.Parse(cuit.Substring(10));

            return digitoVerificador == ultimoDigito;
        }


    }
}
