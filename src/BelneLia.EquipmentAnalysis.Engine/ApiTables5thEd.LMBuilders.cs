/*
 * Defines two nested table builders, LBuilder and MBuilder, that supply valve lists and
 * pressure-limit tables for each material by overriding Node1Builder members. LBuilder also
 * declares static ValveAndFlange entries, each built from an earlier entry (in KBuilder or in this
 * class) with a few named values set, so the chains Sl1 to Sl6 and Po1B to Po5B change step by
 * step. Each set-pressure table maps a TemperatureRange to a row of c(...) values. Where the valve
 * list is shown, each row has one value per valve and each backpressure array has the same length.
 * LBuilder's PilotOperated getter patches the shared pilot-operated table in place on first read.
 */
using System;
using BelneLia.EquipmentAnalysis.Infrastructure;
using BelneLia.EquipmentAnalysis.Resources;
using static BelneLia.EquipmentAnalysis.Engine.ApiTables5thEd.KBuilder;

namespace BelneLia.EquipmentAnalysis.Engine
{
    public partial class ApiTables5thEd : ApiTables
    {
        #region Nested classes

        internal partial class LBuilder : Node1Builder
        {
            /// <summary>
            /// KBuilder.Sl1 is qualified because an unqualified Sl1 inside this initializer would
            /// name this class's own field, which is still null at that point, and not the entry
            /// imported by using static.
            /// </summary>
            internal static readonly ValveAndFlange Sl1 = new ValveAndFlange(
                other: KBuilder.Sl1,
                outletCenterToFace: RationalNumber.MixedNumber(6, 1, 2)
            );

            /// <summary>
            /// Builds from this class's Sl1, and marks it as light weight with a 300 inlet flange.
            /// </summary>
            internal static readonly ValveAndFlange Sl2 = new ValveAndFlange(
                other: Sl1,
                inletFlange: 300,
                isLightWeight: true
            );

            /// <summary>
            /// Sets isLightWeight back to false explicitly, because Sl2, the entry it is built
            /// from, set it to true.
            /// </summary>
            internal static readonly ValveAndFlange Sl3 = new ValveAndFlange(
                other: Sl2,
                inletSize: 4,
                outletSize: 6,
                inletCenterToFace: RationalNumber.MixedNumber(7, 1, 16),
                outletCenterToFace: RationalNumber.MixedNumber(7, 1, 8),
                isLightWeight: false
            );

            /// <summary>
            /// Sl4, Sl5 and Sl6 each build on the previous entry and change only the inlet flange
            /// and, for some, the center-to-face values.
            /// </summary>
            internal static readonly ValveAndFlange Sl4 = new ValveAndFlange(
                other: Sl3,
                inletFlange: 600,
                outletCenterToFace: 8
            );

            internal static readonly ValveAndFlange Sl5 = new ValveAndFlange(
                other: Sl4,
                inletFlange: 900,
                inletCenterToFace: RationalNumber.MixedNumber(7, 3, 4),
                outletCenterToFace: RationalNumber.MixedNumber(8, 3, 4)
            );

            internal static readonly ValveAndFlange Sl6 = new ValveAndFlange(
                other: Sl5,
                inletFlange: 1500
            );

            /// <summary>
            /// Po1S to Po5S add no values of their own, but they are separate instances, so they
            /// can serve as distinct keys in the pilot-operated table that PilotOperated patches.
            /// </summary>
            internal static readonly ValveAndFlange Po1S = new ValveAndFlange(
                other: KBuilder.Po1
            );

            internal static readonly ValveAndFlange Po2S = new ValveAndFlange(
                other: KBuilder.Po2
            );

            internal static readonly ValveAndFlange Po3S = new ValveAndFlange(
                other: KBuilder.Po3
            );

            internal static readonly ValveAndFlange Po4S = new ValveAndFlange(
                other: KBuilder.Po4
            );

            internal static readonly ValveAndFlange Po5S = new ValveAndFlange(
                other: KBuilder.Po5
            );

