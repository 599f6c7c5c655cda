/*
 * Holds one agenda view entry as a plain settable record: an integer id, the Vista text, a
 * DatePart string and an integer Periodo, all starting at zero or null.
 */
namespace Privenex.DAO.Seguimiento {
	public class AgendaVistas
    {
    	public int Id
        {
        	get { return _Id; }
            set { _Id = value; }
        }
        
        public string Vista
        {
        	get { return _Vista; }
            set { _Vista = value; }
        }
        
        public string DatePart
        {
        	get { return _DatePart; }
            set { _DatePart = value; }
        }
        
        public int Periodo
        {
        	get { return _Periodo; }
            set { _Periodo = value; }
        }
		
		/// <summary>
		/// Returns the Vista text, which is null until it is set.
		/// </summary>
		public override string ToString() {
		    return _Vista;
	    }
	
        private int _Id = 0;
        private string _Vista = null;
        private string _DatePart = null;
        private int _Periodo = 0;
    }
}
