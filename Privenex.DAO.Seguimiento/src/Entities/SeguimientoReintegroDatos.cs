/*
 * Holds one reintegro record: a Despacho string, an observation, an integer state id that starts
 * at 0, and three timestamps. Each property reads and writes its private field directly, with no
 * validation.
 */
using System;
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento.Entities
{
    public class SeguimientoReintegroDatos
    {
        private string _Despacho = null;
        private string _ObservacionReintegro = null;
        private int _IdEstadoReintegro = 0;
        /// <summary>
        /// All three timestamps default to the local time at construction, so an object whose dates
        /// are never set shows nearly the same moment for creation, update and modification.
        /// </summary>
        private DateTime _FechaCreacion = DateTime.Now;
        private DateTime _FechaActualizado = DateTime.Now;
        private DateTime _FechaModificado = DateTime.Now;

        public string Despacho
        {
            set { _Despacho = value; }
            get { return _Despacho; }
        }
        public string ObservacionReintegro
        {
            set { _ObservacionReintegro = value; }
            get { return _ObservacionReintegro; }
        }
        public int IdEstadoReintegro
        {
            set { _IdEstadoReintegro = value; }
            get { return _IdEstadoReintegro; }
        }
        public DateTime FechaCreacion
        {
            set { _FechaCreacion = value; }
            get { return _FechaCreacion; }
        }
        public DateTime FechaActualizado
        {
            set { _FechaActualizado = value; }
            get { return _FechaActualizado; }
        }
        public DateTime FechaModificado
        {
            set { _FechaModificado = value; }
            get { return _FechaModificado; }
        }

    }
}
