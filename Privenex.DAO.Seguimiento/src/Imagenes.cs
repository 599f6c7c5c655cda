/*
 * Carries one row of the Imagenes table: an integer Id, a Tag, a name, a description and the image
 * content as a byte array. Each value is read and written through a property with no validation.
 */
using TalsaNia.Dao;
using Privenex.Util;
using System.Windows.Forms;
using Privenex.Persistence;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Clase que representa el resultado de una query en la tabla Imagenes de la BD.
    /// </summary>
    public class Imagenes
    {
        /// <summary>
        /// Leaves every field at its default: Id is 0, and the strings and Imagen are null.
        /// </summary>
        public Imagenes()
        {
        }


				private int _Id = 0;
				public int Id
				{
					get{ return _Id; }
					set{ _Id = value; }
				}

				private string _Tag = null;
				public string Tag
				{
					get{ return _Tag; }
					set{ _Tag = value; }
				}

				private string _Nombre = null;
				public string Nombre
				{
					get{ return _Nombre; }
					set{ _Nombre = value; }
				}

				private string _Descripcion = null;
				public string Descripcion
				{
					get{ return _Descripcion; }
					set{ _Descripcion = value; }
				}

				/// <summary>
				/// The setter stores the caller's array reference, not a copy. Later changes to
				/// that array show through Imagen.
				/// </summary>
				private byte[] _Imagen = null;
				public byte[] Imagen
				{
					get{ return _Imagen; }
					set{ _Imagen = value; }
				}

    }
}
