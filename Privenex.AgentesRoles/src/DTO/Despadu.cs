/*
 * Holds one record's integer Id, Cuit and Nombre as settable properties with no checks; a new
 * instance has Id 0 and both strings null.
 */
namespace Privenex.AgentesRoles.DTO {
    public class Despadu {
        private int _Id = 0;
        private string _Cuit = null;
        private string _Nombre = null;
    
        public int Id {
            get {
               return _Id;
            }
            set {
               _Id = value;
            }
        }
        public string Cuit {
            get {
               return _Cuit;
            }
            set {
               _Cuit = value;
            }
        }
        public string Nombre {
            get {
               return _Nombre;
            }
            set {
               _Nombre = value;
            }
        }
    }
}