            /// <summary>
            /// Po1B is the only entry here not built from another, so it names every value itself;
            /// Po2B to Po5B then build on it.
            /// </summary>
            internal static readonly ValveAndFlange Po1B = new ValveAndFlange(
                inletSize: 4,
                outletSize: 6,
                inletFlange: 150,
                outletFlange: 150,
                inletCenterToFace: RationalNumber.MixedNumber(7, 3, 4),
                outletCenterToFace: RationalNumber.MixedNumber(8, 1, 4),
                isLightWeight: false
            );

            internal static readonly ValveAndFlange Po2B = new ValveAndFlange(
                other: Po1B,
                inletFlange: 300
            );

            internal static readonly ValveAndFlange Po3B = new ValveAndFlange(
                other: Po2B,
                inletFlange: 600
            );

            /// <summary>
            /// Besides the inlet flange, this step also changes the outlet flange to 300 and both
            /// center-to-face values, and Po5B inherits them.
            /// </summary>
            internal static readonly ValveAndFlange Po4B = new ValveAndFlange(
                other: Po3B,
                inletFlange: 900,
                outletFlange: 300,
                inletCenterToFace: RationalNumber.MixedNumber(9, 13, 16),
                outletCenterToFace: RationalNumber.MixedNumber(9, 3, 16)
            );

            internal static readonly ValveAndFlange Po5B = new ValveAndFlange(
                other: Po4B,
                inletFlange: 1500
            );

            /// <summary>
            /// Expression-bodied properties build a new table or array on every read, so changing a
            /// returned instance does not affect later reads. Consecutive ranges meet at whole
            /// degrees, for example -76 then -75, with no gap or overlap.
            /// </summary>
            protected override NodeA3Values SlAusteniticSetPressureLimits => new NodeA3Values
            {
                {
                    new TemperatureRange(-450, -76),
                    c(275), c(275), c(535), c(535), c(700)
                },
                {
                    new TemperatureRange(-75, 100),
                    c(275), c(275), c(720), c(1000), c(1500)
                },
                {
                    new TemperatureRange(101, 450),
                    c(180), c(180), c(495), c(975), c(1485)
                },
                {
                    new TemperatureRange(451, 800),
                    c(080), c(080), c(420), c(845), c(1265)
                },
                {
                    new TemperatureRange(801, 1000),
                    c(020), c(020), c(350), c(700), c(1050)
                }
            };

            /// <summary>
            /// Conventional limits use the same c(...) tuples as the set-pressure tables; bellows
            /// limits are plain ints, one per column.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits => new[]
            {
                c(275), c(275), c(275), c(275), c(275)
            };

            protected override int[] BellowsAusteniticBackpressureLimits => new[]
            {
                100, 100, 170, 170, 170
            };

            /// <summary>
            /// Sl1 to Sl4 here are LBuilder's own fields, which take precedence over the KBuilder
            /// names imported by using static. Four valves match the four columns of the NiCu table
            /// and the four entries in each NiCu backpressure array.
            /// </summary>
            protected override ValveAndFlange[] SlNiCuVafs => new[]
            {
                Sl1, Sl2, Sl3, Sl4
            };

            protected override NodeA3Values SlNiCuSetPressureLimits => new NodeA3Values
            {
                {
                    new TemperatureRange(-20, 600),
                    c(140), c(140), c(360), c(720)
                }
            };

            protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits => new[]
            {
                c(140), c(140), c(140), c(140)
            };

            protected override int[] BellowsNiCuBackpressureLimits => new[]
            {
                100, 100, 120, 120
            };

            /// <summary>
            /// Reuses whatever list SlCarbonSteelVafs returns, so the six-column Alloy20 table and
            /// the two six-entry backpressure arrays depend on that list's length.
            /// </summary>
            protected override ValveAndFlange[] SlAlloy20Vafs => SlCarbonSteelVafs;

            protected override NodeA3Values SlAlloy20SetPressureLimits => new NodeA3Values
            {
                {
                    new TemperatureRange(-20, 100),
                    c(230), c(230), c(600), c(1200), c(1800), c(3000)
                },
                {
                    new TemperatureRange(101, 300),
                    c(180), c(180), c(465), c(930), c(1395), c(2330)
                }
            };

            protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits => new[]
            {
                c(230), c(230), c(230), c(230), c(230), c(230)
            };

