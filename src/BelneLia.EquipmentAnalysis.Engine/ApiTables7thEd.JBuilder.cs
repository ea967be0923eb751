/*
 * Defines the J builder's tables for five materials: carbon steel, chrome-moly, austenitic,
 * nickel-copper and Alloy 20. Each material gets a list of Sl entries, set-pressure rows per
 * temperature range, and conventional and bellows backpressure arrays whose lengths equal that
 * list's count. The file also lists the pilot-operated valves with two index arrays parallel to
 * them by position. On the first read of PilotOperated it writes fixed Po6S values into the
 * pilot-operated tables, and _updatedPilotOperated records that this was done, so later reads
 * return the same object untouched.
 */
using System;
using BelneLia.EquipmentAnalysis.Infrastructure;
using BelneLia.EquipmentAnalysis.Resources;

// ReSharper disable InconsistentNaming

namespace BelneLia.EquipmentAnalysis.Engine
{
    public partial class ApiTables7thEd : ApiTables
    {
        internal partial class JBuilder : Node1Builder
        {
            /// <summary>
            /// False until PilotOperated is first read. It is set before the writes start so that
            /// the getter's own re-entry returns at once instead of writing again.
            /// </summary>
            private bool _updatedPilotOperated;

            /// <summary>
            /// Passes parent and true to Node1Builder and does no other setup.
            /// </summary>
            public JBuilder(ApiTables parent) : base(parent, true)
            {
            }

            /// <summary>
            /// Six entries, Sl1 to Sl6; the carbon steel, austenitic and Alloy 20 tables below each
            /// hold six values per row to match this count.
            /// </summary>
            protected override ValveAndFlange[] SlCarbonSteelVafs =>
                new[] {Sl1, Sl2, Sl3, Sl4, Sl5, Sl6};

            /// <summary>
            /// Three rows cover -20 to 800 with consecutive integer bounds. In every row the second
            /// pair stays (285, false), while the first pair's number falls with temperature: 285,
            /// 185, 80.
            /// </summary>
            protected override NodeA3Values SlCarbonSteelSetPressureLimits =>
                new NodeA3Values
                {
                    {new TemperatureRange(-20, 100), new[] {Tuple.Create(285, true), Tuple.Create(285, false), Tuple.Create(740, true), Tuple.Create(1480, true), Tuple.Create(2220, true), Tuple.Create(2700, false)}},
                    {new TemperatureRange(101, 450), new[] {Tuple.Create(185, true), Tuple.Create(285, false), Tuple.Create(620, true), Tuple.Create(1235, true), Tuple.Create(1855, true), Tuple.Create(2700, false)}},
                    {new TemperatureRange(451, 800), new[] {Tuple.Create(80, true), Tuple.Create(285, false), Tuple.Create(410, true), Tuple.Create(825, true), Tuple.Create(1235, true), Tuple.Create(2055, true)}}
                };

            /// <summary>
            /// Six pairs; only the sixth, (600, false), breaks the run of (285, true).
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits =>
                new[] {Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(600, false)};

            protected override int[] BellowsCarbonSteelBackpressureLimits =>
                new[] {230, 230, 230, 230, 230, 230};

            /// <summary>
            /// Four entries, Sl3 to Sl6, so the chrome-moly rows and arrays carry four values
            /// instead of six.
            /// </summary>
            protected override ValveAndFlange[] SlChromeMolyVafs =>
                new[] {Sl3, Sl4, Sl5, Sl6};

            /// <summary>
            /// The lower bound comes from ChromeMolyMinTemperature rather than a literal, and the
            /// two rows split at 800 and 801. Every pair is flagged true.
            /// </summary>
            protected override NodeA3Values SlChromeMolySetPressureLimits =>
                new NodeA3Values
                {
                    {new TemperatureRange(ChromeMolyMinTemperature, 800), new[] {Tuple.Create(510, true), Tuple.Create(1015, true), Tuple.Create(1525, true), Tuple.Create(2540, true)}},
                    {new TemperatureRange(801, 1000), new[] {Tuple.Create(215, true), Tuple.Create(430, true), Tuple.Create(650, true), Tuple.Create(1080, true)}}
                };

