/*
 * Tests the analyser window as fed from the main window. Each test begins with Lego calculations
 * for ratios 2 and 3, each copied across, so the analyser holds two result sets. The tests open
 * the analyser and check its columns, filtering, set deletion and CSV export, and check that
 * emptying it disables the main window's analyser buttons. The shared Forms collection keeps these
 * tests from running at the same time as the other test classes that drive the same forms.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CompoundGearCalculator.Tests
{
    [Collection("Forms")]
    public class AnalyserTests : IDisposable
    {
        readonly frmMain main = Ui.NewMain();
        readonly frmAnalyse analyser;

        public AnalyserTests()
        {
            analyser = Ui.Get<frmAnalyse>(main, "fa");
            var sets = Ui.Get<ComboBox>(main, "ddlGearSet");
            sets.SelectedItem = sets.Items.Cast<GearSet>().First(s => s.Name == "Lego");
            // Each ratio is calculated and then copied, giving set 0 for ratio 2 and set 1 for
            // ratio 3. The column names and R values checked below rely on this order.
            foreach (string ratio in new[] { "2", "3" })
            {
                Ui.Get<TextBox>(main, "txtRatio").Text = ratio;
                Ui.Click(main, "btnGo");
                Ui.Click(main, "btnCopyToAnalyser");
            }
        }

        public void Dispose()
        {
            main.Close();
        }

        DataGridView Grid()
        {
            return Ui.Get<DataGridView>(analyser, "data");
        }

        /// <summary>
        /// The event args take the column before the row, so DoubleClick(0, 4) hits the Set 1 A
        /// cell of the first row.
        /// </summary>
        void DoubleClick(int row, int column)
        {
            Ui.Call(analyser, "data_CellDoubleClick", null, new DataGridViewCellEventArgs(column, row));
        }

        /// <summary>
        /// Opens the analyser from the main window and works in it while it shows.
        /// </summary>
        void InAnalyser(Action work)
        {
            Assert.True(Ui.Get<Button>(main, "btnOpenAnalyser").Enabled);
            // The flag shows that the work ran. Without it, a test whose analyser never opened
            // would pass without checking anything.
            bool shown = false;
            Ui.Run(() => Ui.Click(main, "btnOpenAnalyser"), (window, text) =>
            {
                if (window != analyser) return;
                shown = true;
                work();
                // Work such as deleting the last set may already have closed the window, so it is
                // closed here only if it still shows.
                if (analyser.Visible) analyser.Close();
            });
            Assert.True(shown);
        }

        [Fact]
        public void CopiedSetsShowSideBySide()
        {
            InAnalyser(() =>
            {
                Assert.Equal(new[] { "Set 0 A", "Set 0 B", "Set 0 R", "Set 0 Err", "Set 1 A", "Set 1 B", "Set 1 R", "Set 1 Err" },
                    Grid().Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                // The grid has as many rows as the longest set, and never fewer than one.
                Assert.Equal(Math.Max(analyser.AllResults.Cast<ResultSet>().Max(r => r.Length), 1), Grid().RowCount);
                // Cells 2 and 6 are the R columns of sets 0 and 1, and their first rows hit the
                // targets 2 and 3 exactly.
                Assert.Equal(2.0, (double)Grid().Rows[0].Cells[2].Value);
                Assert.Equal(3.0, (double)Grid().Rows[0].Cells[6].Value);
            });
        }

        [Fact]
        public void DoubleClickFiltersEverySetAndClearFilterUndoesIt()
        {
            InAnalyser(() =>
            {
                int all = Grid().RowCount;
                string pair = (string)Grid().Rows[0].Cells[4].Value;
                DoubleClick(0, 4);
                Assert.True(Ui.Get<Button>(analyser, "btnClearFilter").Enabled);
                var rows = Grid().Rows.Cast<DataGridViewRow>().ToList();
                Assert.All(rows, r => Assert.Equal(pair, r.Cells[4].Value));
                // Set 0 rows are padded with blank cells where set 0 is shorter than set 1, so
                // only its filled A cells must match the pair.
                Assert.All(rows.Where(r => (string)r.Cells[0].Value != ""), r => Assert.Equal(pair, r.Cells[0].Value));

                // The R column does not filter.
                DoubleClick(0, 6);
                Assert.Equal(rows.Count, Grid().RowCount);

                Ui.Click(analyser, "btnClearFilter");
                Assert.Equal(all, Grid().RowCount);

                // An Err cell keeps the rows whose error is no larger.
                DoubleClick(0, 3);
                // Column 3 is Set 0 Err. After this filter, no row's error is larger than the
                // first row's.
                Assert.All(Grid().Rows.Cast<DataGridViewRow>(), r => Assert.True((double)r.Cells[3].Value <= (double)Grid().Rows[0].Cells[3].Value));
            });
        }

        [Fact]
        public void DeleteSetRemovesItsColumnsAndTheLastOneClearsAll()
        {
            InAnalyser(() =>
            {
                Ui.Click(analyser, "btnDeleteSet");
                // The first delete leaves one set's four columns, and row 0's R is now 3, so the
                // ratio 2 set was removed first.
                Assert.Equal(4, Grid().ColumnCount);
                Assert.Equal(3.0, (double)Grid().Rows[0].Cells[2].Value);
                Ui.Click(analyser, "btnDeleteSet");
                Assert.False(analyser.Visible);
            });
            Assert.Empty(analyser.AllResults);
            Assert.False(Ui.Get<Button>(main, "btnOpenAnalyser").Enabled);
        }

        [Fact]
        public void ClearAllDataClosesTheAnalyserAndResetsTheMainButtons()
        {
            // Clearing all sets closes the analyser itself, which leaves nothing for InAnalyser to
            // close.
            InAnalyser(() => Ui.Click(analyser, "btnClearAllSets"));
            Assert.Empty(analyser.AllResults);
            Assert.False(Ui.Get<Button>(main, "btnOpenAnalyser").Enabled);
            Assert.False(Ui.Get<Button>(main, "btnCopyToAnalyser").Enabled);
        }

        [Fact]
        public void ClearAnalyserInTheMainWindowEmptiesIt()
        {
            // Clearing from the main window empties the analyser even though the analyser was
            // never opened.
            Ui.Click(main, "btnClearAnalyser");
            Assert.Empty(analyser.AllResults);
            Assert.False(Ui.Get<Button>(main, "btnOpenAnalyser").Enabled);
        }

        [Fact]
        public void SaveAsCsvWritesTheGrid()
        {
            // A new name in the temp folder keeps separate runs from reading each other's files.
            string file = Path.Combine(Path.GetTempPath(), "cgc-analyser-" + Guid.NewGuid() + ".csv");
            Ui.Run(() => Ui.Click(main, "btnOpenAnalyser"), (window, text) =>
            {
                // Any window other than the analyser is its save dialog, which is given the file
                // path. The analyser itself saves and then closes.
                if (window != analyser) Ui.SaveAs(Ui.Get<SaveFileDialog>(analyser, "dlgSave"), file);
                else { Ui.Click(analyser, "btnSave"); analyser.Close(); }
            });
            string[] lines = File.ReadAllLines(file);
            // The file is deleted before the checks, so a failing assert does not leave it behind.
            File.Delete(file);
            Assert.Equal("Set 0 A,Set 0 B,Set 0 R,Set 0 Err,Set 1 A,Set 1 B,Set 1 R,Set 1 Err", lines[0]);
            // The file has one header line plus one line for each grid row.
            Assert.Equal(Grid().RowCount + 1, lines.Length);
            Assert.StartsWith((string)Grid().Rows[0].Cells[0].Value + ",", lines[1]);
        }
    }
}
