/*
 * Holds one record's Id, Carpeta and Descripcion, together with creation and modification values,
 * a GrupoId, and the Block and UserBlock values. It has no logic beyond each property reading and
 * writing its own field.
 */
using System;
using System.Data.SqlClient;
using Privenex.Util.Log;
using System.Windows.Forms;

namespace Privenex.DAO.Seguimiento
{
    public class SeguimientoEstado12
    {
        int _Id = 0;
        string _Carpeta = null;
        string _Descripcion = null;
        /// <summary>
        /// Both dates default to DateTime.Now in local time, so a new instance carries its
        /// construction time rather than DateTime.MinValue until a caller overwrites it. The two
        /// initializers read the clock separately, so the two dates can differ by a few ticks.
        /// </summary>
        DateTime _FechaCreacion = DateTime.Now;
        /// <summary>
        /// The user ids, GrupoId and UserBlock are decimal, while Id and Block are int. Each starts
        /// at 0 until set.
        /// </summary>
        decimal _UsuarioIdCreacion = 0;
        DateTime _FechaModificacion = DateTime.Now;
        decimal _UsuarioIdModificacion = 0;
        decimal _GrupoId = 0;
        int _Block = 0;
        decimal _UserBlock = 0;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public string Carpeta
        {
            get { return _Carpeta; }
            set { _Carpeta = value; }
        }
        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }
        public DateTime FechaCreacion
        {
            get { return _FechaCreacion; }
            set { _FechaCreacion = value; }
        }
        public decimal UsuarioIdCreacion
        {
            get { return _UsuarioIdCreacion; }
            set { _UsuarioIdCreacion = value; }
        }
        public DateTime FechaModificacion
        {
            get { return _FechaModificacion; }
            set { _FechaModificacion = value; }
        }
        public decimal UsuarioIdModificacion
        {
            get { return _UsuarioIdModificacion; }
            set { _UsuarioIdModificacion = value; }
        }
        public decimal GrupoId
        {
            get { return _GrupoId; }
            set { _GrupoId = value; }
        }
        public int Block
        {
            get { return _Block; }
            set { _Block = value; }
        }
        public decimal UserBlock
        {
            get { return _UserBlock; }
            set { _UserBlock = value; }
        }
    }
}
