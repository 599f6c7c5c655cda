/*
 * Pairs an Estado value with the CampoEstado field it belongs to. ToString returns only Estado,
 * which is null when unset.
 */
namespace Privenex.Zaltano.DAL.Entities
{
    public class EstadosAvisosHistoricos
    {

        public string CampoEstado
        {
            get { return campoEstado; }
            set { campoEstado = value; }
        }
        private string campoEstado;

        public string Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        private string _estado;

        public override string ToString()
        {
 	        return _estado;
        }
    }
}
