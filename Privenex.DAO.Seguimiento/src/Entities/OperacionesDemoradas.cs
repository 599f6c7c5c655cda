/*
 * Carries one delayed-operation record as six independently settable properties, with no
 * validation and no logic. The System import is needed only for the DateTime in FechaDemora.
 */
using System;

namespace Privenex.DAO.Seguimiento.Entities
{
    public class OperacionesDemoradas
    {
        private string _Carpeta = null;
        private string _Despachante = null;
        private string _Demoras = null;
        /// <summary>
        /// This value is nullable, so a missing date is null rather than a default DateTime value.
        /// </summary>
        private DateTime? _FechaDemora = null;
        private string _Descripcion = null;
        private string _Observacion = null;

        public string Carpeta
        {
            get { return _Carpeta; }
            set { _Carpeta = value; }
        }

        public string Despachante
        {
            get { return _Despachante; }
            set { _Despachante = value; }
        }

        public string Demoras
        {
            get { return _Demoras; }
            set { _Demoras = value; }
        }

        public DateTime? FechaDemora
        {
            get { return _FechaDemora; }
            set { _FechaDemora = value; }
        }

        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }

        public string Observacion
        {
            get { return _Observacion; }
            set { _Observacion = value; }
        }


    }
}
