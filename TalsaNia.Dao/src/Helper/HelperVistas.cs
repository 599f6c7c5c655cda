/*
 * Static Windows Forms helpers for three jobs: formatting a byte count as text, handling times in
 * a combo box, and wiring event handlers onto form controls. The time helpers share one text
 * format, a two-digit 12-hour time followed by " a.m." or " p.m.", which LoadTimeCombo writes and
 * the SelectTimeCombo methods rebuild so FindStringExact can find it; the combo must be loaded
 * before selecting. getFecha reads the same format back into a DateTime. The control helpers pick
 * controls by their exact runtime type name and attach the private KeyPress and focus handlers
 * defined here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaNia.Dao.Helper
{
    public static class HelperVistas
    {
        #region METODOS PARA LAS VISTAS
        /// <summary>
        /// Picks the largest 1024-based unit the value reaches and divides by it; the format
        /// "##.##" keeps at most two decimals and drops trailing zeros. Example: 1536 bytes is
        /// 1536/1024 = 1.5, printed as "1.5 KB"; 1073741824 prints "1 GB".
        /// </summary>
        public static string FormatBytes(long Bytes)
        {
            string result;
            decimal _gigaByte, _megaByte, _kiloByte, _byte;

            if (Bytes >= 1073741824)
            {
                _gigaByte = decimal.Divide(Bytes, 1073741824);

                return result = string.Format("{0:##.##} GB",
                    _gigaByte);
            }
            else if ((Bytes >= 1048576))
            {
                _megaByte = decimal.Divide((Bytes), 1048576);
                return result = string.Format("{0:##.##} MB",
                    _megaByte);
            }
            else if (Bytes >= 1024)
            {
                _kiloByte = decimal.Divide(Bytes, 1024);
                return result = string.Format("{0:##.##} KB",
                    _kiloByte);
            }
            else if ((Bytes > 0 & Bytes < 1024))
            {
                // Counts from 1 to 1023 are shown unscaled, e.g. 512 gives "512 Bytes"; zero and
                // negative counts fall to the last branch and print "0 Bytes".
                _byte = Bytes;
                return result = string.Format("{0:##.##} Bytes",
                    _byte);
            }
            else
            {
                return result = "0 Bytes";
            }
        }

        /// <summary>
        /// Replaces the time of day in dt with the one parsed from hora, keeping dt's date and
        /// setting seconds to 0. The colon becomes a space and the text splits into hour, minutes
        /// and suffix. Example: "03:45 p.m." gives 3, 45 and "p.m.", and 3 + 12 yields 15:45:00.
        /// </summary>
        public static DateTime getFecha(DateTime dt, string hora)
        {
            int Anio, Mes, Dia, Hora, Minutos;
            Anio = dt.Year;
            Mes = dt.Month;
            Dia = dt.Day;

            // Blank or whitespace-only text returns dt unchanged, time included.
            if (hora.Trim() != "")
            {
                hora = hora.Replace(':', ' ');
                Hora = Convert.ToInt32(hora.Split(' ')[0]);
                Minutos = Convert.ToInt32(hora.Split(' ')[1]);
                // An hour of 12 is kept as is whatever the suffix, so "12:30 p.m." gives 12:30;
                // any other hour gets 12 added only when the third token is exactly "p.m.", and
                // text without a third token throws here unless the hour is 12.
                if (Hora != 12)
                {
                    if (hora.Split(' ')[2] == "p.m.")
                    {
                        Hora = Hora + 12;
                    }
                }
                return new DateTime(Anio, Mes, Dia, Hora, Minutos, 0);
            }
            else
            {
                return dt;
            }
        }

        /// <summary>
        /// Método para seleccionar la hora en el control que le asignemos
        /// </summary>
        /// <param name="cboHoras">Control combo donde se seleccionara la hora</param>
        public static void SelectTimeComboNow(ComboBox cboHoras, int mas)
        {
            // Rounds the time mas minutes from now down to the half hour: minutes 0–30 become "00"
            // and 31–59 become "30". Example: 14:40 gives "02:30 p.m."; 09:30 gives "09:00 a.m.".
            DateTime aux = DateTime.Now.AddMinutes(mas);
            string horaString;
            // Hours 13–23 drop by 12 while 0–12 keep their number, matching LoadTimeCombo's list,
            // where midnight is "00:.." and noon is "12:..".
            if (aux.Hour >= 13)
            {
                horaString = (aux.Hour - 12).ToString("00") + ":";
            }
            else
            {
                horaString = aux.Hour.ToString("00") + ":";

            }
            string pmam;
            String minutos;

            if (aux.Hour >= 12)
            {
                pmam = "p.m.";
            }
            else
            {
                pmam = "a.m.";
            }

            if (aux.Minute <= 30 && aux.Minute >= 0)
            {
                minutos = "00";
            }
            else
            {
                minutos = "30";
            }

            horaString = horaString + minutos + " " + pmam;

            // FindStringExact returns -1 when nothing matches, and assigning -1 clears the
            // selection, so the text must match an item exactly, suffix included.
            cboHoras.SelectedIndex = cboHoras.FindStringExact(horaString);
        }

        /// <summary>
        /// Método para seleccionar la hora en el control que le asignemos
        /// </summary>
        /// <param name="cboHoras">Control combo donde se seleccionara la hora</param>
        /// <param name="hora">Hora a seleccionar</param>
        public static void SelectTimeCombo(ComboBox cboHoras, string hora)
        {
            // Only the first two tokens are read, so the hour is taken as 0–23 and any suffix is
            // ignored; "15:30" selects "03:30 p.m.".
            hora = hora.Replace(':', ' ');
            int Hora = Convert.ToInt32(hora.Split(' ')[0]);
            int Minutos = Convert.ToInt32(hora.Split(' ')[1]);
            SelectTimeCombo(cboHoras, Hora, Minutos);
        }

        /// <summary>
        /// Método para seleccionar la hora en el control que se le asigne
        /// </summary>
        /// <param name="cboHoras">Control combo donde se seleccionara la hora</param>
        /// <param name="hora">Hora a seleccionar</param>
        /// <param name="minutos">Minutos a seleccionar</param>
        public static void SelectTimeCombo(ComboBox cboHoras, int hora, int minutos)
        {
            string horaString;
            // Minutes are used as given, not rounded, so only multiples of 15 match an item from
            // LoadTimeCombo; other values leave no selection. Example: 12 and 45 give "12:45
            // p.m.".
            if (hora >= 13)
            {
                horaString = (hora - 12).ToString("00") + ":" + minutos.ToString("00");
            }
            else
            {
                horaString = hora.ToString("00") + ":" + minutos.ToString("00");
            }
            string pmam;
            if (hora >= 12)
            {
                pmam = "p.m.";
            }
            else
            {
                pmam = "a.m.";
            }
            horaString = horaString + " " + pmam;
            cboHoras.SelectedIndex = cboHoras.FindStringExact(horaString);
        }

        /// <summary>
        /// Método para seleccionar la hora en el control que se le asigne
        /// </summary>
        /// <param name="cboHoras">Control combo donde se seleccionara la hora</param>
        /// <param name="datetime">Horario a seleccionar</param>
        public static void SelectTimeCombo(ComboBox cboHoras, DateTime datetime)
        {
            string horaString;
            if (datetime.Hour >= 13)
            {
                horaString = (datetime.Hour - 12).ToString("00") + ":" + datetime.Minute.ToString("00");
            }
            else
            {
                horaString = datetime.Hour.ToString("00") + ":" + datetime.Minute.ToString("00");
            }
            string pmam;
            if (datetime.Hour >= 12)
            {
                pmam = "p.m.";
            }
            else
            {
                pmam = "a.m.";
            }
            horaString = horaString + " " + pmam;
            cboHoras.SelectedIndex = cboHoras.FindStringExact(horaString);
        }

        /// <summary>
        /// Método para cargar el combo de hpras de 15 minutos 
        /// </summary>
        /// <param name="horas">Control Combo</param>
        public static void LoadTimeCombo(ComboBox horas)
        {
            // The date only drives the stepping; just its hour and minute reach the text. The
            // first loop adds 48 quarter-hour steps, "00:00 a.m." to "11:45 a.m.".
            DateTime dt = new DateTime(2010, 1, 1, 0, 0, 0);
            for (int i = 0; i < 48; i++)
            {
                horas.Items.Add(dt.Hour.ToString("00") + ":" + dt.Minute.ToString("00") + " a.m.");

                dt = dt.AddMinutes(15);
            }
            // Continues from noon: hour 12 is written as is, later hours minus 12, ending at
            // "11:45 p.m.", 96 items in all. Items are appended, so a second call lists every time
            // twice.
            for (int i = 0; i < 48; i++)
            {
                if (dt.Hour == 12)
                {
                    horas.Items.Add(dt.Hour.ToString("00") + ":" + dt.Minute.ToString("00") + " p.m.");
                }
                else
                {
                    horas.Items.Add((dt.Hour - 12).ToString("00") + ":" + dt.Minute.ToString("00") + " p.m.");
                }
                dt = dt.AddMinutes(15);
            }

        }

        private static void KeyPressEnterToTabs(object sender, KeyPressEventArgs e)
        {
            // If the keypress event is caused by an Enter...
            if (e.KeyChar == '\r')
            {
                // Marking the event handled keeps the Enter character from reaching the control;
                // the sent Tab then moves focus to the next control in tab order.
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private static void GetFocus(object sender, EventArgs e)
        {
            // Matches the exact runtime type name, so classes derived from TextBox or ComboBox
            // fall to default; a DateTimePicker, which SetFocus also wires, is not listed and
            // keeps its colour.
            switch (sender.GetType().ToString())
            {
                case "System.Windows.Forms.TextBox":
                    ((TextBox)sender).BackColor = Color.Azure;
                    break;
                case "System.Windows.Forms.ComboBox":
                    ((ComboBox)sender).BackColor = Color.Azure;
                    break;
                default:
                    break;
            }
        }

        private static void LostFocus(object sender, EventArgs e)
        {
            switch (sender.GetType().ToString())
            {
                case "System.Windows.Forms.TextBox":
                    ((TextBox)sender).BackColor = Color.AliceBlue;
                    break;
                case "System.Windows.Forms.ComboBox":
                    ((ComboBox)sender).BackColor = Color.AliceBlue;
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Wires Enter-as-Tab onto text boxes, combos and date pickers and gives text boxes a
        /// single-line border; it recurses only into GroupBox containers. Handlers accumulate, so
        /// running this twice on a form makes one Enter send two Tabs.
        /// </summary>
        public static void SetEnterEventAllControl(Control.ControlCollection controls)
        {
            string controltypes = "";
            foreach (Control control in controls)
            {
                string nameControl = control.GetType().ToString();
                switch (nameControl)
                {
                    case "System.Windows.Forms.TextBox":
                        control.KeyPress += new KeyPressEventHandler(KeyPressEnterToTabs);
                        ((TextBox)control).BorderStyle = BorderStyle.FixedSingle;
                        break;
                    case "System.Windows.Forms.ComboBox":
                        control.KeyPress += new KeyPressEventHandler(KeyPressEnterToTabs);
                        break;
                    case "System.Windows.Forms.DateTimePicker":
                        control.KeyPress += new KeyPressEventHandler(KeyPressEnterToTabs);
                        break;
                    case "System.Windows.Forms.GroupBox":
                        SetEnterEventAllControl(control.Controls);
                        break;
                    default:
                        break;
                }
                controltypes += control.GetType().ToString();
            }
        }
        /// <summary>
        /// Disables the listed control types found directly in the collection without descending
        /// into group boxes or other containers; DisableAll below has the same effect.
        /// </summary>
        public static void SoloLectura(Control.ControlCollection controls)
        {            
            foreach (Control control in controls)
            {
                string nameControl = control.GetType().ToString();
                switch (nameControl)
                {
                    case "System.Windows.Forms.TextBox":
                    case "System.Windows.Forms.ComboBox":
                    case "System.Windows.Forms.DateTimePicker":
                    case "System.Windows.Forms.CheckBox":
                        control.Enabled = false;
                        break;                    
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Attaches the focus colour pair to each listed type, recursing into GroupBox containers
        /// only; repeated calls add the handlers again.
        /// </summary>
        public static void SetFocus(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                string nameControl = control.GetType().ToString();
                switch (nameControl)
                {
                    case "System.Windows.Forms.TextBox":
                    case "System.Windows.Forms.ComboBox":
                    case "System.Windows.Forms.DateTimePicker":
                        control.GotFocus += new EventHandler(GetFocus);
                        control.LostFocus += new EventHandler(LostFocus);
                        break;
                    case "System.Windows.Forms.GroupBox":
                        SetFocus(control.Controls);
                        break;
                    default:
                        break;
                }
            }
        }
        public static void DisableAll(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                string nameControl = control.GetType().ToString();
                switch (nameControl)
                {
                    case "System.Windows.Forms.TextBox":
                    case "System.Windows.Forms.ComboBox":
                    case "System.Windows.Forms.DateTimePicker":
                    case "System.Windows.Forms.CheckBox":
                        control.Enabled = false;
                        break;                    
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// The control equal to last, compared by reference and whatever its type, gets the focus
        /// colour on entry but the caller's handler instead of the colour reset on exit. This
        /// overload does not recurse into group boxes.
        /// </summary>
        public static void SetFocus(Control.ControlCollection controls, Control last, EventHandler LostFocusLastControl)
        {
            foreach (Control control in controls)
            {
                if (last == control)
                {
                    control.GotFocus += new EventHandler(GetFocus);
                    control.LostFocus += LostFocusLastControl;
                }
                else
                {
                    string nameControl = control.GetType().ToString();
                    switch (nameControl)
                    {
                        case "System.Windows.Forms.TextBox":
                        case "System.Windows.Forms.ComboBox":
                        case "System.Windows.Forms.DateTimePicker":
                             
                            control.GotFocus += new EventHandler(GetFocus);
                            control.LostFocus += new EventHandler(LostFocus);
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        public static void AddControl(Control control)
        {

            // Lets a single control of any type, such as one added after the form was wired, take
            // part in Enter-as-Tab; calling it twice adds a second handler.
            control.KeyPress += new KeyPressEventHandler(KeyPressEnterToTabs);
        }




        #endregion
    }
}
