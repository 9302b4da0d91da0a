// Stand-in for DevExpress WinForms (Utils): the appearance (colours) a designer sets on a control;
// a colour is applied to the control when its Use... option is on.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        private readonly Control owner;
        private Color foreColor;
        private Color backColor;

        public AppearanceObject(Control owner)
        {
            this.owner = owner;
            Options = new AppearanceOptions(this);
        }

        public AppearanceOptions Options { get; private set; }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Apply(); }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Apply(); }
        }

        internal void Apply()
        {
            if (Options.UseForeColor)
                owner.ForeColor = foreColor;
            if (Options.UseBackColor)
                owner.BackColor = backColor;
        }
    }

    public class AppearanceOptions
    {
        private readonly AppearanceObject appearance;
        private bool useForeColor;
        private bool useBackColor;

        public AppearanceOptions(AppearanceObject appearance)
        {
            this.appearance = appearance;
        }

        public bool UseForeColor
        {
            get { return useForeColor; }
            set { useForeColor = value; appearance.Apply(); }
        }

        public bool UseBackColor
        {
            get { return useBackColor; }
            set { useBackColor = value; appearance.Apply(); }
        }
    }
}
