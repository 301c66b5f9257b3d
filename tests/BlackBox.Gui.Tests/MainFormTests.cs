using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BlackBox.Core;
using BlackBox.Core.Tasks;
using BlackBox.Gui;
using Xunit;

namespace BlackBox.Gui.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void LoadUiAddsOneHiddenUiPerTaskTypeOfTheFlow()
        {
            Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(MainForm).Assembly.Location));
            using (MainForm form = new MainForm())
            {
                form.LoadUi(Model.Models["NW Touch 65"].FlowXML);

                Ui[] uis = form.Controls.OfType<Ui>().ToArray();
                Assert.Equal(new[] { typeof(ContinueModuleTask), typeof(BaseDrawTestTask), typeof(CyclopsCalibrationTask), typeof(FreeHandDrawTestTask) },
                    uis.Select(ui => ui.OwnedTaskType));
                Assert.All(uis, ui => Assert.False(((Control)ui).Visible));
            }
        }
    }
}
