// Stand-in for DevExpress.XtraEditors (ComboBoxEdit, DateEdit, PanelControl, XtraMessageBox and
// the editor enums): small working replacement, not the vendor's library, built on WinForms controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Combo
    }

    public enum TextEditStyles
    {
        Standard,
        HideTextEditor
    }

    public enum BorderStyles
    {
        Default,
        Simple
    }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    // The settings of a ComboBoxEdit; Items are the combo box's own items.
    public class RepositoryItemComboBox : ISupportInitialize
    {
        private readonly ComboBox _owner;
        private TextEditStyles _textEditStyle;

        internal RepositoryItemComboBox(ComboBox owner)
        {
            _owner = owner;
        }

        public ComboBox.ObjectCollection Items
        {
            get { return _owner.Items; }
        }

        /// <summary>
        /// Stored only; nothing reads it here. In DevExpress it decides whether the user may clear
        /// the value to null.
        /// </summary>
        public DefaultBoolean AllowNullInput { get; set; }
        /// <summary>
        /// A button added here is only stored and nothing draws it. In DevExpress each button in
        /// Properties.Buttons shows on the editor.
        /// </summary>
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();

        public int DropDownRows
        {
            get { return _owner.MaxDropDownItems; }
            set { _owner.MaxDropDownItems = value; }
        }

        // HideTextEditor: the text can only be picked from the list.
        public TextEditStyles TextEditStyle
        {
            get { return _textEditStyle; }
            set
            {
                _textEditStyle = value;
                _owner.DropDownStyle = value == TextEditStyles.HideTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties { get; }
    }

    // A date typed as text in the current culture's short form; empty text means no date.
    public class DateEdit : TextBox
    {
        public DateTime DateTime
        {
            get
            {
                DateTime value;
                return DateTime.TryParse(Text, out value) ? value : DateTime.MinValue;
            }
            set { Text = value.ToShortDateString(); }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
