/*
 * Holds one tracking state record as plain read/write properties: text fields, a release date, and
 * creation and modification stamps with user and group ids. No setter validates or derives
 * anything, so every value reads back exactly as stored and callers must fill in the fields
 * themselves.
 */
using System;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento
{
    public class SeguimientoEstado5
    {
    
        private int _Id = 0;
        private string _Carpeta = null;
        private string _Deposito = null;
        /// <summary>
        /// FechaLiberacion, FechaCreacion and FechaModificacion all default to the local time at
        /// construction, so a new record already carries current stamps rather than
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _FechaLiberacion= DateTime.Now;
        private string _Transportista = null;
        private string _MedioTransporte = null;
        private string _Custoria = null;
        private string _Descripcion = null;
        private DateTime _FechaCreacion = DateTime.Now;
        /// <summary>
        /// User and group ids are decimal, unlike the int Id, and start at 0.
        /// </summary>
        private decimal _UsuarioIdCreacion = 0;
        private DateTime _FechaModificacion = DateTime.Now;
        private decimal _UsuarioIdModificacion = 0;
        private decimal _GrupoId = 0;
        /// <summary>
        /// These two ids start at -1 rather than the 0 used by the other ids, so code testing for
        /// an unset value here must compare with -1.
        /// </summary>
        private int _IdMedioTransporte = -1;
        private int _IdOperativos = -1;

        public int Id
        {
        	get {return _Id;}
        	set {_Id = value;}
        }
        public string Carpeta
        {
        	get {return _Carpeta;}
        	set {_Carpeta = value;}
        }
        public string Deposito
        {
        	get {return _Deposito;}
        	set {_Deposito = value;}
        }
        public DateTime FechaLiberacion
        {
        	get {return _FechaLiberacion;}
        	set {_FechaLiberacion = value;}
        }
        public string Transportista
        {
        	get {return _Transportista;}
        	set {_Transportista = value;}
        }
        public string MedioTransporte
        {
        	get {return _MedioTransporte;}
        	set {_MedioTransporte = value;}
        }
        public string Custoria
        {
        	get {return _Custoria;}
        	set {_Custoria = value;}
        }
        public string Descripcion
        {
        	get {return _Descripcion;}
        	set {_Descripcion = value;}
        }
        public DateTime FechaCreacion
        {
        	get {return _FechaCreacion;}
        	set {_FechaCreacion = value;}
        }
        public decimal UsuarioIdCreacion
        {
        	get {return _UsuarioIdCreacion;}
        	set {_UsuarioIdCreacion = value;}
        }
        public DateTime FechaModificacion
        {
        	get {return _FechaModificacion;}
        	set {_FechaModificacion = value;}
        }
        public decimal UsuarioIdModificacion
        {
        	get {return _UsuarioIdModificacion;}
        	set {_UsuarioIdModificacion = value;}
        }
        public decimal GrupoId
        {
          get {return _GrupoId;}
          set {_GrupoId = value;}  
        }   
        /// <summary>
        /// IdMedioTransporte and the MedioTransporte text are separate fields, and setting one does
        /// not change the other.
        /// </summary>
        public int IdMedioTransporte
        {
        	get {return _IdMedioTransporte;}
        	set {_IdMedioTransporte = value;}
        }
        public int IdOperativos
        {
        	get {return _IdOperativos;}
        	set {_IdOperativos = value;}
        }     	
    }
}
