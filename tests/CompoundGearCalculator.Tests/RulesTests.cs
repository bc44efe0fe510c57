/*
 * Checks the gear-train solver, period parsing and formatting, gear sets and result filtering
 * through their public calls. AlgorithmTests runs Algorithm.Solve2Stage, recomputes each train's
 * ratio from its teeth, and checks the errors, the idler flag and the text report against one
 * another and against duplicates. PeriodAndGearSetTests reads and writes periods in days and
 * builds gear sets from comma lists. ResultSetTests filters a fixed three-train ResultSet and
 * takes rows by index from the filtered list.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text.RegularExpressions;
using CompoundGearCalculator.Properties;
using Xunit;

namespace CompoundGearCalculator.Tests
{
    public class AlgorithmTests
    {
        /// <summary>
        /// Runs Solve2Stage with a tolerance of 0.001 and the parameterless GearSet, and checks
        /// that the reported count matches the returned arrays, so callers can rely on
        /// results.Length.
        /// </summary>
        ResultSet Solve(double ratio, bool reverse, GearArrangement arrangement, out string info, out bool idler)
        {
            int count;
            var results = Algorithm.Solve2Stage(ratio, reverse, 0.001, 10, 40, arrangement, new GearSet(), out info, out count, out idler);
            Assert.Equal(results.Length, count);
            return results;
        }

        /// <summary>
        /// Each row gives the arrangement, the ratio, the reverse flag, the idler flag the solver
        /// must report, and the signed ratio the trains must make. Reverse negates that ratio on
        /// the epicyclic arrangements, while on SimpleCompound it only calls for an idler.
        /// </summary>
        [Theory]
        [InlineData(GearArrangement.SimpleCompound, 2.5, false, false, 2.5)]
        [InlineData(GearArrangement.SimpleCompound, 2.5, true, true, 2.5)]
        [InlineData(GearArrangement.EpicyclicA, 3, false, true, 3)]
        [InlineData(GearArrangement.EpicyclicA, 0.25, false, false, 0.25)]
        [InlineData(GearArrangement.EpicyclicA, 2, true, false, -2)]
        [InlineData(GearArrangement.EpicyclicB, 4, false, false, 4)]
        [InlineData(GearArrangement.EpicyclicB, 0.5, false, true, 0.5)]
        [InlineData(GearArrangement.EpicyclicB, 4, true, false, -4)]
        public void EveryTrainMakesTheRatioOfItsArrangement(GearArrangement arrangement, double ratio, bool reverse, bool idler, double made)
        {
            string info;
            bool idlerRequired;
            var results = Solve(ratio, reverse, arrangement, out info, out idlerRequired);
            Assert.Equal(idler, idlerRequired);
            Assert.Equal(idler, results.IdlerRequired);
            Assert.Equal(idler, info.Contains("*** An idler gear is required ***"));
            Assert.Equal(reverse, results.ReverseSense);
            Assert.True(results.Length > 0);
            AssertEachTrainOnce(results);
            // Line i is matched to train i, so the report must list its trains in the same order
            // as the arrays.
            var lines = info.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Where(l => l.StartsWith("Ratio=")).ToArray();
            for (int i = 0; i < results.Length; i++)
            {
                // The results box gives each error as a percentage of the requested ratio.
                Assert.Equal((double)results.TransmissionErrors[i] * 100 / Math.Abs(made), double.Parse(Regex.Match(lines[i], @"\(err=(.*)%\)").Groups[1].Value), 6);
                // A/B x C/D, as the results box shows the train.
                double wheels = Convert.ToDouble(results.Gear1[i]) / Convert.ToDouble(results.Pinion1[i]) * Convert.ToDouble(results.Gear2[i]) / Convert.ToDouble(results.Pinion2[i]);
                // Worked cases: EpicyclicA at 3 with an idler needs wheels = 2 (1 + 2), and at -2
                // without one needs wheels = 3 (1 - 3). EpicyclicB at 4 needs wheels = 4/3, since
                // 1/(1 - 0.75) = 4, and at -4 needs wheels = 0.8, since 1/(1 - 1.25) = -4.
                double expected = arrangement == GearArrangement.SimpleCompound ? wheels
                    : arrangement == GearArrangement.EpicyclicA ? (idler ? 1 + wheels : 1 - wheels)
                    : (idler ? 1 / (1 + 1 / wheels) : 1 / (1 - 1 / wheels));
                double trial = (double)results.TransmissionRatio[i];
                Assert.Equal(expected, trial, 9);
                // The stored error is absolute: a train making 2.5005 against 2.5 stores 0.0005,
                // which the report shows as err=0.02%.
                Assert.Equal(Math.Abs(trial - made), (double)results.TransmissionErrors[i], 9);
                Assert.InRange(Math.Abs(trial - made), 0, 0.001 + 1e-12);
            }
            Assert.Matches(@"^\d+ solutions found\r\n", info);
        }

        /// <summary>
        /// The key sorts the pinion teeth and the gear teeth separately, so 60/12 x 30/15, 30/15 x
        /// 60/12 and 60/15 x 30/12 all give "12,15 x 30,60".
        /// </summary>
        static void AssertEachTrainOnce(ResultSet results)
        {
            // A train and the same train with its two driven wheels swapped are one solution.
            var trains = Enumerable.Range(0, results.Length).Select(i => string.Join(",", new[] { results.Pinion1[i], results.Pinion2[i] }.Select(Convert.ToInt32).OrderBy(t => t))
                + " x " + string.Join(",", new[] { results.Gear1[i], results.Gear2[i] }.Select(Convert.ToInt32).OrderBy(t => t)));
            Assert.Equal(results.Length, trains.Distinct().Count());
        }

        /// <summary>
        /// With tolerance 0.15, the windows 0.95–1.25 and 0.75–1.05 both cross 1. The idler flag
        /// must still follow the ratio's side of 1, every train must stay inside the window, and at
        /// least one train must be exact.
        /// </summary>
        [Theory]
        [InlineData(1.1, true)]
        [InlineData(0.9, false)]
        public void EpicyclicRatiosWhoseToleranceReachesPastOneKeepToTheTolerance(double ratio, bool idler)
        {
            string info;
            int count;
            bool idlerRequired;
            var results = Algorithm.Solve2Stage(ratio, false, 0.15, 10, 40, GearArrangement.EpicyclicA, new GearSet(), out info, out count, out idlerRequired);
            Assert.Equal(idler, idlerRequired);
            Assert.True(count > 0);
            AssertEachTrainOnce(results);
            for (int i = 0; i < count; i++)
                Assert.InRange((double)results.TransmissionRatio[i], ratio - 0.15 - 1e-12, ratio + 0.15 + 1e-12);
            Assert.Contains(0.0, results.TransmissionErrors.Cast<double>());
        }

        /// <summary>
        /// Assert.Throws needs the type to be exactly Exception, and the message is compared
        /// verbatim.
        /// </summary>
        [Theory]
        [InlineData(GearArrangement.EpicyclicA, 1.0, "Invalid ratio (1.0) for selected epicyclic gear arrangement")]
        [InlineData(GearArrangement.SimpleCompound, 0.0, "Input transmission ration = 0.0 is not sensible. Doh!")]
        public void ImpossibleRatiosThrow(GearArrangement arrangement, double ratio, string message)
        {
            string info;
            bool idler;
            Assert.Equal(message, Assert.Throws<Exception>(() => Solve(ratio, false, arrangement, out info, out idler)).Message);
        }

        [Fact]
        public void TheSearchStopsAtMaximumSolutions()
        {
            // Reload rereads the stored settings in the finally block, so the limit of 7 does not
            // leak into later tests.
            Settings.Default.MaximumSolutions = 7;
            try
            {
                string info;
                bool idler;
                Assert.Equal(7, Solve(2.5, false, GearArrangement.SimpleCompound, out info, out idler).Length);
                Assert.Contains("stopped finding solutions because program limit reached", info);
            }
            finally { Settings.Default.Reload(); }
        }
    }

    public class PeriodAndGearSetTests
    {
        /// <summary>
        /// An h, d or y suffix is read, outer spaces are ignored, and a bare number means days: 36h
        /// gives 36 / 24 = 1.5.
        /// </summary>
        [Theory]
        [InlineData(" 36h ", 1.5, PeriodUnit.Hour)]
        [InlineData("2.5d", 2.5, PeriodUnit.Day)]
        [InlineData("2y", 2 * Utils.EARTH_YEAR, PeriodUnit.Year)]
        [InlineData("36", 36, PeriodUnit.Day)]
        public void PeriodsAreReadInDays(string period, double days, PeriodUnit unit)
        {
            PeriodUnit read;
            Assert.Equal(days, new PeriodUtils().ConvertPeriod(period, out read), 9);
            Assert.Equal(unit, read);
        }

        /// <summary>
        /// FormatPeriod turns days back into the given unit, so 1.5 days in hours is 36h.
        /// </summary>
        [Fact]
        public void PeriodsAreWrittenInTheirUnitAndBadOnesThrow()
        {
            var pu = new PeriodUtils();
            Assert.Equal("36h", pu.FormatPeriod(1.5, PeriodUnit.Hour));
            Assert.Equal("1.5d", pu.FormatPeriod(1.5, PeriodUnit.Day));
            Assert.Equal("2y", pu.FormatPeriod(2 * Utils.EARTH_YEAR, PeriodUnit.Year));
            PeriodUnit unit;
            Assert.ThrowsAny<Exception>(() => pu.ConvertPeriod("  ", out unit));
            Assert.Throws<FormatException>(() => new NamedPeriod("Comet", "soon"));
        }

        /// <summary>
        /// Spaces after commas are accepted, but a trailing comma fails with the quoted message.
        /// </summary>
        [Fact]
        public void GearSetsHoldTheirTeeth()
        {
            var lego = new GearSet("Lego", "8, 16,24");
            Assert.True(lego.Contains(16));
            Assert.False(lego.Contains(12));
            Assert.True(new GearSet().Contains(12));
            var bad = Assert.Throws<Exception>(() => new GearSet("Meccano", "11,15,"));
            Assert.Equal("Problem with reading gear set Meccano from settings file. It must be comma separated integers", bad.Message);
        }
    }

    /// <summary>
    /// The first list holds the bottom numbers of Pair1 and the second its top numbers, then come
    /// the same two for Pair2. The first flag comes back as a row's Idler.
    /// </summary>
    public class ResultSetTests
    {
        // Trains 60/12 x 30/15, 60/12 x 20/10 and 40/20 x 30/15 with errors 0.3, 0.1 and 0.2.
        readonly ResultSet set = new ResultSet(
            new ArrayList { 12, 12, 20 }, new ArrayList { 60, 60, 40 },
            new ArrayList { 15, 10, 15 }, new ArrayList { 30, 20, 30 },
            true, new ArrayList { 10.3, 10.1, 3.8 }, false, new ArrayList { 0.3, 0.1, 0.2 });

        /// <summary>
        /// Flattens the four filtered lists into one string per train, so whole rows are compared
        /// at once.
        /// </summary>
        string[] Trains(string filter, FilterType type)
        {
            ArrayList a, b, r, e;
            set.FilterInfo(filter, type, out a, out b, out r, out e);
            return Enumerable.Range(0, a.Count).Select(i => a[i] + " x " + b[i] + " " + r[i] + " " + e[i]).ToArray();
        }

        /// <summary>
        /// A pair filter matches after outer spaces are trimmed but not with inner spaces.
        /// MaxTransmissionError keeps errors at or below the number, so 0.2 keeps 0.1 and 0.2.
        /// </summary>
        [Fact]
        public void FiltersKeepTheMatchingTrains()
        {
            Assert.Equal(new[] { "60/12 x 30/15 10.3 0.3", "60/12 x 20/10 10.1 0.1", "40/20 x 30/15 3.8 0.2" }, Trains("", FilterType.Pair1));
            Assert.Equal(new[] { "60/12 x 30/15 10.3 0.3", "60/12 x 20/10 10.1 0.1" }, Trains(" 60/12 ", FilterType.Pair1));
            Assert.Equal(new[] { "60/12 x 30/15 10.3 0.3", "40/20 x 30/15 3.8 0.2" }, Trains("30/15", FilterType.Pair2));
            Assert.Equal(new[] { "60/12 x 20/10 10.1 0.1", "40/20 x 30/15 3.8 0.2" }, Trains("0.2", FilterType.MaxTransmissionError));
            Assert.Empty(Trains("60 / 12", FilterType.Pair1));
        }

        /// <summary>
        /// Indexes count within the filtered list. Pair2 = 30/15 leaves the first and third trains,
        /// so row 1 is 40/20 and row 2 is null. An empty ResultSet reports 100000.
        /// </summary>
        [Fact]
        public void RowsComeFromTheFilteredListAndTheLowestErrorIsFound()
        {
            Assert.Equal(0.1, set.MinError);
            var best = set.GetRowAt(0, set.MinError.ToString(), FilterType.MaxTransmissionError);
            Assert.Equal(new object[] { "60/12", "20/10", 10.1, 0.1, true }, new object[] { best.Pair1, best.Pair2, best.TransmissionRatio, best.Error, best.Idler });
            Assert.Equal("40/20", set.GetRowAt(1, "30/15", FilterType.Pair2).Pair1);
            Assert.Null(set.GetRowAt(2, "30/15", FilterType.Pair2));
            Assert.Equal("30/15", set.GetRowAt(2, " ", FilterType.Pair1).Pair2);
            Assert.Null(set.GetRowAt(3));
            Assert.Equal(100000, new ResultSet().MinError);
        }
    }
}
