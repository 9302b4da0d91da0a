using System.IO;
using System.Linq;
using System.Windows.Forms;
using MessageCenter;
using MessageCenter.Helpers;
using Xunit;

namespace MessageExport.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLoadsDefaultProfilesAndListsQuickExportOnesInTheCombo()
        {
            ToolStripComboBox combo = Host.Ui(() => (ToolStripComboBox)Host.Window.FindItem("cmbProfiles"));
            Assert.Contains("Quick export to MSG", Host.Ui(() => combo.Items.Cast<string>().ToArray()));
            Assert.Equal(OlVersion.OL2007, Session.Instance.OlVersion);
            Assert.Contains("MessageCenter v.", Session.Instance.LogReport.Info);
        }
    }
}
