// Stand-in for DevExpress WinForms (LookAndFeel, UserSkins): the look-and-feel settings the add-in picks
// by Outlook version. They are kept, but the stand-in controls always draw as System.Windows.Forms does.
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle
    {
        Style3D,
        UltraFlat,
        Office2003,
        Skin
    }

    public class LookAndFeelSettings
    {
        public LookAndFeelStyle Style { get; private set; }

        public string SkinName { get; set; }

        public void SetStyle(LookAndFeelStyle style, bool useWindowsXPTheme, bool useDefaultLookAndFeel, string skinName)
        {
            Style = style;
            SkinName = skinName;
        }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel(IContainer container)
        {
            container.Add(this);
            LookAndFeel = new LookAndFeelSettings();
        }

        public LookAndFeelSettings LookAndFeel { get; private set; }
    }
}

namespace DevExpress.UserSkins
{
    public static class OfficeSkins
    {
        // Registers the Office skins with the look and feel; there are no skins to register here.
        public static void Register()
        {
        }
    }
}
