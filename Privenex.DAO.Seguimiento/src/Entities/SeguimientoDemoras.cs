/*
 * Carries one delay record tied to a follow-up through IdSeguimiento, with free text for the
 * delays, description and observation, creator and modifier user ids, a group id and two optional
 * integer markers. Every member is a plain get/set pair over a private field with no checks, so
 * the object holds only what whoever fills it puts in.
 */
namespace Privenex.DAO.Seguimiento.Entities {

    #region Usings

    using System;

    #endregion
    #region Classes

    public class SeguimientoDemoras {
        #region Atributos

        private int _Id = 0;
        private int _IdSeguimiento = 0;
        private string _Demoras = null;
        private string _Descripcion = null;
        /// <summary>
        /// Both timestamps default to the local time when the object is built, so a record that
        /// never sets them carries its construction moment rather than an empty date.
        /// </summary>
        private DateTime _FechaCreacion = DateTime.Now;
        private Decimal _UsuarioIdCreacion = 0;
        private DateTime _FechaModificacion = DateTime.Now;
        private Decimal _UsuarioIdModificacion = 0;
        private Decimal _GrupoId = 0;
        private string _Observacion = null;
        /// <summary>
        /// Nullable so that null can mean no value was given, kept apart from an explicit 0;
        /// AplicaIntervencion follows the same rule.
        /// </summary>
        private int? _PostOficializacion = null;
        private int? _AplicaIntervencion = null;

        #endregion

        #region Propiedades

        public int Id {
            set {_Id = value;}
            get { return _Id; }
        }
        public int IdSeguimiento {
            set { _IdSeguimiento = value; }
            get { return _IdSeguimiento; }
        }
        public string Demoras {
            set { _Demoras = value; }
            get { return _Demoras; }
        }
        public string Descripcion {
            set { _Descripcion = value; }
            get { return _Descripcion; }
        }
        public DateTime FechaCreacion {
            set { _FechaCreacion = value; }
            get { return _FechaCreacion; }
        }
        public Decimal UsuarioIdCreacion {
            set { _UsuarioIdCreacion = value; }
            get { return _UsuarioIdCreacion; }
        }
        public DateTime FechaModificacion {
            set { _FechaModificacion = value; }
            get { return _FechaModificacion; }
        }
        public Decimal UsuarioIdModificacion {
            set { _UsuarioIdModificacion = value; }
            get { return _UsuarioIdModificacion; }
        }
        public Decimal GrupoId {
            set { _GrupoId = value; }
            get { return _GrupoId; }
        }
        public string Observacion {
            set { _Observacion = value; }
            get { return _Observacion; }
        }
        public int? PostOficializacion {
            set { _PostOficializacion = value; }
            get { return _PostOficializacion; }
        }
        public int? AplicaIntervencion {
            set { _AplicaIntervencion = value; }
            get { return _AplicaIntervencion; }
        }


        #endregion

    }

    #endregion
}
