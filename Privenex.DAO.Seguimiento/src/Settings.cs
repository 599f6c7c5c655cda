/*
 * Holds one settings entry made of an Id, a computer name, a form name, a key and a string value,
 * where every property stores what it is given and starts at 0 or null.
 */
namespace Privenex.DAO.Seguimiento
{
    public class Settings
    {
        private int _Id = 0;
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private string _NameComputer = null;
        public string NameComputer
        {
            get { return _NameComputer; }
            set { _NameComputer = value; }
        }

        private string _FormName = null;
        public string FormName
        {
            get { return _FormName; }
            set { _FormName = value; }
        }

        private string _Key = null;
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }

        /// <summary>
        /// Value is always text, so numbers or flags stored here must be parsed by the reader.
        /// </summary>
        private string _Value = null;
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
    }
}
