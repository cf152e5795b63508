/*
 * Opens the main window through the test helpers and checks its title, its pulse meter type list,
 * and the language prompt shown on a first start.
 */
using System.Linq;
using System.Windows.Forms;
using FenreVia;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithTitleAndPulseMeterTypes()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkingDirectory();
                using (Form form = Ui.OpenForm())
                {
                    Assert.Equal("Modbus Slave Programmer v.1.0.0", form.Text);
                    // A new working directory yields four pulse meter types, listed in numeric
                    // order with Default first.
                    Assert.Equal(new[] { "00000 Default", "01141 EN40 Pulse Meters", "01142 Gas Pulse Meters", "01143 Water Meter" },
                        Ui.Get<ComboBox>(form, "comboBoxPulseMetersTypes").Items.Cast<string>());
                }
            });
        }

        [Fact]
        public void FirstStartAsksForTheLanguageAndStoresIt()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkingDirectory(false);
                string[] listed = null;
                object preselected = null;
                using (DialogCloser dialogs = new DialogCloser())
                {
                    // Inspect captures the language list and the preselected item while the dialog
                    // is open.
                    dialogs.Inspect = dialog =>
                    {
                        ComboBox languages = Ui.Get<ComboBox>(dialog, "comboBoxLanguages");
                        listed = languages.Items.Cast<string>().ToArray();
                        preselected = languages.SelectedItem;
                    };
                    using (Form form = Ui.OpenForm())
                    {
                        // Exactly one dialog appears while the window opens: the language prompt.
                        Assert.Equal(new[] { "Choose language" }, dialogs.Texts);
                        Assert.Equal("Modbus Slave Programmer v.1.0.0", form.Text);
                    }
                }
                Assert.Contains("English (United States)", listed);
                Assert.Equal("English (United States)", preselected);
                // Init reads Settings.ini again, showing that the choice was saved as the culture
                // name en-US.
                Settings.Init();
                Assert.Equal("en-US", Settings.Get("Language"));
            });
        }
    }
}
