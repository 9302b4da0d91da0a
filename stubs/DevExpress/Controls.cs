// Stand-in for DevExpress WinForms (XtraEditors.Controls): the enums and editor buttons the designers set.
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public enum CheckStyles
    {
        Standard,
        Radio
    }

    // Standard: the text can be typed; HideTextEditor: pick from the list only.
    public enum TextEditStyles
    {
        Standard,
        HideTextEditor
    }

    public enum BorderStyles
    {
        Default,
        NoBorder
    }

    public enum ButtonPredefines
    {
        Combo
    }

    // A button at the editor's side; the Combo one is the drop-down arrow a ComboBox draws anyway.
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; private set; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }
}
