/*
 * Stores per-user text settings through SettingsDA, keyed by the current Windows account name, the
 * form name and a key. setSetting and saveLayout both upsert: they look up the first match, insert
 * a new record if none exists, and otherwise update only its Value. saveLayout turns a DevExpress
 * GridView layout into XML text through a temporary file before storing it. loadLayout reverses
 * this by writing the stored text to a temporary file and restoring the grid from it.
 */
using System;
using Privenex.DAO.Seguimiento;
using System.IO;
using DevExpress.XtraGrid.Views.Grid;
using System.Security.Principal;
using Privenex.DAO.Seguimiento.Entities;

namespace Privenex.BO.Seguimiento
{
    public static class SettingsBO
    {
        public static Boolean existSetting(string formName, string key)
        {


            // A returned record means the triple exists, even if its Value is empty.
            Settings stDB = SettingsDA.SelectByFirst(WindowsIdentity.GetCurrent().Name.ToString(), formName, key);
            if (stDB == null)
            {
                return false;
            }
            else
            {
                return true;
            }

        }
        public static void setSetting(string formName, string key, string value)
        {


            Settings stDB = SettingsDA.SelectByFirst(WindowsIdentity.GetCurrent().Name.ToString(), formName, key);
            if (stDB == null)
            {
                stDB = new Settings();
                stDB.FormName = formName;
                // NameComputer receives the Windows account name, the same value used for lookups,
                // so later lookups find this record.
                stDB.NameComputer = WindowsIdentity.GetCurrent().Name.ToString();
                stDB.Key = key;
                stDB.Value = value;

                SettingsDA.SettingsInsert(stDB);

            }
            else
            {
                stDB.Value = value;
                SettingsDA.SettingsUpDate(stDB);


            }



        }

        public static Settings getSetting(string formName, string key)
        {


            return SettingsDA.SelectByFirst(WindowsIdentity.GetCurrent().Name.ToString(), formName, key);
        }
        public static void saveLayout(GridView gridView1, string formName, string keyname)
        {

            // GetTempFileName creates an empty file with a unique name, and the grid layout then
            // overwrites it.
            string fileLayout = System.IO.Path.GetTempFileName();

            gridView1.SaveLayoutToXml(fileLayout);

            string TotalString = null;
            using (StreamReader sr = new StreamReader(fileLayout))
            {
                // The whole file is read back, so the stored Value is the complete layout XML.
                TotalString = sr.ReadToEnd();
                // String is XML string.
            }


            // coger la key

            Settings stDB = SettingsDA.SelectByFirst(WindowsIdentity.GetCurrent().Name.ToString(), formName, keyname);
            if (stDB == null)
            {
                stDB = new Settings();
                stDB.FormName = formName;
                stDB.NameComputer = WindowsIdentity.GetCurrent().Name.ToString();
                stDB.Key = keyname;
                stDB.Value = TotalString;

                SettingsDA.SettingsInsert(stDB);

            }
            else
            {
                stDB.Value = TotalString;
                SettingsDA.SettingsUpDate(stDB);


            }
        }
        public static void loadLayout(GridView gridView1, string formName, string keyname)
        {
            // Any exception, from the lookup, the file or the restore, is swallowed, so a bad
            // layout leaves the grid as it was.
            try
            {
            Settings layoutDB = SettingsDA.SelectByFirst(WindowsIdentity.GetCurrent().Name.ToString(), formName, keyname);
            string layout = "";
            if (layoutDB != null)
            {
                layout = layoutDB.Value;
            }
            // No record or an empty Value leaves layout as "", and the grid is not touched.
            if (layout != "")
            {
                string fileLayout = System.IO.Path.GetTempFileName();
                StreamWriter sw = new StreamWriter(fileLayout);

                // WriteLine adds a trailing newline after the XML.
                sw.WriteLine(layout);
                sw.Close();
                sw.Dispose();



                gridView1.RestoreLayoutFromXml(fileLayout);

            }
            }
            catch { }
           
        
        }
    }
}
