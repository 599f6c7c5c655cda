using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Data;

using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento {
	/// <summary>
	/// Every method opens its own connection per call and reports failures itself, logging and
	/// showing a message box, then returning a sentinel (-1, null or true) instead of throwing.
	/// </summary>
	public static class TiempoPosponerDA {

    	/// <summary>
		/// Saves an object of type TiempoPosponer. A return value from the procedure greater than 0 is treated as an error.
		/// </summary>
		/// <param name="tiempoposponer">tipo TiempoPosponer. Objeto a guardar.</param>
		/// <returns>0 OK, else error</returns>

    	public static int TiempoPosponerInsert(TiempoPosponer tiempoposponer)
		{
			try {
			    using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
					cnn.Open();
					cmd.Connection = cnn;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "proc_TiempoPosponerInsert";

					cmd.CommandTimeout = 90;
					cmd.Parameters.AddWithValue("@Minutos", tiempoposponer.Minutos);
					cmd.Parameters.AddWithValue("@Descripcion", tiempoposponer.Descripcion);

					// This parameter must be declared as ReturnValue; without it pOut.Value would
					// stay empty and the check below could not read the procedure's status.
					SqlParameter pOut = cmd.Parameters.Add("@Return", SqlDbType.Int);
					pOut.Direction = ParameterDirection.ReturnValue;
					cmd.ExecuteNonQuery();

					// The procedure's return value is the outcome: anything above 0 is logged and
					// mapped to -1, so callers only ever see 0 or a negative number.
					if (Convert.ToInt32(pOut.Value) > 0)  {
						MyLog.getLog().Error("Error");
						return -1;
					}
					else  {
						return Convert.ToInt32(pOut.Value);
					}
				} // End using SqlCommand
			}
			catch (Exception ex) {
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "TiempoPosponerDA->TiempoPosponerInsert");
				return -1;
			}
		} // End TiempoPosponerInsert

		/// <summary>
		/// Updates an object of type TiempoPosponer. TiempoPosponer tiempoposponer. return number of rows affected
		/// </summary>
		/// <param name="tiempoposponer">tipo TiempoPosponer. Objeto a actualizar.</param>
		/// <returns>número de registros afectados</returns>

    	public static int TiempoPosponerUpDate(TiempoPosponer tiempoposponer)
		{
			try {
			    using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
					cnn.Open();
					cmd.Connection = cnn;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "proc_TiempoPosponerUpdate";

					cmd.CommandTimeout = 90;
					cmd.Parameters.AddWithValue("@Minutos", tiempoposponer.Minutos);
					cmd.Parameters.AddWithValue("@Descripcion", tiempoposponer.Descripcion);

					// Minutos is sent as a plain input alongside Descripcion, so a call that
					// changes Minutos targets a different row rather than renaming the existing
					// one; 0 affected rows means no match.
					return cmd.ExecuteNonQuery();
				} // End using SqlCommand
			}
			catch (Exception ex) {
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "TiempoPosponerDA->TiempoPosponerUpDate");
				// -1 cannot be confused with a row count, so callers should test for it before
				// treating the result as a count.
				return -1;
			}
		} // End TiempoPosponerUpDate

    	/// <summary>
		/// Loads all rows when no form is given, otherwise selects by the form's two ids
		/// </summary>
		/// <returns>A list of TiempoPosponer objects.</returns>

    	public static List<TiempoPosponer> SelectBy(ICRUD form) {
			// A null form means no filter, so the whole table is returned.
			if (form == null){
				return TiempoPosponerDA.SelectAll();
			}else{
				return TiempoPosponerDA.SelectBy(form.getID(), form.getID2());
			}
		}

    	/// <summary>
		/// Selection by two ids is not supported for this table
		/// </summary>
		/// <returns>Always null.</returns>
		public static List<TiempoPosponer> SelectBy(int id1, int id2) {

			// Callers reaching this through the ICRUD overload always get null, not an empty list,
			// and must check for it.
			return null;
		}

		/// <summary>
		/// Select of the table
		/// </summary>
		/// <returns>A list of TiempoPosponer objects.</returns>

    	public static List<TiempoPosponer> SelectBy(int minutos, string descripcion) {
			SqlDataReader myReader = null;

			try {
	            using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
					cnn.Open();

					List<TiempoPosponer> listTiempoPosponer = new List<TiempoPosponer>();
					TiempoPosponer oTiempoPosponer = null;
					cmd.Connection = cnn;

					// set up the command object used to execute the stored proc
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "proc_TiempoPosponerLoadDynamically";

					cmd.CommandTimeout = 90;
					// Both values go to the procedure as given; how a 0 or null description is
					// treated as a filter depends on the procedure.
					cmd.Parameters.AddWithValue("@Minutos", minutos);
					cmd.Parameters.AddWithValue("@Descripcion", descripcion);

					myReader = cmd.ExecuteReader();

					// step through the results and build object
					while (myReader.Read()) {
						oTiempoPosponer = new TiempoPosponer();

						// Columns that are DBNull leave the property at the TiempoPosponer default
						// rather than failing the conversion.
						if (!Convert.IsDBNull(myReader["Minutos"])) {
							oTiempoPosponer.Minutos = Convert.ToInt32(myReader["Minutos"]);
						}
						if (!Convert.IsDBNull(myReader["Descripcion"])) {
							oTiempoPosponer.Descripcion = myReader["Descripcion"].ToString();
						}
						listTiempoPosponer.Add(oTiempoPosponer);
					}
					// An empty result gives an empty list; null is returned only when an exception
					// was caught, so the two cases stay distinguishable.
					return listTiempoPosponer;
				} // End using SqlCommand
			} catch (Exception ex) {
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "TiempoPosponerDA->SelectBy");
				return null;
			} finally {
				if (myReader != null) {
					myReader.Close();
				}
			}
		} // End TiempoPosponer SelectBy

    	/// <summary>
		/// Select all of the table
		/// </summary>
		/// <returns>A list of TiempoPosponer objects.</returns>

    	public static List<TiempoPosponer> SelectAll() {
			SqlDataReader myReader = null;

			try {
	            using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
					cnn.Open();

					List<TiempoPosponer> listTiempoPosponer = new List<TiempoPosponer>();
					TiempoPosponer oTiempoPosponer = null;
					cmd.Connection = cnn;

					// set up the command object used to execute the stored proc
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "proc_TiempoPosponerLoadAll";

					cmd.CommandTimeout = 90;
					myReader = cmd.ExecuteReader();

					// step through the results and build object
					while (myReader.Read()) {
						oTiempoPosponer = new TiempoPosponer();

						if (!Convert.IsDBNull(myReader["Minutos"])) {
							oTiempoPosponer.Minutos = Convert.ToInt32(myReader["Minutos"]);
						}
						if (!Convert.IsDBNull(myReader["Descripcion"])) {
							oTiempoPosponer.Descripcion = myReader["Descripcion"].ToString();
						}
						listTiempoPosponer.Add(oTiempoPosponer);
					}
					return listTiempoPosponer;
				} // End using SqlCommand
			} catch (Exception ex) {
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "TiempoPosponerDA->SelectAll");
				return null;
			} finally {
				if (myReader != null) {
					myReader.Close();
				}
			}
		} // End TiempoPosponer SelectAll

		/// <summary>
		/// Delete TiempoPosponer for minutos
		/// </summary>
		/// <returns>number of rows affected</returns>

    	public static int TiempoPosponerDeleteById(int minutos) {

			try {
			    using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
					cnn.Open();
					cmd.Connection = cnn;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "proc_TiempoPosponerDelete";

					cmd.CommandTimeout = 90;
					cmd.Parameters.AddWithValue("@Minutos", minutos);

					return cmd.ExecuteNonQuery();
				} // End using SqlCommand
			}
			catch (Exception ex) {
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "TiempoPosponerDA->TiempoPosponerDeleteById");
				return -1;
			}
		} // End TiempoPosponerDeleteById

		/// <summary>
		/// Select TiempoPosponer for minutos
		/// </summary>
		/// <returns>An TiempoPosponer object.</returns>

    	public static TiempoPosponer TiempoPosponerSelectById(int minutos) {
			SqlDataReader myReader = null;

			try {
	            using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
					TiempoPosponer oTiempoPosponer = null;

					cnn.Open();
					cmd.Connection = cnn;

					// set up the command object used to execute the stored proc
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "proc_TiempoPosponerLoadByPrimaryKey";

					cmd.CommandTimeout = 90;
					cmd.Parameters.AddWithValue("@Minutos", minutos);

					myReader = cmd.ExecuteReader();

					// step through the results and build object
					if (myReader.Read()) {
						oTiempoPosponer = new TiempoPosponer();

						if (!Convert.IsDBNull(myReader["Minutos"])) {
							oTiempoPosponer.Minutos = Convert.ToInt32(myReader["Minutos"]);
						}
						if (!Convert.IsDBNull(myReader["Descripcion"])) {
							oTiempoPosponer.Descripcion = myReader["Descripcion"].ToString();
						}
						return oTiempoPosponer;
					}
					// No matching row returns null, the same value as the error path, so null
					// alone does not tell a missing record from a failure.
					return null;
				} // End using SqlCommand
			} catch (Exception ex) {
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "TiempoPosponerDA->TiempoPosponer");
				return null;
			} finally {
				if (myReader != null) {
					myReader.Close();
				}
			}
		} // End TiempoPosponerSelectById

		/// <summary>
		/// Check TiempoPosponer existence for minutos
		/// </summary>
		/// <returns>true if exists or on error</returns>

    	public static bool ExistById(int minutos) {
			SqlDataReader myReader = null;

			try {
	            using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
					cnn.Open();

					cmd.Connection = cnn;

					// set up the command object used to execute the stored proc
					cmd.CommandType = CommandType.StoredProcedure;
					// Reuses the primary key lookup and only checks whether a row came back,
					// without reading any columns.
					cmd.CommandText = "proc_TiempoPosponerLoadByPrimaryKey";

					cmd.CommandTimeout = 90;
					cmd.Parameters.AddWithValue("@Minutos", minutos);

					myReader = cmd.ExecuteReader();

					if (myReader.Read()) {
						return true;
					}
					return false;
				} // End using SqlCommand
			} catch (Exception ex) {
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "TiempoPosponerDA->TiempoPosponer");
				// On error this reports the record as existing, so a caller that checks before
				// inserting will skip the insert rather than attempt a duplicate.
				return true;
			} finally {
				if (myReader != null) {
					myReader.Close();
				}
			}
		} // End ExistById

  	} // End TiempoPosponerDA

} // End Space
