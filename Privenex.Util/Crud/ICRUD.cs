using System.Collections.Generic;

namespace Privenex.Util.Crud
{
    /// <summary>
    /// A form opened by another form in a CRUD mode: it reports the id it worked on and whether the
    /// user cancelled.
    /// </summary>
    public interface ICRUD
    {
        int getID();
        int getID2();
        int getRet();
        void setRet(int ret);
        bool getCancel();
        void setCancel(bool cancel);
        void setFormParent(ICRUD f, CRUD modo);
    }

    /// <summary>
    /// A form that hands a selected object back to the form that opened it.
    /// </summary>
    public interface IParameters
    {
        void setSelectedObject(object obj);
        object getSelectedObject();
        void setParameters(Parameters parameters);
        Parameters getParameters();
        void setParent(IParameters parent, CRUD paramMode);
        IParameters getParent();
        bool isCancel();
        void cancel(bool cancel);
    }

    /// <summary>
    /// Named values passed from one form to the next.
    /// </summary>
    public class Parameters
    {
        private readonly Dictionary<string, object> _params = new Dictionary<string, object>();

        public void addParam(string key, object value)
        {
            _params[key] = value;
        }

        public bool exists(string key)
        {
            return _params.ContainsKey(key);
        }

        public object getObject(string key)
        {
            object value;
            return _params.TryGetValue(key, out value) ? value : null;
        }

        public int getInt32(string key)
        {
            return System.Convert.ToInt32(getObject(key));
        }
    }

    /// <summary>
    /// Names of the toolbar buttons that the lists and forms build.
    /// </summary>
    public static class ItemToolStrip
    {
        public const string strBtnRefresh = "strBtnRefresh";
    }
}
