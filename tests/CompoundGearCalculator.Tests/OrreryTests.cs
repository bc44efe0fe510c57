/*
 * Tests the orrery calculation on the main window's second tab in its three modes: common input
 * drive, shared first gear pair and cascade. Each mode runs either automatically or with a pick
 * made by hand in the analyser. A test enters targets into the periods grid and starts the run. A
 * callback then closes the periods grid shown at the end, double-clicks the chosen analyser row
 * and answers the first-pair question. Results are read back from the grid cells, the log text and
 * the analyser's result sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CompoundGearCalculator.Tests
{
    /// <summary>
    /// Orrery runs with Lego gears from an input drive of 1 day: a target of 2 days (ratio 0.5) has
    /// the trains 8/8 x 8/16, 8/16 x 16/16 and 8/16 x 24/24; one of 4 days (ratio 0.25) only 8/16 x 8/16.
    /// </summary>
    [Collection("Forms")]
    public class OrreryTests : IDisposable
    {
        readonly frmMain main = Ui.NewMain();
        readonly frmAnalyse analyser;
        readonly frmPeriods periods;
        readonly DataGridView grid;
        /// <summary>
        /// This is set only when the run reaches its end and shows the periods grid. Tests use it
        /// to tell a finished run from a stopped one.
        /// </summary>
        bool gridShown;

        public OrreryTests()
        {
            analyser = Ui.Get<frmAnalyse>(main, "fa");
            periods = Ui.Get<frmPeriods>(main, "fP");
            grid = Ui.Get<DataGridView>(periods, "dgPeriods");
            // Index 1 selects the orrery tab. The Lego set is chosen so that the trains listed in
            // the class summary apply.
            Ui.Get<TabControl>(main, "tabControl1").SelectedIndex = 1;
            var sets = Ui.Get<ComboBox>(main, "ddlGearSet");
            sets.SelectedItem = sets.Items.Cast<GearSet>().First(s => s.Name == "Lego");
        }

        public void Dispose()
        {
            main.Close();
        }

        void Targets(params string[] targets)
        {
            grid.Rows[0].Cells[1].Value = "1";
            // Row 0 is the input drive at 1 day, and targets follow as rows named A, B, C and so
            // on, so Targets("2", "4") adds A at 2 and B at 4.
            for (int i = 0; i < targets.Length; i++) grid.Rows.Add(((char)('A' + i)).ToString(), targets[i]);
        }

        void Mode(string radio, bool automatic)
        {
            Ui.Get<RadioButton>(main, radio).Checked = true;
            Ui.Get<CheckBox>(main, "chkAutomatic").Checked = automatic;
        }

        /// <summary>
        /// Runs the orrery Calculate; the periods grid it shows at the end is closed, pick is the
        /// analyser row picked in pick mode, and question answers the Shared 1st Gear Pair question.
        /// </summary>
        List<string> Calculate(int pick = 0, string question = "OK")
        {
            return Ui.Run(() => Ui.Click(main, "btnCalculateO"), (window, text) =>
            {
                if (window == periods) { gridShown = true; periods.Close(); }
                else if (window == analyser)
                {
                    // Each picker shows a single result set, so it has four columns: A, B, R and
                    // Err.
                    Assert.Equal(4, Ui.Get<DataGridView>(analyser, "data").ColumnCount);
                    // Row index pick is the train chosen, and column -1 makes this a double-click
                    // on the row header.
                    Ui.Call(analyser, "data_RowHeaderMouseDoubleClick", null,
                        new DataGridViewCellMouseEventArgs(-1, pick, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                }
                else if (text != null && text.StartsWith("There are")) Ui.Press(window, question);
            });
        }

        string Result(int target, string column)
        {
            // Targets start at grid row 1, after the input drive row.
            return grid.Rows[target + 1].Cells[column].Value.ToString();
        }

        string Log()
        {
            return Ui.Text(main, "txtResults");
        }

        [Fact]
        public void CommonInputDrivePicksTheLowestErrorTrainForEachTarget()
        {
            Targets("2", "4");
            Mode("radCommonDrive", true);
            Assert.Empty(Calculate());
            Assert.True(gridShown);
            // All three trains give exactly 0.5, and the automatic choice is 8/8x8/16.
            Assert.Contains("Completed stage for A, found 3 gear possibilities\r\nAutomatic selection of gear combination 8/8x8/16 for A", Log());
            // B's ratio of 0.25 has the single train 8/16 x 8/16, which is used without asking.
            Assert.Contains("Completed stage for B, found 1 gear possibilities\r\n1 solution found for stage: use it and continue.", Log());
            Assert.Equal(new[] { "2d", "0", "8/8 x 8/16", "False" }, new[] { "CalculatedPeriod", "PCError", "GearSpec", "Idler" }.Select(c => Result(0, c)));
            Assert.Equal("4d", Result(1, "CalculatedPeriod"));
            Assert.Equal("8/16 x 8/16", Result(1, "GearSpec"));
            // Each stage leaves one result set in the analyser, so there are two here.
            Assert.Equal(2, analyser.AllResults.Count);
            Assert.True(Ui.Get<Button>(main, "btnOpenAnalyser").Enabled);
        }

        [Fact]
        public void CommonInputDriveByHandUsesTheRowPickedInTheAnalyser()
        {
            Targets("2", "4");
            Mode("radCommonDrive", false);
            // Pick 2 is the third train, 8/16 x 24/24. B has only one train, so only A's picker
            // message appears.
            var messages = Calculate(pick: 2);
            Assert.Equal(new[] { "About to show possible gear combinations for A\r\nDouble-click a row to choose one combination" }, messages);
            Assert.Contains("You selected gear combination 8/16x24/24 for A", Log());
            Assert.Equal("8/16 x 24/24", Result(0, "GearSpec"));
            Assert.Equal("8/16 x 8/16", Result(1, "GearSpec"));
        }

        [Fact]
        public void ClosingThePickerWithoutAPickCancelsTheRun()
        {
            Targets("2", "4");
            Mode("radCommonDrive", false);
            var messages = Ui.Run(() => Ui.Click(main, "btnCalculateO"), (window, text) =>
            {
                if (window == analyser) analyser.Close();
                if (window == periods) gridShown = true;
            });
            Assert.Equal("That cancels the calculation - quitting", messages.Last());
            Assert.False(gridShown);
            Assert.Equal("", Result(0, "GearSpec"));
        }

        [Fact]
        public void AStageWithNoSolutionsStopsTheRun()
        {
            // B's period of 0.0001 days needs a ratio of 1 / 0.0001 = 10000, for which no train is
            // found, so stage C is never reached.
            Targets("2", "0.0001", "4");
            Mode("radCommonDrive", true);
            Assert.Empty(Calculate());
            Assert.False(gridShown);
            Assert.EndsWith("Completed stage for B, found 0 gear possibilities\r\nStopping Orrery calculation because 0 solutions to stage.\r\n" +
                "This can sometimes be caused by excessivly large ratios.\r\nIt can also occur if the input period and target period are close to identical in an epicyclic arrangement.", Log());
            Assert.DoesNotContain("for C", Log());
        }

        [Fact]
        public void NoTargetsIsReported()
        {
            // With only the input row, the run reports missing data, yet the grid is still shown.
            Assert.Equal(new[] { "Insufficient Data in \"Orrery Periods\" Form" }, Calculate());
            Assert.True(gridShown);
        }

        [Fact]
        public void SharedFirstPairKeepsThePairsCommonToAllTargets()
        {
            Targets("2", "4");
            Mode("radSharedGears", true);
            var messages = Calculate();
            // A's trains begin with 8/8 or 8/16 and B's only with 8/16, so 8/16 is the one first
            // pair common to both.
            Assert.Equal(new[] { "There are 1 possibilities for the first pair of gears.\r\nIf this is too many, you may cancel" }, messages);
            // With 8/16 first, A's second pair must give 1 and B's must give 0.5.
            Assert.Contains("Assuming the first pair of gears is 8/16:\r\nAutomatically selected 2nd gear pair 16/16 for A\r\nAutomatically selected 2nd gear pair 8/16 for B\r\n" +
                "The best gear set found/selected so far has an absolute error of 0", Log());
            Assert.Equal("8/16 x 16/16", Result(0, "GearSpec"));
            Assert.Equal("8/16 x 8/16", Result(1, "GearSpec"));
            Assert.True(gridShown);
        }

        [Fact]
        public void SharedFirstPairByHandNamesTheOnlySecondPair()
        {
            Targets("2", "4");
            Mode("radSharedGears", false);
            var messages = Calculate(pick: 1);
            // Pick 1 gives A the second pair 24/24, while B's only second pair, 8/16, is taken
            // without a picker.
            Assert.Equal("About to show possible gear combinations for A with a candidate first pair of 8/16\r\nDouble-click a row to choose one combination", messages.Last());
            Assert.Contains("You selected 2nd gear pair 24/24 for A\r\nOnly one possible 2nd gear pair 8/16 for B\r\nYou selected 2nd gear pair 8/16 for B", Log());
            Assert.Equal("8/16 x 24/24", Result(0, "GearSpec"));
        }

        [Fact]
        public void SharedFirstPairByHandKeepsTheCandidateWithTheSmallestError()
        {
            // Ratio 0.4545 within 20%: 8/8 x 8/16 and 8/16 x 16/16 give 0.5, 16/24 x 16/24 gives 0.4444.
            Targets("2.2");
            // The target ratio is 1 / 2.2 = 0.4545, and 20% allows it to be 0.0909 off. The ratio
            // 0.5 is off by 0.0455 and 4/9 by 0.0101, the two errors logged below.
            Ui.Get<TextBox>(main, "txtMaxErrPC").Text = "20";
            Mode("radSharedGears", false);
            Calculate();
            Assert.Contains("Assuming the first pair of gears is 8/8:\r\nOnly one possible 2nd gear pair 8/16 for A\r\nYou selected 2nd gear pair 8/16 for A\r\n" +
                "The best gear set found/selected so far has an absolute error of 0.0454545454545455", Log());
            // The later, smaller error replaces the best found so far, so 16/24 x 16/24 is kept.
            Assert.Contains("The best gear set found/selected so far has an absolute error of 0.0101010101010101", Log());
            Assert.Equal("16/24 x 16/24", Result(0, "GearSpec"));
        }

        [Fact]
        public void SharedFirstPairStopsWhenTheQuestionIsCancelledOrNoPairIsCommon()
        {
            Targets("2", "4");
            Mode("radSharedGears", true);
            // Cancelling the first-pair question stops the run before any candidate is tried, and
            // the grid stays empty.
            Calculate(question: "Cancel");
            Assert.DoesNotContain("Assuming", Log());
            Assert.Equal("", Result(0, "GearSpec"));

            // Ratios 0.25 (8/16 x 8/16) and 2 (8/8 x 16/8, 16/8 x 16/16, 16/8 x 24/24) share no first pair.
            grid.Rows[1].Cells[1].Value = "4";
            grid.Rows[2].Cells[1].Value = "0.5";
            // Targets A and B are now 4 days and 0.5 days. No message appears, not even the
            // first-pair question, before the run stops.
            Assert.Empty(Calculate());
            Assert.EndsWith("Stopping Orrery calculation because no common 1st pair of gears can be found", Log());
        }

        [Fact]
        public void CascadeDrivesEachStageFromThePreviousOutput()
        {
            // A turns the other way at 2 days, so B is driven at -2 days and its target of -4 days is a plain 0.5.
            Targets("-2", "-4");
            Mode("radCascade", true);
            Assert.Empty(Calculate());
            // A's ratio of -0.5 needs an idler, while B's plain 0.5 does not.
            Assert.Equal(new[] { "-2d", "True" }, new[] { Result(0, "CalculatedPeriod"), Result(0, "Idler") });
            Assert.Equal(new[] { "-4d", "False" }, new[] { Result(1, "CalculatedPeriod"), Result(1, "Idler") });
            // Driven at -2 days, B's target has the same three Lego trains as a 2 day target
            // driven from 1 day.
            Assert.Contains("Completed stage for B, found 3 gear possibilities", Log());
            // Every train in B's set has a transmission ratio of exactly 0.5, which shows B was
            // driven from A's output and not from the 1 day input.
            Assert.All(((ResultSet)analyser.AllResults[1]).TransmissionRatio.Cast<double>(), r => Assert.Equal(0.5, r));
        }
    }
}
