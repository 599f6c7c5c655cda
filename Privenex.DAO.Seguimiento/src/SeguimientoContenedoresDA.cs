/*
 * Static data access for a header row in SeguimientoContenedores and its detail rows in
 * DetalleSeguimientoContenedores, both matched on the same Id column. Select maps one header row
 * and SelectDetalle maps every detail row with that Id. Upsert writes the header through a stored
 * procedure, then replaces the whole detail set inside a single transaction. Each method opens and
 * disposes its own connection, so the calls share no state and need no particular order.
 * Exceptions do not reach callers: each one is logged, shown in a MessageBox, and turned into null
 * or -1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Privenex.Util.Log;
using System.Windows.Forms;

namespace Privenex.DAO.Seguimiento
{
	public static class SeguimientoContenedoresDA
	{
		/// <summary>
		/// Returns the mapped header for Id. It returns null both when no row matches and when any
		/// step fails, so the result alone cannot tell a missing row from an error.
		/// </summary>
		public static Privenex.DAO.Seguimiento.Entities.SeguimientoContenedores Select(int Id)
		{
			try
			{
				using (SqlConnection myConnection = new SqlConnection(Configuracion.ConnectionString))
				{
					using (SqlCommand myCommand = new SqlCommand("SELECT * FROM SeguimientoContenedores WHERE Id=@Id",myConnection))
					{
						myConnection.Open();
						myCommand.Parameters.AddWithValue("@Id", Id);
						using (SqlDataReader myReader = myCommand.ExecuteReader())
						{
							// Only the first row is read; any further rows with the same Id are
							// ignored.
							if (myReader.Read())
							{
								Privenex.DAO.Seguimiento.Entities.SeguimientoContenedores temp = new Privenex.DAO.Seguimiento.Entities.SeguimientoContenedores();
								temp.Id = Convert.ToInt32(myReader["Id"]);
								// Nullable columns are copied only when they are not DBNull. A
								// NULL leaves the entity's own default for that property in place.
								if (!Convert.IsDBNull(myReader["FechaCreacion"])) temp.FechaCreacion = Convert.ToDateTime(myReader["FechaCreacion"]);
								if (!Convert.IsDBNull(myReader["UsuarioIdCreacion"])) temp.UsuarioIdCreacion = Convert.ToInt32(myReader["UsuarioIdCreacion"]);
								if (!Convert.IsDBNull(myReader["FechaModificacion"])) temp.FechaModificacion = Convert.ToDateTime(myReader["FechaModificacion"]);
								if (!Convert.IsDBNull(myReader["UsuarioIdModificacion"])) temp.UsuarioIdModificacion = Convert.ToInt32(myReader["UsuarioIdModificacion"]);
								if (!Convert.IsDBNull(myReader["GrupoId"])) temp.GrupoId = Convert.ToInt32(myReader["GrupoId"]);
								if (!Convert.IsDBNull(myReader["Block"])) temp.Block = Convert.ToInt32(myReader["Block"]);
								if (!Convert.IsDBNull(myReader["UserBlock"])) temp.UserBlock = Convert.ToInt32(myReader["UserBlock"]);
								// Text columns skip the DBNull check because Convert.ToString
								// turns DBNull into an empty string. A NULL NroBooking therefore
								// comes back as "" rather than null.
								temp.NroBooking = Convert.ToString(myReader["NroBooking"]);
								temp.TipoBultos = Convert.ToString(myReader["TipoBultos"]);
								if (!Convert.IsDBNull(myReader["CantidadBultos"])) temp.CantidadBultos = Convert.ToInt32(myReader["CantidadBultos"]);
								temp.Terminal = Convert.ToString(myReader["Terminal"]);
								temp.CodigoBultos = Convert.ToString(myReader["CodigoBultos"]);
								if (!Convert.IsDBNull(myReader["CantidadContenedores"])) temp.CantidadContenedores = Convert.ToInt32(myReader["CantidadContenedores"]);
								return temp;
							} else
							{
								return null;
							}
						}
					}
				}
			} catch (Exception e)
			{
				// Any exception lands here, including an unknown column name, which the reader
				// indexer raises as IndexOutOfRangeException. The message is logged and then shown
				// in a modal MessageBox, which blocks the calling thread until it is dismissed.
				MyLog.getLog().Error("Error:" + e.Message);
				MessageBox.Show(e.Message, "SeguimientoContenedoresDA->Select");
				return null;
			}
		}

		/// <summary>
		/// Returns every detail row whose Id equals the header Id, in whatever order the server
		/// yields them, since the query has no ORDER BY. An empty list means there are no detail
		/// rows; null means the read failed.
		/// </summary>
		public static List<Privenex.DAO.Seguimiento.Entities.DetalleSeguimientoContenedores> SelectDetalle(int Id)
		{
			try
			{
				using (SqlConnection myConnection = new SqlConnection(Configuracion.ConnectionString))
				{
					using (SqlCommand myCommand = new SqlCommand("SELECT * FROM DetalleSeguimientoContenedores WHERE Id=@Id",myConnection))
					{
						myConnection.Open();
						myCommand.Parameters.AddWithValue("@Id", Id);
						using (SqlDataReader myReader = myCommand.ExecuteReader())
						{
						List<Privenex.DAO.Seguimiento.Entities.DetalleSeguimientoContenedores> data = new List<Privenex.DAO.Seguimiento.Entities.DetalleSeguimientoContenedores>();
						while (myReader.Read())
						{
							Privenex.DAO.Seguimiento.Entities.DetalleSeguimientoContenedores temp = new Privenex.DAO.Seguimiento.Entities.DetalleSeguimientoContenedores();
							temp.Id = Convert.ToInt32(myReader["Id"]);
							temp.NroContenedor = Convert.ToString(myReader["NroContenedor"]);
							// Same mapping rules as Select: dates and numbers are copied only when
							// not DBNull, and NULL text becomes "". Unidades and PesoBruto are
							// read as decimal, so fractional values are kept.
							if (!Convert.IsDBNull(myReader["FechaCreacion"])) temp.FechaCreacion = Convert.ToDateTime(myReader["FechaCreacion"]);
							if (!Convert.IsDBNull(myReader["UsuarioIdCreacion"])) temp.UsuarioIdCreacion = Convert.ToInt32(myReader["UsuarioIdCreacion"]);
							if (!Convert.IsDBNull(myReader["FechaModificacion"])) temp.FechaModificacion = Convert.ToDateTime(myReader["FechaModificacion"]);
							if (!Convert.IsDBNull(myReader["UsuarioIdModificacion"])) temp.UsuarioIdModificacion = Convert.ToInt32(myReader["UsuarioIdModificacion"]);
							if (!Convert.IsDBNull(myReader["GrupoId"])) temp.GrupoId = Convert.ToInt32(myReader["GrupoId"]);
							temp.NroPrecinto = Convert.ToString(myReader["NroPrecinto"]);
							temp.TipoContenedor = Convert.ToString(myReader["TipoContenedor"]);
							temp.Mercaderia = Convert.ToString(myReader["Mercaderia"]);
							if (!Convert.IsDBNull(myReader["FechaSalida"])) temp.FechaSalida = Convert.ToDateTime(myReader["FechaSalida"]);
							if (!Convert.IsDBNull(myReader["FechaDevolucion"])) temp.FechaDevolucion = Convert.ToDateTime(myReader["FechaDevolucion"]);
							if (!Convert.IsDBNull(myReader["FechaEntrega"])) temp.FechaEntrega = Convert.ToDateTime(myReader["FechaEntrega"]);
							if (!Convert.IsDBNull(myReader["CantidadPallets"])) temp.CantidadPallets = Convert.ToInt32(myReader["CantidadPallets"]);
							if (!Convert.IsDBNull(myReader["Unidades"])) temp.Unidades = Convert.ToDecimal(myReader["Unidades"]);
							if (!Convert.IsDBNull(myReader["PesoBruto"])) temp.PesoBruto = Convert.ToDecimal(myReader["PesoBruto"]);
							temp.PuertoDescarga = Convert.ToString(myReader["PuertoDescarga"]);
							temp.Observaciones = Convert.ToString(myReader["Observaciones"]);
							temp.NroBooking = Convert.ToString(myReader["NroBooking"]);
							temp.Consignatario = Convert.ToString(myReader["Consignatario"]);
							temp.Marcas = Convert.ToString(myReader["Marcas"]);
							if (!Convert.IsDBNull(myReader["FechaEntregaReal"])) temp.FechaEntregaReal = Convert.ToDateTime(myReader["FechaEntregaReal"]);
							if (!Convert.IsDBNull(myReader["FechaCarga"])) temp.FechaCarga = Convert.ToDateTime(myReader["FechaCarga"]);
							data.Add(temp);
						}
							return data;
						}
					}
				}
			} catch (Exception e)
			{
				MyLog.getLog().Error("Error:" + e.Message);
				MessageBox.Show(e.Message, "SeguimientoContenedoresDA->SelectDetalle");
				return null;
			}
		}

		/// <summary>
		/// Writes a header and its full detail list as one unit. The header goes through
		/// sp_UpdateContenedor, every stored detail row for caratula.Id is deleted, and each item
		/// is inserted through sp_InsertDetalleContenedor. Returns 0 after the commit and -1 if any
		/// step throws, in which case none of the writes are kept.
		/// </summary>
		public static int Upsert(Privenex.DAO.Seguimiento.Entities.SeguimientoContenedores caratula, IEnumerable<Privenex.DAO.Seguimiento.Entities.DetalleSeguimientoContenedores> detalle)
		{
			try
			{
				using (SqlConnection myConnection = new SqlConnection(Configuracion.ConnectionString))
				{
					myConnection.Open();
					// Every command below must be created with myTran. SqlClient rejects a command
					// on a connection that has a pending local transaction unless the command is
					// enlisted in that transaction.
					using (SqlTransaction myTran = myConnection.BeginTransaction())
					{
						string sp = "sp_UpdateContenedor";
						using (SqlCommand myCommand = new SqlCommand(sp, myConnection, myTran))
						{
							myCommand.CommandType = CommandType.StoredProcedure;
							myCommand.Parameters.AddWithValue("@Id", caratula.Id);
							myCommand.Parameters.AddWithValue("@Carpeta", caratula.Carpeta);
							myCommand.Parameters.AddWithValue("@FechaCreacion", caratula.FechaCreacion);
							myCommand.Parameters.AddWithValue("@UsuarioIdCreacion", caratula.UsuarioIdCreacion);
							myCommand.Parameters.AddWithValue("@FechaModificacion", caratula.FechaModificacion);
							myCommand.Parameters.AddWithValue("@UsuarioIdModificacion", caratula.UsuarioIdModificacion);
							myCommand.Parameters.AddWithValue("@GrupoId", caratula.GrupoId);
							myCommand.Parameters.AddWithValue("@Block", caratula.Block);
							myCommand.Parameters.AddWithValue("@UserBlock", caratula.UserBlock);
							myCommand.Parameters.AddWithValue("@NroBooking", caratula.NroBooking);
							myCommand.Parameters.AddWithValue("@TipoBultos", caratula.TipoBultos);
							myCommand.Parameters.AddWithValue("@CantidadBultos", caratula.CantidadBultos);
							myCommand.Parameters.AddWithValue("@Terminal", caratula.Terminal);
							myCommand.Parameters.AddWithValue("@CodigoBultos", caratula.CodigoBultos);
							myCommand.Parameters.AddWithValue("@CantidadContenedores", caratula.CantidadContenedores);
							myCommand.ExecuteNonQuery();
						}
						// The delete runs before any insert, so the detail rows for this Id are
						// rebuilt from detalle alone. An empty detalle leaves the header with no
						// detail rows, and a null detalle throws in the foreach and rolls
						// everything back.
						using(SqlCommand myCommand = new SqlCommand("DELETE FROM DetalleSeguimientoContenedores WHERE Id=@Id", myConnection, myTran)) {
							myCommand.Parameters.AddWithValue("@Id", caratula.Id);
							myCommand.ExecuteNonQuery();
						}
						foreach (var it in detalle)
						{
							// Every item must carry the header's Id. For example, with caratula.Id
							// = 7 and item Ids 7, 7, 5, the first two items are inserted and the
							// third throws. Commit is never reached, so disposing myTran rolls
							// back the header update, the delete and both inserts, and the method
							// returns -1.
							if (it.Id != caratula.Id)
							{
								throw new Exception("El id del item no coincide con el id de la caratula");
							}
							else
							{
							using (SqlCommand myCommand = new SqlCommand("sp_InsertDetalleContenedor", myConnection, myTran))
							{
								myCommand.CommandType = CommandType.StoredProcedure;
								// AddWithValue infers each SQL type from the .NET value. A null
								// property yields a parameter with no value, which SqlClient
								// reports to the procedure as not supplied, so that item fails and
								// the whole transaction rolls back.
								myCommand.Parameters.AddWithValue("@Id", it.Id);
								myCommand.Parameters.AddWithValue("@NroContenedor", it.NroContenedor);
								myCommand.Parameters.AddWithValue("@FechaCreacion", it.FechaCreacion);
								myCommand.Parameters.AddWithValue("@UsuarioIdCreacion", it.UsuarioIdCreacion);
								myCommand.Parameters.AddWithValue("@FechaModificacion", it.FechaModificacion);
								myCommand.Parameters.AddWithValue("@UsuarioIdModificacion", it.UsuarioIdModificacion);
								myCommand.Parameters.AddWithValue("@GrupoId", it.GrupoId);
								myCommand.Parameters.AddWithValue("@NroPrecinto", it.NroPrecinto);
								myCommand.Parameters.AddWithValue("@TipoContenedor", it.TipoContenedor);
								myCommand.Parameters.AddWithValue("@Mercaderia", it.Mercaderia);
								myCommand.Parameters.AddWithValue("@FechaSalida", it.FechaSalida);
								myCommand.Parameters.AddWithValue("@FechaDevolucion", it.FechaDevolucion);
								myCommand.Parameters.AddWithValue("@FechaEntrega", it.FechaEntrega);
								myCommand.Parameters.AddWithValue("@CantidadPallets", it.CantidadPallets);
								myCommand.Parameters.AddWithValue("@Unidades", it.Unidades);
								myCommand.Parameters.AddWithValue("@PesoBruto", it.PesoBruto);
								myCommand.Parameters.AddWithValue("@PuertoDescarga", it.PuertoDescarga);
								myCommand.Parameters.AddWithValue("@Observaciones", it.Observaciones);
								myCommand.Parameters.AddWithValue("@NroBooking", it.NroBooking);
								myCommand.Parameters.AddWithValue("@Consignatario", it.Consignatario);
								myCommand.Parameters.AddWithValue("@Marcas", it.Marcas);
								myCommand.Parameters.AddWithValue("@FechaEntregaReal", it.FechaEntregaReal);
								myCommand.Parameters.AddWithValue("@FechaCarga", it.FechaCarga);
							myCommand.ExecuteNonQuery();
							}

						}

						}
						// Commit is reached only after the header update, the delete and every
						// insert succeed. If any step throws, control leaves the using block
						// without committing and the disposed transaction is rolled back.
						myTran.Commit();
						return 0;
					}
				}
			} catch (Exception e)
			{
				MyLog.getLog().Error("Error:" + e.Message);
				MessageBox.Show(e.Message, "SeguimientoContenedoresDA->Upsert");
				// -1 is returned only after the error has been logged and shown; 0 is the only
				// success value.
				return -1;
			}
		}
	}
}
