/*
 * Reads one column's value from the first row of a table whose Carpeta equals the given value.
 * Table and column names are bracket-quoted by QuoteName and put into the SQL text, while Carpeta
 * goes in as a parameter. Any failure is logged and yields null, the same result as no matching
 * row or a NULL value.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Util.Log;
using System.Data;

namespace Privenex.DAO.Contable
{
	public static class ContableCampos
	{
		public static string getCampos(string tabla, string campo, string carpeta )
		{
			try
			{
				string resultado = null;
				SqlDataReader oDataReader = null;

				try
				{
					using (SqlConnection oConnection = Configuracion.Connection)
					{
						using (SqlCommand oCommand = new SqlCommand())
						{
							oConnection.Open();
							oCommand.Connection = oConnection;
							oCommand.CommandType = CommandType.Text;

							// Names can't be SQL parameters, so they are quoted: tabla
							// "dbo.Cuentas" and campo "Importe" give Select [Importe] From
							// [dbo].[Cuentas].
							string comando = "Select " + QuoteName(campo) + " From " + QuoteName(tabla);
							comando = comando + " WHERE Carpeta = @Carpeta";
							oCommand.CommandText = comando;
							oCommand.CommandTimeout = 90;
							// A null carpeta is sent as an empty string, so it matches only rows
							// whose Carpeta is empty, never rows where it is NULL.
							oCommand.Parameters.AddWithValue("@Carpeta", carpeta ?? string.Empty);

							oDataReader = oCommand.ExecuteReader();
							if (oDataReader.Read())
							{

								if (!Convert.IsDBNull(oDataReader[campo]))
								{
									resultado = oDataReader[campo].ToString();
								}

							}
							return resultado;
						}
					}

				}
				catch (Exception oException)
				{
					MyLog.getLog().Error("Error:" + oException.Message);
					MessageBox.Show(oException.Message, "ContableCampos->getCampos()");
					return null;
				}
				finally
				{
					if (oDataReader != null)
					{
						oDataReader.Close();
					}
				}
			}
			catch (Exception oException)
			{
				MyLog.getLog().Error("Error:" + oException.Message);
				return null;
			}
		}

		/// <summary>
		/// Brackets each dot-separated part and doubles any ']' in it, e.g. "a]b.c" becomes
		/// "[a]]b].[c]". A null name throws, and getCampos catches that and returns null.
		/// </summary>
		private static string QuoteName(string name)
		{
			string[] partes = name.Split('.');
			for (int i = 0; i < partes.Length; i++)
			{
				partes[i] = "[" + partes[i].Replace("]", "]]") + "]";
			}
			return string.Join(".", partes);
		}

	}	
}
