/*
 * Drives the main window through the reflection helpers in Ui. Each test types into text boxes,
 * clicks buttons or calls handlers directly, then reads the results box and the message-box texts
 * that Ui.Run collects. xUnit builds a new instance for each test, so every test gets a freshly
 * shown frmMain, which Dispose closes. The tests cover calculating from a ratio, the links between
 * speeds, periods and ratio, changing the tolerance, bad input and limited gear sets.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CompoundGearCalculator.Tests
{
    /// <summary>
    /// The Forms collection gives these tests the PresetsInStartupPath fixture, which places
    /// PeriodData.xml where the main window looks for it.
    /// </summary>
    [Collection("Forms")]
    public class SingleRatioTests : IDisposable
    {
        readonly frmMain main = Ui.NewMain();

        public void Dispose()
        {
            main.Close();
        }

        void Type(string box, string text)
        {
            Ui.Get<TextBox>(main, box).Text = text;
        }

        [Fact]
        public void CalculateListsTrainsForTheRatio()
        {
            Type("txtRatio", "2.5");
            // Ui.Run returns the text of each message box the click opens, so an empty list means
            // none appeared.
            Assert.Empty(Ui.Run(() => Ui.Click(main, "btnGo")));
            string results = Ui.Text(main, "txtResults");
            Assert.Matches(@"^\d+ solutions found", results);
            // 8/8 x 20/8 = 1 x 2.5, an exact match, hence err=0%.
            Assert.Contains("Ratio=2.5 (err=0%) 8/8 x 20/8", results);
            Assert.DoesNotContain("idler", results);
            Assert.True(Ui.Get<Button>(main, "btnCopyToAnalyser").Enabled);
        }

        [Fact]
        public void EnterInTheRatioBoxCalculatesWithReverseSense()
        {
            Type("txtRatio", "2.5");
            Ui.Get<CheckBox>(main, "chkReverse").Checked = true;
            // The KeyPress handler is invoked directly with a carriage return standing for Enter.
            // With chkReverse checked, the report must call for an idler.
            Ui.Call(main, "txtRatio_KeyPress", null, new KeyPressEventArgs('\r'));
            Assert.Contains("*** An idler gear is required ***", Ui.Text(main, "txtResults"));
        }

        [Fact]
        public void BadRatioIsRefused()
        {
            Type("txtRatio", "two");
            var messages = Ui.Run(() => Ui.Click(main, "btnGo"));
            Assert.Equal(new[] { "Cannot calculate - problem with ratio" }, messages);
            Assert.Equal("", Ui.Text(main, "txtResults"));
        }

        [Fact]
        public void RatioOneOnAnEpicyclicArrangementIsReportedAndLogged()
        {
            // A Guid keeps the temp folder unique. Setting MONO_EVENTLOG_TYPE to local: plus that
            // folder points Mono's EventLog at files there, and the finally block clears the
            // variable so later windows do not log there.
            string log = Path.Combine(Path.GetTempPath(), "cgc-eventlog-" + Guid.NewGuid());
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + log);
            System.Collections.Generic.List<string> messages;
            try
            {
                var logged = Ui.NewMain();
                Ui.Get<RadioButton>(logged, "radEpicyclicA").Checked = true;
                Ui.Get<TextBox>(logged, "txtRatio").Text = "1";
                messages = Ui.Run(() => Ui.Click(logged, "btnGo"));
                logged.Close();
            }
            finally { Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null); }
            Assert.Single(messages);
            Assert.Contains("Invalid ratio (1.0) for selected epicyclic gear arrangement", messages[0]);
            // Some file under the folder must hold the error text, which shows the failure was
            // logged as well as reported.
            Assert.Contains(Directory.GetFiles(log, "*", SearchOption.AllDirectories),
                f => File.ReadAllText(f).Contains("Invalid ratio (1.0)"));
            Directory.Delete(log, true);
        }

        [Fact]
        public void SpeedsAndPeriodsSetTheRatio()
        {
            // Speeds give ratio = out / in, so 10 / 4 = 2.5.
            Type("txtInOmega", "4");
            Type("txtOutOmega", "10");
            Ui.Call(main, "txtOutOmega_Leave", null, EventArgs.Empty);
            Assert.Equal("2.5", Ui.Text(main, "txtRatio"));

            // Periods give ratio = in / out, so 12 / 24 = 0.5, and the input speed is blanked.
            Type("txtInPeriod", "12");
            Type("txtOutPeriod", "24");
            Ui.Call(main, "txtOutPeriod_Leave", null, EventArgs.Empty);
            Assert.Equal("0.5", Ui.Text(main, "txtRatio"));
            Assert.Equal("", Ui.Text(main, "txtInOmega"));

            // A zero input speed cannot give a ratio, so the ratio is blanked.
            Type("txtInOmega", "0");
            Type("txtOutOmega", "3");
            Ui.Call(main, "txtInOmega_Leave", null, EventArgs.Empty);
            Assert.Equal("", Ui.Text(main, "txtRatio"));
        }

        [Fact]
        public void TypingARatioFillsTheOutFields()
        {
            // Setting the ratio's Text, with no Leave call, fills the out fields: out speed 2 x 3
            // = 6, out period 30 / 3 = 10.
            Type("txtInOmega", "2");
            Type("txtInPeriod", "30");
            Type("txtRatio", "3");
            Assert.Equal("6", Ui.Text(main, "txtOutOmega"));
            Assert.Equal("10", Ui.Text(main, "txtOutPeriod"));
        }

        [Fact]
        public void RefineAndRelaxChangeTheToleranceAndCalculateAgain()
        {
            // Refine divides the percentage tolerance by ten and Relax multiplies it back, each
            // calculating again. The looser tolerance must find more trains, as read from the
            // count that starts the report.
            Type("txtRatio", "3.14159");
            Type("txtMaxErrPC", "0.1");
            Assert.Empty(Ui.Run(() => Ui.Click(main, "btnRefine")));
            Assert.Equal("0.01", Ui.Text(main, "txtMaxErrPC"));
            string refined = Ui.Text(main, "txtResults");
            Assert.Empty(Ui.Run(() => Ui.Click(main, "btnRelax")));
            Assert.Equal("0.1", Ui.Text(main, "txtMaxErrPC"));
            Assert.True(int.Parse(Ui.Text(main, "txtResults").Split(' ')[0]) > int.Parse(refined.Split(' ')[0]));
        }

        [Fact]
        public void RefineAndRelaxStopAtTheirLimits()
        {
            Type("txtRatio", "2.5");
            Type("txtMaxErrPC", "0.00001");
            Assert.Equal(new[] { "Minimum tolerance limit of program has been reached" }, Ui.Run(() => Ui.Click(main, "btnRefine")));
            Type("txtMaxErrPC", "10");
            // PerformClick raises Click only on a button that can be selected, which needs it to
            // be visible, so tab 1 is selected first.
            Ui.Get<TabControl>(main, "tabControl1").SelectedIndex = 1;
            Assert.Equal(new[] { "Maximum tolerance limit of program has been met" }, Ui.Run(() => Ui.Click(main, "btnRelaxO")));
            Type("txtMaxErrPC", "lots");
            Assert.Equal(new[] { "Cannot calculate - problem with error limits" }, Ui.Run(() => Ui.Click(main, "btnRefineO")));
            Assert.Equal("", Ui.Text(main, "txtResults"));
        }

        [Fact]
        public void LimitedGearsUseOnlyTheChosenSet()
        {
            // Names are sorted with ordinal comparison, so the check does not depend on the combo
            // box's order. Choosing Lego ticks chkLimitedGearSet, and every listed train must use
            // only 8, 16 or 24 teeth.
            var sets = Ui.Get<ComboBox>(main, "ddlGearSet");
            Assert.Equal(new[] { "38DP", "Balleisen", "DividingHead", "Lego", "Meccano", "Module1" },
                sets.Items.Cast<GearSet>().Select(s => s.Name).OrderBy(n => n, StringComparer.Ordinal));
            Assert.False(Ui.Get<CheckBox>(main, "chkLimitedGearSet").Checked);
            sets.SelectedItem = sets.Items.Cast<GearSet>().First(s => s.Name == "Lego");
            Assert.True(Ui.Get<CheckBox>(main, "chkLimitedGearSet").Checked);
            Type("txtRatio", "2");
            Ui.Click(main, "btnGo");
            var lines = Ui.Text(main, "txtResults").Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("3 solutions found", lines[0]);
            Assert.All(lines.Skip(1), l => Assert.Matches(@"\) (8|16|24)/(8|16|24) x (8|16|24)/(8|16|24)$", l));
        }
    }
}
