/*
 * Tests the Options dialog and the Help window. Each test deletes the test host's saved user
 * settings before and after it runs, so edits never carry over from one test to the next. Options
 * is driven by setting values through its property grid and leaving with OK or Cancel. The main
 * window's fields and the reloaded settings are then checked.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CompoundGearCalculator.Properties;
using Xunit;

namespace CompoundGearCalculator.Tests
{
    [Collection("Forms")]
    public class OptionsAndHelpTests : IDisposable
    {
        readonly frmMain main;

        public OptionsAndHelpTests()
        {
            ForgetSavedSettings();
            main = Ui.NewMain();
        }

        public void Dispose()
        {
            main.Close();
            ForgetSavedSettings();
        }

        /// <summary>
        /// Deletes the settings file that the test host's runs have saved, so each test starts from the defaults.
        /// </summary>
        static void ForgetSavedSettings()
        {
            string data = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            foreach (string file in Directory.GetFiles(data, "user.config", SearchOption.AllDirectories))
                if (file.Contains("CompoundGearCalculator.Tests")) File.Delete(file);
            Settings.Default.Reload();
        }

        /// <summary>
        /// Opens Options, edits settings through the dialog's property grid, and leaves with the button given.
        /// </summary>
        void EditOptions(string button, int maxTeeth, string lego)
        {
            Ui.Run(() => Ui.Click(main, "btnOptions"), (dialog, text) =>
            {
                var grid = Ui.Get<PropertyGrid>(dialog, "grdSettings");
                var properties = TypeDescriptor.GetProperties(grid.SelectedObject);
                // Values are set through the property descriptors of the grid's selected object,
                // as an edit in the grid would set them.
                properties["Default_MaxTeeth"].SetValue(grid.SelectedObject, maxTeeth);
                properties["GearSet_Lego"].SetValue(grid.SelectedObject, lego);
                Ui.Press(dialog, button);
            });
        }

        GearSet Lego()
        {
            return Ui.Get<ComboBox>(main, "ddlGearSet").Items.Cast<GearSet>().First(s => s.Name == "Lego");
        }

        [Fact]
        public void OkKeepsTheEditedSettingsAndTheMainWindowRereadsThem()
        {
            EditOptions("OK", 60, "8,16,24,40");
            Assert.Equal("60", Ui.Text(main, "txtMaxTeeth"));
            Assert.True(Lego().Contains(40));

            // The values come back from the saved file, as after a restart.
            Settings.Default.Reload();
            Assert.Equal(60, Settings.Default.Default_MaxTeeth);
            Assert.Equal("8,16,24,40", Settings.Default.GearSet_Lego);
            // Meccano was never edited, so finding its value after Reload shows that OK saved the
            // untouched settings as well.
            Assert.Equal("11,15,19,20,25,38,50,56,57,60", Settings.Default.GearSet_Meccano);
        }

        [Fact]
        public void CancelDropsTheEdits()
        {
            EditOptions("Cancel", 70, "8,40");
            // 90 is the default tooth count, so the 70 set in the dialog was dropped by Cancel.
            Assert.Equal("90", Ui.Text(main, "txtMaxTeeth"));
            Assert.Equal(90, Settings.Default.Default_MaxTeeth);
            Assert.False(Lego().Contains(40));
        }

        [Fact]
        public void HelpOpensOnTheArrangementsAndCloses()
        {
            string help = null;
            // The callback records the caption and text before pressing Close, so the checks run
            // after the window has gone.
            Ui.Run(() => Ui.Click(main, "btnHelp"), (window, text) =>
            {
                help = window.Text + ": " + Ui.Text(window, "txtHelp");
                Ui.Press(window, "Close");
            });
            Assert.StartsWith("Help: ", help);
            Assert.Contains("Simple Compound: ratio = A/B x C/D", help);
            Assert.Contains("Epicyclic B: ratio = 1 / (1 + B/A x D/C)", help);
            Assert.False(Ui.Get<Form>(main, "fHelp").Visible);
        }
    }
}
