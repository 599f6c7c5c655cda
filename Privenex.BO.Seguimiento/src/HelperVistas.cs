/*
 * Shared helpers for the tracking forms: they fill and select hour combos, wire keyboard and focus
 * behaviour onto input controls, and fill the task grid. The time helpers all write and look up
 * one text form: a two-digit 12-hour clock plus "a.m." or "p.m.", such as "02:30 p.m.", with
 * midnight written "00" and noon "12". LoadTimeCombo and LoadTimeComboDuracion build the lists,
 * getFecha reads that text back into a DateTime, and the SelectTimeCombo methods find an entry by
 * its exact text. The control walkers match each control by its exact runtime type name, then
 * attach handlers or set Enabled. llenarGrilla writes one row per task and colours rows through
 * getColorVencimiento, while getTipoTarea reads task type names from a list cached on first use.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using Privenex.DAO.Seguimiento;
using System.Collections.Generic;
using System.Drawing;
using TalsaNia.Dao;
using Privenex.Seguimiento;
using Privenex.Seguimiento.Helper;

namespace Privenex.BO.Seguimiento
{
    public static class HelperVistas
    {
        public static void ShowCaratulaForm(string despacho)
        {
            // Creates the COM object registered under this ProgID by late binding; when the ProgID
            // is not registered, GetTypeFromProgID returns null and the method does nothing.
            Type myType = Type.GetTypeFromProgID("axConsOp.Cls_Main");
            if (myType != null)
            {
                object myObject = Activator.CreateInstance(myType);
                // The dispatch number is set as a property first, and only then is Mostrar
                // invoked, with no arguments.
                myType.InvokeMember("Despacho", BindingFlags.SetProperty, null, myObject, new object[] { despacho });
                myType.InvokeMember("Mostrar", BindingFlags.InvokeMethod, null, myObject, null);
            }
        }
        /// <summary>
        /// Picks the largest unit of 1024 that the value reaches and formats it with at most two
        /// decimals: 1536 gives "1.5 KB", 5242880 gives "5 MB" and 500 gives "500 Bytes". Zero and
        /// negative values fall through to "0 Bytes". The decimal separator follows the current
        /// culture.
        /// </summary>
        public static string FormatBytes(long Bytes)
        {
            string result;
            if (Bytes >= 1073741824)
            {
                decimal Gigabytes = decimal.Divide(Bytes, 1073741824);
                result = String.Format("{0:##.##} GB", Gigabytes);
            }
            else if (Bytes >= 1048576)
            {
                decimal Megabytes = decimal.Divide(Bytes, 1048576);
                result = String.Format("{0:##.##} MB", Megabytes);
            }
            else if (Bytes >= 1024)
            {
                decimal Kilobytes = decimal.Divide(Bytes, 1024);
                result = String.Format("{0:##.##} KB", Kilobytes);
            }
            else if (Bytes > 0 && Bytes < 1024)
            {
                decimal Bytes2 = (decimal)Bytes;
                result = String.Format("{0:##.##} Bytes", Bytes2);
            }
            else
            {
                result = "0 Bytes";
            }
            return result;
        }
        /// <summary>
        /// Puts the clock time from combo text such as "03:30 p.m." onto the date of dt with
        /// seconds at zero, which gives 15:30. A blank or whitespace hora returns dt unchanged, and
        /// non-numeric hour or minute text makes Convert.ToInt32 throw.
        /// </summary>
        public static DateTime getFecha(DateTime dt, string hora)
        {
            int año = dt.Year;
            int mes = dt.Month;
            int dia = dt.Day;
            if (hora.Trim() != "")
            {
                // Turning ':' into a space lets a single Split give hour, minutes and period, so
                // "03:30 p.m." becomes "03", "30" and "p.m.".
                hora = hora.Replace(':', ' ');
                int hor = System.Convert.ToInt32(hora.Split(' ')[0]);
                int min = System.Convert.ToInt32(hora.Split(' ')[1]);
                // An hour of 12 is never shifted, so "12:15 p.m." stays 12:15, and "00:15 a.m."
                // from the lists gives 00:15. For any other hour the period part must be present,
                // or Split(' ')[2] throws IndexOutOfRangeException.
                if (hor == 12) { } // Si son las 12 no hay que sumarle 12 (12 es medio-dia)
                else if (hora.Split(' ')[2] == "p.m.")
                {
                    hor += 12; //Solo si es p.m. Hay que sumarle 12.
                }
                return new DateTime(año, mes, dia, hor, min, 0);
            }
            else
                return dt;
        }
        
        /// <summary>
        /// Selects the half-hour entry at or before now plus mas minutes. Minutes 0 to 30 become
        /// "00" and 31 to 59 become "30", so 14:20 selects "02:00 p.m." and 14:45 selects "02:30
        /// p.m.". At 09:40 with mas of 60 the target is 10:40, which selects "10:30 a.m.".
        /// </summary>
        public static void SelectTimeComboNow(ComboBox cboHoras, int mas)
        {
            string hora;
            DateTime dt = DateTime.Now;
            dt = dt.AddMinutes(mas);
            // Hours 13 to 23 drop by 12, while hour 12 keeps "12" and hour 0 keeps "00", matching
            // the text LoadTimeCombo writes.
            if (dt.Hour >= 13)
            {
                hora = (dt.Hour - 12).ToString("00") + ":"; // Solo si es p.m.                
            }

            else
            {
                hora = dt.Hour.ToString("00") + ":";
            }
            string period;
            if (dt.Hour >= 12)
            {
                period = "p.m.";
            }
            else
            {
                period = "a.m.";
            }
            string m;
            if (dt.Minute >= 0 && dt.Minute <= 30)
            {
                m = "00";
            }
            else
            {
                m = "30";
            }
            hora = hora + m + " " + period;
            // FindStringExact returns -1 when the text is not in the list, and setting that index
            // clears the selection.
            cboHoras.SelectedIndex = cboHoras.FindStringExact(hora);
          
        }
        
        /// <summary>
        /// Reads only the hour and minutes and passes the hour on as a 24-hour value; any period
        /// text after the minutes is not read, so "15:30" selects "03:30 p.m.".
        /// </summary>
        public static void SelectTimeCombo(ComboBox cboHoras, string hora)
        {
            hora = hora.Replace(':', ' ');
            int hor = System.Convert.ToInt32(hora.Split(' ')[0]);
            int min = System.Convert.ToInt32(hora.Split(' ')[1]);
            SelectTimeCombo(cboHoras, hor, min);
        }
        
        /// <summary>
        /// Converts a 24-hour time to combo text and selects it: 12 and 15 give "12:15 p.m.", 0 and
        /// 45 give "00:45 a.m.", and 18 and 0 give "06:00 p.m.". Minutes are used as given, so only
        /// multiples of 15 match a LoadTimeCombo entry; any other value clears the selection.
        /// </summary>
        public static void SelectTimeCombo(ComboBox cboHoras, int hora, int minutos)
        {
            string xhora;
            if (hora >= 13)
            {
                xhora = (hora - 12).ToString("00") + ":" + minutos.ToString("00");               
            }

            else
            {
                xhora = hora.ToString("00") + ":" + minutos.ToString("00");
                
            }
            string period;
            if (hora >= 12)
            {
                period = "p.m.";
            }
            else 
            {
                period = "a.m.";
            }
            xhora = xhora + " " + period;
            cboHoras.SelectedIndex = cboHoras.FindStringExact(xhora);
        }
        
        /// <summary>
        /// Same conversion as the hour-and-minute overload, taking the hour and minute from
        /// datetime and ignoring its date and seconds.
        /// </summary>
        public static void SelectTimeCombo(ComboBox cboHoras, DateTime datetime)
        {
            string hora;
            if (datetime.Hour >= 13)
            {
                hora = (datetime.Hour - 12).ToString("00") + ":" + datetime.Minute.ToString("00"); // Solo si es p.m.                
            }

            else
            {
                hora = datetime.Hour.ToString("00") + ":" + datetime.Minute.ToString("00");
            }
            string period;
            if (datetime.Hour >= 12)
            {
                period = "p.m.";
            }
            else
            {
                period = "a.m.";
            }
            hora = hora + " " + period;
            cboHoras.SelectedIndex = cboHoras.FindStringExact(hora);
        }
        
        /// <summary>
        /// Appends 96 quarter-hour entries for one day without clearing the combo first: "00:00
        /// a.m." to "11:45 a.m.", then "12:00 p.m." to "11:45 p.m.". The 2010 dates only give a
        /// fixed day to step through, and the second loop stops on reaching the next midnight.
        /// </summary>
        public static void LoadTimeCombo(ComboBox horas)
        {
            DateTime fecha0 = new DateTime(2010, 1, 1, 0, 0, 0);
            DateTime fechaM = new DateTime(2010, 1, 1, 12, 0, 0);
            DateTime fecha24 = new DateTime(2010, 1, 2, 0, 0, 0);

            DateTime horario;
            for (horario = fecha0; horario < fechaM; horario = horario.AddMinutes(15))
            {
                horas.Items.Add(horario.Hour.ToString("00") + ":" + horario.Minute.ToString("00") + " a.m.");
            }

            // There is no initializer because horario keeps the noon value where the first loop
            // stopped.
            for (; horario < fecha24; horario = horario.AddMinutes(15))
            {

                // Noon keeps the hour 12, and later hours drop by 12, so 13:15 is written "01:15
                // p.m.".
                if (horario.Hour == 12)
                {
                    horas.Items.Add(horario.Hour.ToString("00") + ":" + horario.Minute.ToString("00") + " p.m.");
                }
                else
                {
                    horas.Items.Add((horario.Hour - 12).ToString("00") + ":" + horario.Minute.ToString("00") + " p.m."); // Solo si es p.m.
                }


            }
        }

        /// <summary>
        /// Fills the end-time combo with the slots strictly after HoraInicio, up to "11:45 p.m.",
        /// and selects the first one. "10:00 a.m." gives a first item of "10:15 a.m.", and a blank
        /// start gives "00:15 a.m.". Starting at "11:45 p.m." leaves the list empty, and then
        /// nothing is selected.
        /// </summary>
        public static void LoadTimeComboDuracion(string HoraInicio, ComboBox duracion)
        {
            DateTime fecha0 = new DateTime(2010, 1, 1, 0, 0, 0);
            // Placing the start time on the same fixed day as the loop bounds lets both loops
            // compare it against noon and the next midnight.
            DateTime inicio = getFecha(fecha0,HoraInicio);
            DateTime fechaM = new DateTime(2010, 1, 1, 12, 0, 0);
            DateTime fecha24 = new DateTime(2010, 1, 2, 0, 0, 0);
            duracion.Items.Clear();

            // Adding one slot keeps the start time itself out of the list. A start that is not on
            // a quarter hour, such as 10:10, gives 10:25, 10:40 and so on.
            inicio = inicio.AddMinutes(15);
            DateTime horario;
            for (horario = inicio; horario < fechaM; horario = horario.AddMinutes(15))
            {
                duracion.Items.Add(horario.Hour.ToString("00") + ":" + horario.Minute.ToString("00") + " a.m.");
            }

            // Continues from wherever horario stopped; an afternoon start skips the first loop
            // entirely and begins here.
            for (; horario < fecha24; horario = horario.AddMinutes(15))
            {

                if (horario.Hour == 12)
                {
                    duracion.Items.Add(horario.Hour.ToString("00") + ":" + horario.Minute.ToString("00") + " p.m.");
                }
                else
                {
                    duracion.Items.Add((horario.Hour - 12).ToString("00") + ":" + horario.Minute.ToString("00") + " p.m."); // Solo si es p.m.
                }
            }
            if (duracion.Items.Count > 0)
                duracion.SelectedIndex=0;
        }

        /// <summary>
        /// Turns Enter into Tab: marking the key handled stops the control from processing the
        /// carriage return, and SendKeys moves focus to the next control in tab order.
        /// </summary>
        private static void KeyPressEnterToTabs(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }

        }
             
        /// <summary>
        /// Colours the focused control Azure, and LostFocus puts AliceBlue back. The test compares
        /// exact full type names, so subclasses of TextBox or ComboBox, and the DateTimePicker that
        /// SetFocus also wires, keep their colour.
        /// </summary>
        private static void GetFocus(object sender, EventArgs e)
        {
            string type = sender.GetType().ToString();
            switch (type)
            {
                case "System.Windows.Forms.TextBox":
                    ((TextBox)sender).BackColor = System.Drawing.Color.Azure;
                    break;
                case "System.Windows.Forms.ComboBox":
                    ((ComboBox)sender).BackColor = System.Drawing.Color.Azure;
                    break;
            }
        }

        private static void LostFocus(object sender, EventArgs e)
        {
            string type = sender.GetType().ToString();
            switch (type)
            {
                case "System.Windows.Forms.TextBox":
                    ((TextBox)sender).BackColor = System.Drawing.Color.AliceBlue;
                    break;
                case "System.Windows.Forms.ComboBox":
                    ((ComboBox)sender).BackColor = System.Drawing.Color.AliceBlue;
                    break;
            }
        }

        /// <summary>
        /// Walks the control tree and attaches Enter-to-Tab to the listed types, matched by exact
        /// type name; TextBoxes also get a single-line border. Only controls that fall to the
        /// default case are searched for children. Each call subscribes again, so calling it twice
        /// on a form makes Enter send two Tabs.
        /// </summary>
        public static void SetEnterEventAllControl(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                
                switch (c.GetType().ToString())
                {
                    case "System.Windows.Forms.TextBox":
                        c.KeyPress += new KeyPressEventHandler(KeyPressEnterToTabs);
                        ((TextBox)c).BorderStyle = BorderStyle.FixedSingle;
                        break;
                    case "System.Windows.Forms.CheckBox":
                        c.KeyPress += new KeyPressEventHandler(KeyPressEnterToTabs);
                        break;
                    case "System.Windows.Forms.RadioButton":
                        c.KeyPress += new KeyPressEventHandler(KeyPressEnterToTabs);
                        break;
                    case "System.Windows.Forms.ComboBox":
                        c.KeyPress += new KeyPressEventHandler(KeyPressEnterToTabs);
                        break;
                    case "System.Windows.Forms.DateTimePicker":
                        c.KeyPress += new KeyPressEventHandler(KeyPressEnterToTabs);
                        break;
                    case "DevExpress.XtraEditors.SimpleButton":
                        c.KeyPress += new KeyPressEventHandler(KeyPressEnterToTabs);
                        break;
                    case "DevExpress.XtraEditors.ComboBoxEdit":
                        c.KeyPress += new KeyPressEventHandler(KeyPressEnterToTabs);
                        break;
                    default:
                        if (c.HasChildren)
                        {
                            SetEnterEventAllControl(c.Controls);
                        }
                        break;
                }
             
            }
        }

        /// <summary>
        /// Disables the four input types among the direct children of controls only; it does not
        /// look into containers, so inputs inside a GroupBox or TabPage stay enabled.
        /// </summary>
        public static void SoloLectura(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                string type = c.GetType().ToString();
                switch (type)
                {
                    case "System.Windows.Forms.TextBox": c.Enabled = false; break;
                    case "System.Windows.Forms.ComboBox": c.Enabled = false; break;
                    case "System.Windows.Forms.DateTimePicker": c.Enabled = false; break;
                    case "System.Windows.Forms.CheckBox": c.Enabled = false; break;
                }
            }
        }

        /*
         * Método que recorre los controles indicados, agregándoles los eventos:
         * GotFocus
         * LostFocus
         * 
         */
        public static void SetFocus(Control.ControlCollection controls)
        {
            // Recurses into GroupBox children only, so inputs inside panels or tab pages are not
            // wired.
            foreach (Control c in controls)
            {
                string type = c.GetType().ToString();
                switch (type)
                {
                    case "System.Windows.Forms.TextBox":                        
                        c.GotFocus += new EventHandler(GetFocus);                        
                        c.LostFocus += new EventHandler(LostFocus);                        
                        break;
                    case "System.Windows.Forms.ComboBox":                        
                        c.GotFocus += new EventHandler(GetFocus);                        
                        c.LostFocus += new EventHandler(LostFocus);                        
                        break;                    
                    case "System.Windows.Forms.DateTimePicker":                        
                        c.GotFocus += new EventHandler(GetFocus);                        
                        c.LostFocus += new EventHandler(LostFocus);                        
                        break;
                    case "System.Windows.Forms.GroupBox":                        
                        SetFocus(c.Controls);                        
                        break;
                }
            }
        }

        /// <summary>
        /// Enables a TabControl itself without going into it, and goes into a GroupBox without
        /// enabling the box. Buttons and grids are left as they are, so this does not undo
        /// everything DisableAll switches off.
        /// </summary>
        public static void EnableAll(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                string type = c.GetType().ToString();
                switch (type)
                {
                    case "System.Windows.Forms.TabControl":                        
                        c.Enabled = true;
                        break;
                    case "System.Windows.Forms.GroupBox":
                        EnableAll(c.Controls);
                        break;
                    case "System.Windows.Forms.TextBox":                        
                        c.Enabled = true;
                        break;
                    case "System.Windows.Forms.ComboBox":                        
                        c.Enabled = true;
                        break;
                    case "System.Windows.Forms.DateTimePicker":                        
                        c.Enabled = true;
                        break;
                    case "System.Windows.Forms.CheckBox":
                        c.Enabled = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Goes into TabControl, TabPage and GroupBox without disabling those containers, then
        /// disables inputs, Buttons and the MyDataGridView grid, matched by exact type name.
        /// </summary>
        public static void DisableAll(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                switch (c.GetType().ToString())
                {
                    case "System.Windows.Forms.TabControl":
                        DisableAll(c.Controls);
                        break;
                    case "System.Windows.Forms.TabPage":
                        DisableAll(c.Controls);
                        break;
                    case "System.Windows.Forms.GroupBox":
                        DisableAll(c.Controls);
                        break;

                    case "System.Windows.Forms.TextBox":
                    case "System.Windows.Forms.ComboBox":
                    case "System.Windows.Forms.DateTimePicker":
                    case "System.Windows.Forms.CheckBox":
                    case "System.Windows.Forms.Button":
                    case "Privenex.Seguimiento.MyDataGridView":
                        c.Enabled = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Wires focus colouring as SetFocus does, except that the control equal to last gets
        /// GetFocus plus the caller's LostFocusLastControl, whatever its type. There is no
        /// recursion, so last is matched only when it is a direct child of controls.
        /// </summary>
        public static void SetFocus(Control.ControlCollection controls, Control last, EventHandler LostFocusLastControl)
        {
            foreach (Control c in controls)
            {
                if (last == c)
                {
                    c.GotFocus += new EventHandler(GetFocus);                    
                    c.LostFocus += LostFocusLastControl;                    
                }
                else
                {
                    string type = c.GetType().ToString();
                    switch (type)
                    {
                        case "System.Windows.Forms.TextBox":
                            c.GotFocus += new EventHandler(GetFocus);                            
                            c.LostFocus += new EventHandler(LostFocus);                            
                            break;
                        case "System.Windows.Forms.ComboBox":
                            c.GotFocus += new EventHandler(GetFocus);                            
                            c.LostFocus += new EventHandler(LostFocus);                            
                            break;                        
                        case "System.Windows.Forms.DateTimePicker":
                            c.GotFocus += new EventHandler(GetFocus);                            
                            c.LostFocus += new EventHandler(LostFocus);                            
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// Wires Enter-to-Tab onto a single control of any type, including types the type-name walk
        /// in SetEnterEventAllControl does not match.
        /// </summary>
        public static void AddControl(Control control)
        {
            control.KeyPress += new KeyPressEventHandler(KeyPressEnterToTabs);
        }
        
        /// <summary>
        /// Task types loaded on the first getTipoTarea call and then kept for the life of the
        /// process; if the load returns null, it is tried again on the next call.
        /// </summary>
        private static List<TipoTarea> _ListTipoTareas = null;

        /// <summary>
        /// Returns the Nombre of the first task type whose Id matches, or the id as text when none
        /// does, so an unknown 7 gives "7".
        /// </summary>
        public static string getTipoTarea(int id)
        {
            if (_ListTipoTareas == null)
            {
                _ListTipoTareas = TipoTareaDA.SelectAll();
            }
            if (_ListTipoTareas != null)
            {
                foreach (TipoTarea x in _ListTipoTareas)
                {
                    if (id == x.Id)
                    {
                        return x.Nombre;
                    }

                }
            }
            return id.ToString();
        
        }

        /// <summary>
        /// Reads every AgendaColor row on each call and returns the first whose inclusive
        /// DiasINI..DiasFin range holds dias and whose Finalizado equals final. With ranges 0..3
        /// and 4..10 for final 0, a dias of 3 picks the first row. When no row matches, a new
        /// AgendaColor built from 255, 0, 0 is returned.
        /// </summary>
        public static AgendaColor getColorVencimiento(int dias,int final){
            
            List<AgendaColor> agendaColor = AgendaColorDA.SelectAll();

            foreach (AgendaColor l in agendaColor)
            {
                if (l.DiasINI <= dias && l.DiasFin >= dias && l.Finalizado == final) {
                    return l;
                }
            }
            
            return new AgendaColor(255, 0, 0);
        }

        /// <summary>
        /// Rebuilds the grid from scratch: it clears rows and columns, adds seven text columns,
        /// then writes cell values by column index instead of binding. Each row keeps its task in
        /// Tag. The row back colour comes first from completion and then from the deadline colour.
        /// At the end the Descripcion column is widened or removed, depending on whether any task
        /// had text.
        /// </summary>
        public static void llenarGrilla(DataGridView dgv, List<ITareas> _listSeguimientoIntervenciones)
        {
            dgv.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;

            if (dgv != null)
            {
                dgv.Rows.Clear();
                dgv.Columns.Clear();
                dgv.AllowUserToAddRows = false;
                dgv.AutoGenerateColumns = false;
                dgv.AllowUserToDeleteRows = false;

                DataGridViewTextBoxColumn aux = new DataGridViewTextBoxColumn();
                aux.DataPropertyName = "Finalizado";
                aux.HeaderText = "Finalizado";
                dgv.Columns.Add(aux);
                aux.Width = 80;

                DataGridViewTextBoxColumn xNombre = new DataGridViewTextBoxColumn();
                xNombre.DataPropertyName = "Nombre";
                xNombre.HeaderText = "Nombre";
                dgv.Columns.Add(xNombre);
                xNombre.Width = 200;

                DataGridViewTextBoxColumn Descripcion = new DataGridViewTextBoxColumn();
                Descripcion.DataPropertyName = "Descripcion";
                Descripcion.HeaderText = "Descripcion";
                dgv.Columns.Add(Descripcion);
                Descripcion.Width = 0;

                DataGridViewTextBoxColumn Finalizado = new DataGridViewTextBoxColumn();
                Finalizado.DataPropertyName = "Fecha Finalizado";
                Finalizado.HeaderText = "Fecha Finalizado";
                dgv.Columns.Add(Finalizado);
                Finalizado.Width = 150;

                DataGridViewTextBoxColumn FechaFin = new DataGridViewTextBoxColumn();
                FechaFin.DataPropertyName = "FechaFin";
                FechaFin.HeaderText = "Fecha Vencimiento";
                dgv.Columns.Add(FechaFin);
                FechaFin.Width = 150;

                DataGridViewTextBoxColumn Referencia = new DataGridViewTextBoxColumn();
                Referencia.DataPropertyName = "Nro. Referencia";
                Referencia.HeaderText = "Nro. Referencia";
                dgv.Columns.Add(Referencia);
                Referencia.Width = 300;

                DataGridViewTextBoxColumn Usuario = new DataGridViewTextBoxColumn();
                Usuario.DataPropertyName = "Modificado Por";
                Usuario.HeaderText = "Modificado Por";
                dgv.Columns.Add(Usuario);
                Usuario.Width = 200;
               

                int fila = 0;
                bool flagDescripcion = false;
                if (_listSeguimientoIntervenciones != null)
                {
                    // Sorts the caller's list in place using the elements' default comparison, so
                    // the caller also sees the new order.
                    _listSeguimientoIntervenciones.Sort();
                    
                    foreach (ITareas intervencion in _listSeguimientoIntervenciones)
                    {
                                                
                        int columna = 0;
                        // The new row's index equals fila because the grid was emptied and the
                        // user-add row is turned off.
                        dgv.Rows.Add();
                        dgv.Rows[fila].Tag = intervencion;
                        // columna is the column index and must follow the order the columns were
                        // added: 0 Finalizado, 1 Nombre, 2 Descripcion, 3 Fecha Finalizado, 4
                        // Fecha Vencimiento, 5 Referencia, 6 Modificado Por. Every branch below
                        // moves it forward by exactly one.
                        columna = 0;
                        
                        if (intervencion.Finalizado == 1)
                        {
                            dgv[columna++, fila].Value = "Si";
                            // Finished rows get a fixed back colour; the deadline colour set
                            // further down runs later and replaces it when the task has a
                            // deadline.
                            dgv.Rows[fila].DefaultCellStyle.BackColor = Color.FromArgb(233, 243, 225);
                        }
                        else
                        {
                            dgv[columna++, fila].Value = "No";
                        }

                        //Nombre de la tarea
                        if (intervencion.Booleana==1)
                        {
                            if (intervencion.Finalizado == 1)
                            {
                                // For finished yes/no tasks the result is appended, so a name
                                // "Revisar" with ResultadoBoolean 1 shows "Revisar Resultado:  Si
                                // ".
                                dgv[columna++, fila].Value = intervencion.Nombre + " Resultado: " + (intervencion.ResultadoBoolean == 1 ? " Si " : " No ");
                            }
                            else
                            {
                                dgv[columna++, fila].Value = intervencion.Nombre;
                            }
                        }else{
                            dgv[columna++, fila].Value = intervencion.Nombre;
                        }

                        if (intervencion.Descripcion != null && intervencion.Descripcion.Length > 0)
                        {

                            dgv[columna++, fila].Value = intervencion.Descripcion.ToString();
                            // Records that at least one row has a description, which decides at
                            // the end whether the column stays.
                            flagDescripcion = true;
                        }
                        else
                        {
                            dgv[columna++, fila].Value = "";
                        }


                        if (intervencion.Finalizado == 1)
                        {
                            dgv[columna++, fila].Value = intervencion.FechaFinalizado;
                        }
                        else
                        {
                            // Skipping the index leaves Fecha Finalizado empty for unfinished
                            // tasks while keeping the later values in their own columns.
                            columna++;
                        }

                        if (intervencion.ConVencimiento == 1)
                        {
                            if (intervencion.FechaFin != null)
                            {
                                // Whole days of the remaining time, truncated toward zero: 2 days
                                // 20 hours gives 2, 30 hours overdue gives -1, and 10 hours
                                // overdue gives 0.
                                TimeSpan restaFechas = (TimeSpan)(intervencion.FechaFin - DateTime.Now);
                                // One colour lookup, and so one full read of AgendaColor, for each
                                // row with a deadline.
                                AgendaColor miColor = getColorVencimiento(restaFechas.Days, intervencion.Finalizado);
                                dgv.Rows[fila].DefaultCellStyle.BackColor = miColor.ColorDays();                                
                            }
                            dgv[columna++, fila].Value = intervencion.FechaFin;
                        }
                        else
                        {
                            columna++;
                        }
                        
                        dgv[columna++, fila].Value = intervencion.Referencia;

                        if (intervencion.Finalizado == 1)
                        {
                            // Looks up the user who last modified the task for each finished row
                            // and reads the name straight from the result.
                            Usuarios uAux = TalsaNia.Dao.UsuariosDA.SelectFirstByUsuarioid(intervencion.UsuarioIdModificacion);
                            dgv[columna++, fila].Value = uAux.UsuarioNombre;
                        }
                        else
                        {
                            dgv[columna++, fila].Value = "";
                        }

                        fila++;
                    }
                }
                //Si no hay descripciones en ninguna fila, elimino la columna
                if (flagDescripcion)
                {
                    Descripcion.Width = 500;
                }
                else
                { 
                    // The column is removed only after every row is written, so the column indices
                    // used during the fill stay valid.
                    dgv.Columns.Remove(Descripcion); 
                }
                

            }
        }
    
    }
}