            /// <summary>
            /// Four pairs, one per chrome-moly entry; the last is (600, false).
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits =>
                new[] {Tuple.Create(290, true), Tuple.Create(290, true), Tuple.Create(290, true), Tuple.Create(600, false)};

            protected override int[] BellowsChromeMolyBackpressureLimits =>
                new[] {230, 230, 230, 230};

            /// <summary>
            /// Calls SlCarbonSteelVafs again, so austenitic gets the same six Sl entries in a
            /// freshly built array.
            /// </summary>
            protected override ValveAndFlange[] SlAusteniticVafs => SlCarbonSteelVafs;

            /// <summary>
            /// Five rows span -450 to 1000. In the coldest row, -450 to -76, every pair but the
            /// first is flagged false and values stop at 800; in every row the second pair is (275,
            /// false).
            /// </summary>
            protected override NodeA3Values SlAusteniticSetPressureLimits =>
                new NodeA3Values
                {
                    {new TemperatureRange(-450, -76), new[] {Tuple.Create(275, true), Tuple.Create(275, false), Tuple.Create(500, false), Tuple.Create(625, false), Tuple.Create(800, false), Tuple.Create(800, false)}},
                    {new TemperatureRange(-75, 100), new[] {Tuple.Create(275, true), Tuple.Create(275, false), Tuple.Create(720, true), Tuple.Create(1440, true), Tuple.Create(2160, true), Tuple.Create(2750, false)}},
                    {new TemperatureRange(101, 450), new[] {Tuple.Create(180, true), Tuple.Create(275, false), Tuple.Create(495, true), Tuple.Create(990, true), Tuple.Create(1485, true), Tuple.Create(2480, true)}},
                    {new TemperatureRange(451, 800), new[] {Tuple.Create(80, true), Tuple.Create(275, false), Tuple.Create(420, true), Tuple.Create(845, true), Tuple.Create(1265, true), Tuple.Create(2110, true)}},
                    {new TemperatureRange(801, 1000), new[] {Tuple.Create(20, true), Tuple.Create(275, false), Tuple.Create(365, true), Tuple.Create(725, true), Tuple.Create(1090, true), Tuple.Create(1820, true)}}
                };

            /// <summary>
            /// Six pairs: five (275, true), then (600, false).
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits =>
                new[] {Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(600, false)};

            protected override int[] BellowsAusteniticBackpressureLimits =>
                new[] {230, 230, 230, 230, 230, 230};

            /// <summary>
            /// Five entries, Sl1 to Sl5, leaving out Sl6, so the nickel-copper rows and arrays
            /// carry five values.
            /// </summary>
            protected override ValveAndFlange[] SlNiCuVafs =>
                new[] {Sl1, Sl2, Sl3, Sl4, Sl5};

            /// <summary>
            /// Four rows from -20 up to 900; the second pair is (230, false) in each row.
            /// </summary>
            protected override NodeA3Values SlNiCuSetPressureLimits =>
                new NodeA3Values
                {
                    {new TemperatureRange(-20, 100), new[] {Tuple.Create(230, true), Tuple.Create(230, false), Tuple.Create(600, true), Tuple.Create(1200, true), Tuple.Create(1800, true)}},
                    {new TemperatureRange(101, 450), new[] {Tuple.Create(175, true), Tuple.Create(230, false), Tuple.Create(475, true), Tuple.Create(945, true), Tuple.Create(1420, true)}},
                    {new TemperatureRange(451, 800), new[] {Tuple.Create(80, true), Tuple.Create(230, false), Tuple.Create(460, true), Tuple.Create(915, true), Tuple.Create(1375, true)}},
                    {new TemperatureRange(801, 900), new[] {Tuple.Create(50, true), Tuple.Create(230, false), Tuple.Create(275, true), Tuple.Create(550, true), Tuple.Create(825, true)}}
                };

            protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits =>
                new[] {Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true)};

            protected override int[] BellowsNiCuBackpressureLimits =>
                new[] {230, 230, 230, 230, 230};

            /// <summary>
            /// Same six Sl entries as carbon steel, built anew on each access.
            /// </summary>
            protected override ValveAndFlange[] SlAlloy20Vafs =>
                SlCarbonSteelVafs;

