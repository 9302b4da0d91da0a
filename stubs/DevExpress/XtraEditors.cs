// Stand-in for DevExpress WinForms (XtraEditors): the editors the forms use, as thin subclasses of the
// System.Windows.Forms controls; each editor's designer settings live in its Properties object.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new TextEditProperties(this);
        }

        public TextEditProperties Properties { get; private set; }
    }

    // A check box, or a radio button when Properties.CheckStyle is Radio. A ReadOnly one does not toggle
    // itself on a click (Click is still raised); checking a radio unchecks the radios of the same
    // RadioGroupIndex in the same parent.
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new CheckEditProperties(this);
        }

        public CheckEditProperties Properties { get; private set; }

        public object EditValue
        {
            get { return Checked; }
            set { Checked = true.Equals(value); }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && Properties.CheckStyle == CheckStyles.Radio && Properties.RadioGroupIndex >= 0 && Parent != null)
            {
                foreach (Control c in Parent.Controls)
                {
                    CheckEdit other = c as CheckEdit;
                    if (other != null && other != this && other.Properties.CheckStyle == CheckStyles.Radio && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex)
                        other.Checked = false;
                }
            }
            base.OnCheckedChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Properties.CheckStyle != CheckStyles.Radio)
            {
                base.OnPaint(e);
                return;
            }
            const int glyph = 13;
            ButtonState state = (Checked ? ButtonState.Checked : ButtonState.Normal) | (Enabled ? ButtonState.Normal : ButtonState.Inactive);
            ControlPaint.DrawRadioButton(e.Graphics, new Rectangle(0, (Height - glyph) / 2, glyph, glyph), state);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(glyph + 3, 0, Width - glyph - 3, Height),
                Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new ComboBoxEditProperties(this);
        }

        public ComboBoxEditProperties Properties { get; private set; }
    }

    public enum LabelAutoSizeMode
    {
        None,
        Vertical
    }

    public class LabelControl : Label
    {
        // Vertical: the text wraps at the label's width and the label's height follows it.
        public LabelAutoSizeMode AutoSizeMode { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (AutoSizeMode == LabelAutoSizeMode.Vertical)
                Height = TextRenderer.MeasureText(Text, Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak).Height;
        }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public int LeftCoord { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl()
        {
            Properties = new ProgressBarProperties(this);
        }

        public ProgressBarProperties Properties { get; private set; }

        public int Position
        {
            get { return Value; }
            set { Value = value; }
        }
    }

    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl()
        {
            Style = ProgressBarStyle.Marquee;
            Properties = new EditorProperties();
        }

        public EditorProperties Properties { get; private set; }

        public object EditValue { get; set; }
    }

    public class PictureEdit : PictureBox
    {
        public PictureEdit()
        {
            Properties = new PictureEditProperties(this);
        }

        public PictureEditProperties Properties { get; private set; }

        public bool ShowToolTips { get; set; }

        // The picture: an Image, or the bytes of an image file.
        public object EditValue
        {
            get { return Image; }
            set { Image = value as Image ?? (value is byte[] ? System.Drawing.Image.FromStream(new MemoryStream((byte[])value)) : null); }
        }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }
}
