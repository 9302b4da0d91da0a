// Stand-in for DevExpress WinForms (XtraEditors.Repository): the Properties objects of the editors.
// A setting takes effect on its control at once, so BeginInit/EndInit have nothing to hold back.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class EditorProperties : ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class TextEditProperties : EditorProperties
    {
        private readonly TextBox owner;

        public TextEditProperties(TextBox owner)
        {
            this.owner = owner;
        }

        public char PasswordChar
        {
            get { return owner.PasswordChar; }
            set { owner.PasswordChar = value; }
        }
    }

    public class CheckEditProperties : EditorProperties
    {
        private readonly CheckBox owner;
        private CheckStyles checkStyle;

        public CheckEditProperties(CheckBox owner)
        {
            this.owner = owner;
            RadioGroupIndex = -1;
        }

        public string Caption
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }

        public CheckStyles CheckStyle
        {
            get { return checkStyle; }
            set { checkStyle = value; owner.Invalidate(); }
        }

        public int RadioGroupIndex { get; set; }

        public bool ReadOnly
        {
            get { return !owner.AutoCheck; }
            set { owner.AutoCheck = !value; }
        }
    }

    public class ComboBoxEditProperties : EditorProperties
    {
        private readonly ComboBox owner;

        public ComboBoxEditProperties(ComboBox owner)
        {
            this.owner = owner;
            Buttons = new EditorButtonCollection();
        }

        public ComboBox.ObjectCollection Items
        {
            get { return owner.Items; }
        }

        public EditorButtonCollection Buttons { get; private set; }

        public TextEditStyles TextEditStyle
        {
            get { return owner.DropDownStyle == ComboBoxStyle.DropDownList ? TextEditStyles.HideTextEditor : TextEditStyles.Standard; }
            set { owner.DropDownStyle = value == TextEditStyles.HideTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
    }

    public class ProgressBarProperties : EditorProperties
    {
        private readonly ProgressBar owner;

        public ProgressBarProperties(ProgressBar owner)
        {
            this.owner = owner;
        }

        public int Maximum
        {
            get { return owner.Maximum; }
            set { owner.Maximum = value; }
        }
    }

    public class PictureEditProperties : EditorProperties
    {
        private readonly PictureBox owner;

        public PictureEditProperties(PictureBox owner)
        {
            this.owner = owner;
            Appearance = new AppearanceObject(owner);
            BorderStyle = BorderStyles.Default;
        }

        public AppearanceObject Appearance { get; private set; }

        public BorderStyles BorderStyle
        {
            get { return owner.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
            set { owner.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D; }
        }

        public bool AllowFocused { get; set; }

        public bool ReadOnly { get; set; }

        public bool ShowMenu { get; set; }
    }
}
