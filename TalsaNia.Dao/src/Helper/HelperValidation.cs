using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TalsaNia.Dao.Helper
{
	public static class HelperValidation
	{
        /// <summary>
        /// Only month and day are compared, so the year is ignored: 2023-05-10 and 2024-05-10 count
        /// as the same day, and times of day are ignored too.
        /// </summary>
        public static bool esFechaTareaDiaria(DateTime fechaInicio, DateTime fechaFin)
        {
            if (fechaInicio.Month != fechaFin.Month || fechaInicio.Day != fechaFin.Day)
                return false;
            return true;
        }

        /// <summary>
        /// Strict comparison: equal start and end return false, so a zero-length range is rejected.
        /// </summary>
        public static bool FechaFinCorrecta(DateTime fechaInicio, DateTime fechaFin)
        {
            if (fechaInicio < fechaFin)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Caller must pass at least ten digit characters with dashes already removed; a non-digit
        /// throws FormatException from int.Parse.
        /// </summary>
        private static int CalcularDigitoCuit(string cuit) 
        {
            // Weights for the first ten digits, each digit multiplied by its weight and summed.
            int[] mult = new[] { 5, 4, 3, 2, 7, 6, 5, 4, 3, 2 };

            char[] nums = cuit.ToCharArray();

            int total = 0;

            for (int i = 0; i < mult.Length; i++)
                total += int.Parse(nums[i].ToString()) * mult[i];

            // Example: a sum of 100 gives remainder 1, so the expected check digit is 9; remainder
            // 0 gives 0; otherwise 11 minus the remainder.
            var resto = total % 11;

            return resto == 0 ? 0 : resto == 1 ? 9 : 11 - resto;
        }

		/// <summary>
		/// An empty or blank value returns false; a null value throws on Trim before the null check
		/// in isCuitValido is reached.
		/// </summary>
		public static bool isValidCuit(string value)
		{
			if (value.Trim().Length > 0)
			{
                return isCuitValido(value);
			}
			else
			{
				return false;
			}
		}

        /// <summary>
        /// Funcion de validacion de email opcional solo se valida la sintaxis
        /// </summary>
        /// <param name="value">value</param>
        /// <returns>true o false</returns>
        public static bool isValidEmailOptativo(string value)
        {
            // Blank input counts as valid because the field is optional; null throws on Trim.
            if (value.Trim().Length > 0)
                return Regex.IsMatch(value.Trim(), @"^(?(\"")(\"".+?\""@)|(([0-9a-zA-Z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-zA-Z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,6}))$");
            else
                return true;
        }
		#region IS

		public static bool isValidEmail(string value)
		{
			// Same pattern as the optional variant, but blank input is rejected here.
			if (value.Trim().Length > 0)
                return Regex.IsMatch(value.Trim(), @"^(?(\"")(\"".+?\""@)|(([0-9a-zA-Z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-zA-Z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,6}))$");
			else
				return false;
		}

        public static bool isValidPositiveNumericIncludeZero(string value)
        {
            if (isValidNumeric(value))
            {
                // Safe to parse again because isValidNumeric just confirmed it parses under the
                // same current culture.
                decimal d = decimal.Parse(value);
                if (d >= 0)
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }

        }

        public static bool isValidPositiveNumeric(string value)
        {
            if (isValidNumeric(value))
            {
                decimal d = decimal.Parse(value);
                if (d > 0)
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }

        }
		
		/// <summary>
		/// Uses the current culture's separators, so "1,5" and "1.5" may be judged differently on
		/// different machines; null returns false because the parse throws.
		/// </summary>
		public static bool isValidNumeric(string value)
		{			
			decimal d = new decimal(0);
			try
			{
				d = decimal.Parse(value);
				return true;
			}
			catch
			{
				return false;
			}
		}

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
		/// Valida el ingreso de datos en un Formulario
		/// </summary>
		/// <param name="controls">Coleccion de controles del Formulario</param>
		/// <param name="errorProvider">ErrorProvider</param>
		/// <returns>Retorna "true" si el Si ingreso fue correcto caso contrario "false"</returns>
		public static bool isValidForm(Control.ControlCollection controls, ErrorProvider errorProvider)
		{
			// Only direct children are checked; errors set on controls nested inside panels or
			// group boxes are not seen. The loop runs over a copy: under Mono, GetError on a control
			// not seen before adds the provider's icon window to the same collection, right after it.
			foreach (Control c in new System.Collections.ArrayList(controls))			
				if (errorProvider.GetError(c) != "")				
					return false;
		
				return true;			
		}


		private static bool isInRangue(string value, string regexString)
		{
			if (value.Trim().Length > 0)
			{
				Match m = Regex.Match(value, regexString);
				return  m.Success;
			}
			else
			{
				return false;
			}
		}

		private static bool isPrivenexNumeric(string value)
		{
			// The pattern matches any one non-alphanumeric character, so this returns true when
			// the value contains such a character.
			return isInRangue(value, @"[^a-zA-Z0-9]");
		}


        private static bool isCuitValido(string cuit)
        {
            if (cuit == null)
                return false;

            // Dashes are removed first so the formatted and plain forms both reach the
            // eleven-digit length check.
            cuit = cuit.Replace("-", string.Empty).Trim();
            if (cuit.Length != 11 || !Regex.IsMatch(cuit, @"^[0-9]{11}\z"))
                return false;

            int calcularDigito = CalcularDigitoCuit(cuit);
            // The eleventh character is the check digit compared with the computed one.
            int ultimoDigitoCuit = int.Parse(cuit.Substring(10));

            return calcularDigito == ultimoDigitoCuit;
        }
        #endregion IS
	}
}
