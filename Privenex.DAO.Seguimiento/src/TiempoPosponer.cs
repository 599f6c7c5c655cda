/*
 * Holds a postponement length in minutes and its display text; ToString returns the description,
 * which is null until set.
 */
namespace Privenex.DAO.Seguimiento
{
    public class TiempoPosponer
    {
        private int _Minutos = 0;
        private string _Descripcion = null;
        public int Minutos { get { return _Minutos; } set { _Minutos = value; } }
        public string Descripcion { get { return _Descripcion; } set { _Descripcion = value; } }
        public override string ToString()
        {
            return _Descripcion;
        }
    }
}