            protected override int[] BellowsAlloy20BackpressureLimits => new[]
            {
                100, 100, 170, 170, 170, 170
            };

            /// <summary>
            /// Five S entries are followed by five B entries. PoSetIndices and PoBackIndices each
            /// have ten values that line up with this list by position.
            /// </summary>
            internal override ValveAndFlange[] PoValveAndFlanges => new[]
            {
                Po1S, Po2S, Po3S, Po4S, Po5S,
                Po1B, Po2B, Po3B, Po4B, Po5B
            };

            /// <summary>
            /// Both halves repeat the same pattern, 0 to 4 and then 0,0,0,1,1 for backpressure, so
            /// Po1S and Po1B share indices, and so on.
            /// </summary>
            internal override int[] PoSetIndices => new []
            {
                0, 1, 2, 3, 4,
                0, 1, 2, 3, 4
            };

            internal override int[] PoBackIndices => new[]
            {
                0, 0, 0, 1, 1,
                0, 0, 0, 1, 1
            };

            /// <summary>
            /// Patches PilotOperatedEncapsulated in place on the first read and returns the same
            /// instance every time.
            /// </summary>
            internal override Node2 PilotOperated
            {
                get
                {
                    if (_updatedPilotOperated)
                        return PilotOperatedEncapsulated;

                    // Set before patching, so every later read returns the table without writing
                    // to it again.
                    _updatedPilotOperated = true;

                    // Update the 101 > 500 range on the CarbonSteel material
                    var carbonSteelA3 = PilotOperatedEncapsulated[ApiValveMaterial.CarbonSteel].A3;
                    // Po5S is a key into the row for 101 to 500; the same Po5S value is written
                    // again to the row for -20 to 100 below.
                    carbonSteelA3[new TemperatureRange(101, 500)][Po5S] = c(2900);

                    // Update the -20 > 100 range for the two pressure-device rows in the CarbonSteel and Austenitic tables
                    var carbonSteelA4 = carbonSteelA3[new TemperatureRange(-20, 100)];
                    // New TemperatureRange values act as row keys, so these lookups must find the
                    // rows already in the table for the writes to land on them.
                    carbonSteelA4[Po3S] = c(1240);
                    carbonSteelA4[Po5S] = c(2900);
                    var austeniticA3 = PilotOperatedEncapsulated[ApiValveMaterial.Austenitic].A3;
                    var austeniticA4 = austeniticA3[new TemperatureRange(-20, 100)];
                    var austeniticLowA4 = austeniticA3[new TemperatureRange(-450, -21)];
                    // Chained assignment writes one c(...) value to both austenitic rows, -20 to
                    // 100 and -450 to -21, for Po3S and then for Po5S.
                    austeniticA4[Po3S] = austeniticLowA4[Po3S] = c(1200);
                    austeniticA4[Po5S] = austeniticLowA4[Po5S] = c(2825);

                    return PilotOperatedEncapsulated;
                }
            }
        }

        internal partial class MBuilder : Node1Builder
        {
            /// <summary>
            /// Passes isNiCuPilotVafListRestricted as false; the base constructor decides what that
            /// changes.
            /// </summary>
            public MBuilder(ApiTables parent) : base(parent, isNiCuPilotVafListRestricted: false) { }

            /// <summary>
            /// Five entries match the five columns of each carbon steel set-pressure row and the
            /// five values in each carbon steel backpressure array.
            /// </summary>
            protected override ValveAndFlange[] SlCarbonSteelVafs => new[]
            {
                Sl1, Sl2Lw, Sl2, Sl3, Sl4
            };

            /// <summary>
            /// The first two rows hold c(0) in the last column, while the 451 to 800 row holds 1100
            /// there.
            /// </summary>
            protected override NodeA3Values SlCarbonSteelSetPressureLimits => new NodeA3Values
            {
                {
                    new TemperatureRange(-20, 100),
                    c(285), c(285), c(740), c(1100), c(0)
                },
                {
                    new TemperatureRange(101, 450),
                    c(185), c(285), c(615), c(1100), c(0)
                },
                {
                    new TemperatureRange(451, 800),
                    c(080), c(285), c(410), c(825), c(1100)
                }
            };

            protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits => new[]
            {
                c(285), c(285), c(285), c(285), c(285)
            };

            protected override int[] BellowsCarbonSteelBackpressureLimits => new[]
            {
                080, 080, 160, 160, 160
            };

            protected override ValveAndFlange[] SlChromeMolyVafs => new[]
            {
                Sl2, Sl3, Sl4
            };

            /// <summary>
            /// The lower bound comes from ChromeMolyMinTemperature; three columns match the three
            /// chrome-moly valves Sl2, Sl3 and Sl4.
            /// </summary>
            protected override NodeA3Values SlChromeMolySetPressureLimits => new NodeA3Values
            {
                {
                    new TemperatureRange(ChromeMolyMinTemperature, 800),
                    c(510), c(1000), c(1100)
                },
                {
                    new TemperatureRange(801, 1000),
                    c(215), c(430), c(650)
                }
            };

            protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits => new[]
            {
                c(285), c(285), c(285)
            };

            protected override int[] BellowsChromeMolyBackpressureLimits => new[]
            {
                160, 160, 160
            };

            protected override ValveAndFlange[] SlAusteniticVafs => new[]
            {
                Sl1, Sl2Lw, Sl2, Sl3
            };

            protected override NodeA3Values SlAusteniticSetPressureLimits => new NodeA3Values
            {
                {
                    new TemperatureRange(-450, -76),
                    c(275), c(275), c(525), c(600)
                },
                {
                    new TemperatureRange(-75, 100),
                    c(275), c(275), c(720), c(1000)
                },
                {
                    new TemperatureRange(101, 450),
                    c(180), c(180), c(495), c(975)
                },
                {
                    new TemperatureRange(451, 800),
                    c(080), c(080), c(420), c(845)
                },
                {
                    new TemperatureRange(801, 1000),
                    c(020), c(020), c(350), c(700)
                }
            };

            protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits => new[]
            {
                c(275), c(275), c(275), c(275)
            };

            protected override int[] BellowsAusteniticBackpressureLimits => new[]
            {
                080, 080, 160, 160
            };

            /// <summary>
            /// NiCu shares the austenitic list of four valves, so the NiCu table and backpressure
            /// arrays keep four entries to match it.
            /// </summary>
            protected override ValveAndFlange[] SlNiCuVafs => SlAusteniticVafs;

            protected override NodeA3Values SlNiCuSetPressureLimits => new NodeA3Values
            {
                {
                    new TemperatureRange(-20, 600),
                    c(140), c(140), c(360), c(720)
                }
            };

            protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits => new[]
            {
                c(140), c(140), c(140), c(140)
            };

            protected override int[] BellowsNiCuBackpressureLimits => new[]
            {
                080, 080, 160, 160
            };

            /// <summary>
            /// Alloy20 shares the five-entry carbon steel list, which is why its rows and
            /// backpressure arrays have five values.
            /// </summary>
            protected override ValveAndFlange[] SlAlloy20Vafs => SlCarbonSteelVafs;

            protected override NodeA3Values SlAlloy20SetPressureLimits => new NodeA3Values
            {
                {
                    new TemperatureRange(-20, 100),
                    c(230), c(230), c(600), c(1100), c(1100)
                },
                {
                    new TemperatureRange(101, 300),
                    c(180), c(180), c(465), c(930), c(1100)
                }
            };

            protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits => new[]
            {
                c(230), c(230), c(230), c(230), c(230)
            };

            protected override int[] BellowsAlloy20BackpressureLimits => new[]
            {
                080, 080, 160, 160, 160
            };

            /// <summary>
            /// MBuilder lists only five pilot-operated entries, and the two index arrays below have
            /// five values each to match.
            /// </summary>
            internal override ValveAndFlange[] PoValveAndFlanges => new[]
            {
                Po1, Po2, Po3, Po4, Po5
            };

            internal override int[] PoSetIndices => new []
            {
                0, 1, 2, 3, 4
            };

            internal override int[] PoBackIndices => new[]
            {
                0, 0, 0, 1, 1
            };
        }

        #endregion
    }
}