            /// <summary>
            /// Identical to HBuilder's Alloy 20 table except the last pair of the first row, which
            /// is 2700 here against 2750 there.
            /// </summary>
            protected override NodeA3Values SlAlloy20SetPressureLimits =>
                new NodeA3Values
                {
                    {new TemperatureRange(-20, 100), new[] {Tuple.Create(230, true), Tuple.Create(230, false), Tuple.Create(600, true), Tuple.Create(1200, true), Tuple.Create(1800, true), Tuple.Create(2700, false)}},
                    {new TemperatureRange(101, 300), new[] {Tuple.Create(180, true), Tuple.Create(180, false), Tuple.Create(465, true), Tuple.Create(930, true), Tuple.Create(1395, true), Tuple.Create(2330, true)}}
                };

            protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits =>
                new[] {Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(600, true)};

            /// <summary>
            /// All six values are 230, whereas HBuilder's sixth value is 415.
            /// </summary>
            protected override int[] BellowsAlloy20BackpressureLimits =>
                new[] {230, 230, 230, 230, 230, 230};

            /// <summary>
            /// Eleven entries: Po1S to Po6S, then Po1B to Po5B; Po6B is not listed.
            /// </summary>
            internal override ValveAndFlange[] PoValveAndFlanges =>
                new[] {Po1S, Po2S, Po3S, Po4S, Po5S, Po6S, Po1B, Po2B, Po3B, Po4B, Po5B};

            /// <summary>
            /// Parallel to PoValveAndFlanges by position. The S entries map to 0 through 5 and the
            /// B entries restart at 0 through 4; for example, Po4B at position 9 gets 3.
            /// </summary>
            internal override int[] PoSetIndices =>
                new[] {0, 1, 2, 3, 4, 5, 0, 1, 2, 3, 4};

            /// <summary>
            /// Also parallel by position: 0 for the first three S and first three B entries, 1 for
            /// Po4S to Po6S and for Po4B and Po5B. For example, position 9 (Po4B) gets 1.
            /// </summary>
            internal override int[] PoBackIndices =>
                new[] {0, 0, 0, 1, 1, 1, 0, 0, 0, 1, 1};

            internal override Node2 PilotOperated
            {
                get
                {
                    // Every read after the first returns the already written object as it is.
                    if (_updatedPilotOperated)
                        return PilotOperatedEncapsulated;

                    // Must come before the PilotOperated reads below. Those reads re-enter this
                    // getter, and with the flag still false each one would start the writes again
                    // and recurse without end.
                    _updatedPilotOperated = true;

                    // Edits the carbon steel A3 of PilotOperatedEncapsulated in place, setting
                    // Po6S to (4620, false) in both -20..100 and 101..500.
                    var carbonSteelA3 = PilotOperatedEncapsulated[ApiValveMaterial.CarbonSteel].A3;
                    carbonSteelA3[new TemperatureRange(-20, 100)][Po6S] = Tuple.Create(4620, false);
                    carbonSteelA3[new TemperatureRange(101, 500)][Po6S] = Tuple.Create(4620, false);

                    // Goes through PilotOperated, which now returns PilotOperatedEncapsulated
                    // because the flag is already true. This edits the same object as the carbon
                    // steel lines, setting Po6S to (4495, false) in two ranges.
                    var austeniticA3 = PilotOperated[ApiValveMaterial.Austenitic].A3;
                    austeniticA3[new TemperatureRange(-450, -21)][Po6S] = Tuple.Create(4495, false);
                    austeniticA3[new TemperatureRange(-20, 100)][Po6S] = Tuple.Create(4495, false);

                    // Same route for Alloy 20: Po6S gets (3750, false) in both -20..100 and
                    // 101..300.
                    var alloy20A3 = PilotOperated[ApiValveMaterial.Alloy20].A3;
                    alloy20A3[new TemperatureRange(-20, 100)][Po6S] = Tuple.Create(3750, false);
                    alloy20A3[new TemperatureRange(101, 300)][Po6S] = Tuple.Create(3750, false);

                    return PilotOperatedEncapsulated;
                }
            }
        }
    }
}
