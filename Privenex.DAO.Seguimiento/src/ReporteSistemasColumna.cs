/*
 * Represents one row of ReporteSistemasColumna. It holds integer ids for the row, its system, its
 * column type and its table. It also holds the database, table and field names, a display Nombre
 * and an integer Visible. Selected is an extra boolean that starts false. Every member is a plain
 * field behind a get/set property, so instances are filled and read with no checks.
 */
using TalsaNia.Dao;
using System.Data.OleDb;
using System.Data.SqlClient;
using Privenex.Util;
using System.Windows.Forms;
using Privenex.Persistence;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Clase que representa el resultado de una query en la tabla ReporteSistemasColumna de la BD.
    /// </summary>
    public class ReporteSistemasColumna
    {
        /// <summary>
        /// Leaves the ids and Visible at 0, the strings at null and Selected at false.
        /// </summary>
        public ReporteSistemasColumna()
        {
        }

				/// <summary>
				/// Only the setter changes this value; nothing else in the class reads or writes
				/// it.
				/// </summary>
				private bool _Selected = false;
				public bool Selected
				{
					get{ return _Selected; }
					set{ _Selected = value; }
				}


				/// <summary>
				/// An instance that was never filled reports 0 for this and every other integer id.
				/// </summary>
				private int _Id = 0;
				public int Id
				{
					get{ return _Id; }
					set{ _Id = value; }
				}

				private int _IdSistema = 0;
				public int IdSistema
				{
					get{ return _IdSistema; }
					set{ _IdSistema = value; }
				}

				/// <summary>
				/// BaseDatos, NombreTabla and NombreCampo are stored as separate strings with no
				/// joining or validation.
				/// </summary>
				private string _BaseDatos = null;
				public string BaseDatos
				{
					get{ return _BaseDatos; }
					set{ _BaseDatos = value; }
				}

				private string _NombreTabla = null;
				public string NombreTabla
				{
					get{ return _NombreTabla; }
					set{ _NombreTabla = value; }
				}

				private string _NombreCampo = null;
				public string NombreCampo
				{
					get{ return _NombreCampo; }
					set{ _NombreCampo = value; }
				}

				private string _Nombre = null;
				public string Nombre
				{
					get{ return _Nombre; }
					set{ _Nombre = value; }
				}

				private int _IdTipoColumna = 0;
				public int IdTipoColumna
				{
					get{ return _IdTipoColumna; }
					set{ _IdTipoColumna = value; }
				}

				private int _IdTabla = 0;
				public int IdTabla
				{
					get{ return _IdTabla; }
					set{ _IdTabla = value; }
				}

				/// <summary>
				/// Typed as int, not bool, so any integer passes through the setter unchanged. It
				/// starts at 0.
				/// </summary>
				private int _Visible = 0;
				public int Visible
				{
					get{ return _Visible; }
					set{ _Visible = value; }
				}
    }
}
