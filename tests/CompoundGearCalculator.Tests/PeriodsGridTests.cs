/*
 * Tests the periods grid, where the orrery's input drive and target periods are entered. It covers
 * presets, clearing, the check made on closing, protection of the input row and CSV export. Each
 * test opens the grid from the main window's second tab, works in it and closes it as a user
 * would. It then reads the cells, or the period list passed to the orrery, in which h, d and y
 * periods are converted to days.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CompoundGearCalculator.Tests
{
    [Collection("Forms")]
    public class PeriodsGridTests : IDisposable
    {
        readonly frmMain main = Ui.NewMain();
        readonly frmPeriods periods;
        readonly DataGridView grid;

        public PeriodsGridTests()
        {
            periods = Ui.Get<frmPeriods>(main, "fP");
            grid = Ui.Get<DataGridView>(periods, "dgPeriods");
            Ui.Get<TabControl>(main, "tabControl1").SelectedIndex = 1;
        }

        public void Dispose()
        {
            main.Close();
        }

        string[] Row(int i)
        {
            // Cell values become strings, with null kept for empty cells, so rows compare as
            // string arrays.
            return new[] { grid.Rows[i].Cells[0].Value, grid.Rows[i].Cells[1].Value }.Select(v => v == null ? null : v.ToString()).ToArray();
        }

        /// <summary>
        /// Opens the Periods Grid from the main window, works in it, then closes it as a person would.
        /// </summary>
        System.Collections.Generic.List<string> InGrid(Action work)
        {
            // Windows other than the periods grid are left alone. The work runs while the grid
            // shows, and the grid is closed afterwards.
            return Ui.Run(() => Ui.Click(main, "btnDefinePeriods"), (window, text) =>
            {
                if (window != periods) return;
                work();
                periods.Close();
            });
        }

        [Fact]
        public void PresetsLoadAndAddFillsTheGrid()
        {
            var presets = Ui.Get<ComboBox>(periods, "cboPresets");
            Assert.Empty(InGrid(() =>
            {
                Assert.True(Ui.Get<GroupBox>(periods, "grpPresets").Visible);
                Assert.Equal(new[] { "Inner Planets", "All Planets", "Earth and Moon" }, presets.Items.Cast<object>().Select(o => o.ToString()));
                // Index 2 is Earth and Moon.
                presets.SelectedIndex = 2;
                Ui.Click(periods, "btnAddPreset");
            }));
            Assert.Equal(new[] { "Input Drive", "365.256" }, Row(0));
            Assert.Equal(new[] { "Earth", "365.256d" }, Row(1));
            Assert.Equal(new[] { "Moon", "655.72h" }, Row(2));

            // Closing accepted them; the orrery reads them in days.
            var list = periods.GetPeriodList();
            // The input drive's 365.256 has no unit, so it is read as days.
            Assert.Equal(365.256, list.InputPeriod);
            Assert.Equal(new[] { "Earth", "Moon" }, list.Periods.Select(p => p.Name));
            // 655.72h becomes 655.72 / 24 = 27.32 days, compared to nine decimal places.
            Assert.Equal(655.72 / 24, list.Periods[1].Value, 9);
            Assert.Equal(655.72 / 24, (double)grid.Rows[2].Cells["EquivPeriod"].Value, 9);
        }

        [Fact]
        public void ClearGridLeavesTheDefaultInputRow()
        {
            grid.Rows.Add("Mars", "1.88y");
            // The input row is changed as well, so the check below shows that Clear resets it.
            grid.Rows[0].Cells[1].Value = "2d";
            InGrid(() => Ui.Click(periods, "btnClear"));
            Assert.Equal(new[] { "Input Drive", "365.256" }, Row(0));
            Assert.Empty(periods.GetPeriodList().Periods);
        }

        [Fact]
        public void ABadPeriodIsRefusedOnClosing()
        {
            bool refused = false;
            var messages = InGrid(() =>
            {
                grid.Rows.Add("Comet", "soon");
                // Because "soon" does not parse, this Close is refused and the grid stays visible.
                // Setting 76y afterwards lets InGrid's own Close go through.
                periods.Close();
                refused = periods.Visible;
                grid.Rows[1].Cells[1].Value = "76y";
            });
            Assert.True(refused);
            Assert.Equal(new[] { "NB: Target Periods must either be valid numbers of days or a valid number followed by \"h\",\"d\" or \"y\" for hours, days or years respectively" }, messages);
            // Periods holds only targets, so the comet is at index 0.
            Assert.Equal(76 * Utils.EARTH_YEAR, periods.GetPeriodList().Periods[0].Value, 9);
        }

        [Fact]
        public void DeletingTheInputRowWarnsAndKeepsIt()
        {
            grid.Rows.Add("Venus", "224.701d");
            // The grid asks before it deletes a row the user chose, as Windows raises it.
            var input = new DataGridViewRowCancelEventArgs(grid.Rows[0]);
            // Deleting the input row is cancelled with a warning, while Venus is deleted with no
            // message.
            Assert.Equal(new[] { "The input drive row cannot be deleted" }, Ui.Run(() => Ui.Call(grid, "OnUserDeletingRow", input)));
            Assert.True(input.Cancel);
            var venus = new DataGridViewRowCancelEventArgs(grid.Rows[1]);
            Assert.Empty(Ui.Run(() => Ui.Call(grid, "OnUserDeletingRow", venus)));
            Assert.False(venus.Cancel);
        }

        [Fact]
        public void SaveCsvWritesTheGrid()
        {
            string file = Path.Combine(Path.GetTempPath(), "cgc-periods-" + Guid.NewGuid() + ".csv");
            grid.Rows.Add("Venus", "224.701d");
            Ui.Run(() => Ui.Click(main, "btnDefinePeriods"), (window, text) =>
            {
                if (window != periods) Ui.SaveAs(Ui.Get<SaveFileDialog>(periods, "dlgSave"), file);
                else { Ui.Click(periods, "btnSave"); periods.Close(); }
            });
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            // The computed columns stay empty because no calculation ran, and the last line holds
            // only empty cells.
            Assert.Equal(new[]
            {
                "Object Name,Target Period,Equiv Target (d),Calculated Period,% Error,Gear Spec,Idler",
                "Input Drive,365.256,,,,,",
                "Venus,224.701d,,,,,",
                ",,,,,,",
            }, lines);
        }
    }
}
