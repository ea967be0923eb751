/*
 * Holds the static valve-and-flange entries of GBuilder and the limit tables that HBuilder
 * supplies to its Node1Builder base. Most GBuilder entries are built from an earlier entry, either
 * an FBuilder entry or one declared above, plus mostly null arguments, so each initializer needs
 * its base to be set first. For each material group, HBuilder overrides a valve list, set-pressure
 * limits grouped by temperature range, and conventional and bellows backpressure limits, and these
 * arrays have as many values as that group's valve list. Its pilot-operated lists are empty, and
 * PilotOperated is read through the parent's _G member.
 */
namespace BelneLia.EquipmentAnalysis.Engine
{
    using System;

    using Resources;

    public partial class ApiTables5thEd : ApiTables
    {
        internal partial class GBuilder : Node1Builder
        {
            /// <summary>
            /// Built from FBuilder.Sl1, with 3 as the only non-null argument after the base. Sl2 to
            /// Sl4 below follow the same pattern on their FBuilder counterparts. Reading
            /// FBuilder.Sl1 here runs FBuilder's static initialization first if it has not already
            /// run.
            /// </summary>
            internal static readonly ValveAndFlange Sl1 = new ValveAndFlange(
                FBuilder.Sl1,
                null,
                3,
                null,
                null,
                null,
                null,
                null);

            internal static readonly ValveAndFlange Sl2 = new ValveAndFlange(
                FBuilder.Sl2,
                null,
                3,
                null,
                null,
                null,
                null,
                null);

            internal static readonly ValveAndFlange Sl3 = new ValveAndFlange(
                FBuilder.Sl3,
                null,
                3,
                null,
                null,
                null,
                null,
                null);

            internal static readonly ValveAndFlange Sl4 = new ValveAndFlange(
                FBuilder.Sl4,
                null,
                3,
                null,
                null,
                null,
                null,
                null);

            /// <summary>
            /// Unlike Sl1 to Sl4, no variant is built here: GBuilder.Sl5 holds exactly what
            /// FBuilder.Sl5 holds.
            /// </summary>
            internal static readonly ValveAndFlange Sl5 = FBuilder.Sl5;

            /// <summary>
            /// Sets the first, fifth and sixth arguments after the base (2, 6 1/8 and 6 3/4) and
            /// leaves the rest null.
            /// </summary>
            internal static readonly ValveAndFlange Sl6 = new ValveAndFlange(
                FBuilder.Sl6,
                2,
                null,
                null,
                null,
                RationalNumber.MixedNumber(6, 1, 8),
                RationalNumber.MixedNumber(6, 3, 4),
                null);

            /// <summary>
            /// Derived from Sl6 in this class, not from an FBuilder entry. Static field
            /// initializers run in textual order within this file, so Sl6 must stay declared above;
            /// if it were moved below, Sl6 would still hold its default value when this line runs.
            /// </summary>
            internal static readonly ValveAndFlange Sl7 = new ValveAndFlange(
                Sl6,
                null,
                null,
                2500,
                null,
                null,
                null,
                null);

            /// <summary>
            /// The only entry here built from plain values rather than from another entry. It is
            /// the root of the Po…S chain and, through Po1B, of the Po…B chain.
            /// </summary>
            internal static readonly ValveAndFlange Po1S = new ValveAndFlange(
                RationalNumber.MixedNumber(1, 1, 2),
                3,
                150,
                150,
                RationalNumber.MixedNumber(5, 1, 8),
                RationalNumber.MixedNumber(4, 7, 8),
                false);

            /// <summary>
            /// Po2S through Po6S each derive from the entry just above and change the fourth
            /// argument, stepping it through 300, 600, 900, 1500 and 2500. The declaration order is
            /// what makes each base already initialized.
            /// </summary>
            internal static readonly ValveAndFlange Po2S = new ValveAndFlange(
                Po1S,
                null,
                null,
                300,
                null,
                null,
                null,
                null);

            internal static readonly ValveAndFlange Po3S = new ValveAndFlange(
                Po2S,
                null,
                null,
                600,
                null,
                null,
                null,
                null);

            /// <summary>
            /// Besides 900, this step also sets the fifth argument to 300 and the two mixed numbers
            /// to 6 3/8 and 6 3/4. Po5S and Po6S are built on Po4S and pass null in those
            /// positions.
            /// </summary>
            internal static readonly ValveAndFlange Po4S = new ValveAndFlange(
                Po3S,
                null,
                null,
                900,
                300,
                RationalNumber.MixedNumber(6, 3, 8),
                RationalNumber.MixedNumber(6, 3, 4),
                null);

            internal static readonly ValveAndFlange Po5S = new ValveAndFlange(
                Po4S,
                null,
                null,
                1500,
                null,
                null,
                null,
                null);

            internal static readonly ValveAndFlange Po6S = new ValveAndFlange(
                Po5S,
                null,
                null,
                2500,
                null,
                null,
                null,
                null);

            /// <summary>
            /// Starts the Po…B chain from Po1S, with 2 as the first argument after the base and 5
            /// 3/8 as the fifth. Po2B to Po6B then repeat the Po…S steps on this base.
            /// </summary>
            internal static readonly ValveAndFlange Po1B = new ValveAndFlange(
                Po1S,
                2,
                null,
                null,
                null,
                RationalNumber.MixedNumber(5, 3, 8),
                null,
                null);

            internal static readonly ValveAndFlange Po2B = new ValveAndFlange(
                Po1B,
                null,
                null,
                300,
                null,
                null,
                null,
                null);

            internal static readonly ValveAndFlange Po3B = new ValveAndFlange(
                Po2B,
                null,
                null,
                600,
                null,
                null,
                null,
                null);

            /// <summary>
            /// Mirrors Po4S, except that the first mixed number is 6 9/16 instead of 6 3/8.
            /// </summary>
            internal static readonly ValveAndFlange Po4B = new ValveAndFlange(
                Po3B,
                null,
                null,
                900,
                300,
                RationalNumber.MixedNumber(6, 9, 16),
                RationalNumber.MixedNumber(6, 3, 4),
                null);

            internal static readonly ValveAndFlange Po5B = new ValveAndFlange(
                Po4B,
                null,
                null,
                1500,
                null,
                null,
                null,
                null);

            /// <summary>
            /// Adds 7 in the sixth position, a change that Po6S does not have.
            /// </summary>
            internal static readonly ValveAndFlange Po6B = new ValveAndFlange(
                Po5B,
                null,
                null,
                2500,
                null,
                7,
                null,
                null);
        }

        internal partial class HBuilder : Node1Builder
        {
            /// <summary>
            /// Passes the parent and false to Node1Builder. Everything else HBuilder contributes
            /// comes from the property overrides below.
            /// </summary>
            public HBuilder(ApiTables parent)
                : base(parent, false)
            {
            }

            /// <summary>
            /// Expression-bodied, so each read returns a new array that callers may change without
            /// affecting later reads. It has six entries, the same count as each row of
            /// SlCarbonSteelSetPressureLimits and each of the two carbon-steel backpressure arrays.
            /// </summary>
            protected override ValveAndFlange[] SlCarbonSteelVafs => new[] { Sl1, Sl2, Sl3, Sl4, Sl5, Sl6 };

            protected override NodeA3Values SlCarbonSteelSetPressureLimits
            {
                get
                {
                    // Row for -20 to 100. In every row of this table, the flag in each tuple is
                    // true.
                    var slCarbonSteelLimits = new[]
                    {
                        Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(740, true),
                        Tuple.Create(1480, true), Tuple.Create(2220, true), Tuple.Create(2750, true),
                    };

                    var output = new NodeA3Values();

                    output.Add(new TemperatureRange(-20, 100), slCarbonSteelLimits);

                    // The ranges in this table leave no integer gap between them (-20–100,
                    // 101–450, 451–800) and cover nothing below -20 or above 800.
                    output.Add(
                        new TemperatureRange(101, 450),
                        new[]
                        {
                            Tuple.Create(185, true), Tuple.Create(285, true), Tuple.Create(615, true),
                            Tuple.Create(1235, true), Tuple.Create(1845, true), Tuple.Create(2750, true),
                        });

                    // Traced across the three rows, the third valve's limit falls from 740 to 615
                    // to 410 as temperature rises, while the second valve's stays at 285
                    // throughout.
                    output.Add(
                        new TemperatureRange(451, 800),
                        new[]
                        {
                            Tuple.Create(80, true), Tuple.Create(285, true), Tuple.Create(410, true), Tuple.Create(825, true),
                            Tuple.Create(1235, true), Tuple.Create(2060, true),
                        });

                    return output;
                }
            }

            /// <summary>
            /// Six tuples, one for each carbon-steel valve entry. The first five are 285, and only
            /// the last rises to 740.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits => new[]
            {
                Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true),
                Tuple.Create(740, true),
            };

            /// <summary>
            /// Plain integers rather than tuples, unlike the conventional arrays. There are again
            /// six values, matching the carbon-steel valve list.
            /// </summary>
            protected override int[] BellowsCarbonSteelBackpressureLimits => new[] { 230, 230, 230, 230, 230, 415 };

            /// <summary>
            /// Only four entries, Sl3 to Sl6, so the chrome-moly limit rows and backpressure arrays
            /// have four values each.
            /// </summary>
            protected override ValveAndFlange[] SlChromeMolyVafs => new[] { Sl3, Sl4, Sl5, Sl6 };

            protected override NodeA3Values SlChromeMolySetPressureLimits
            {
                get
                {
                    var output = new NodeA3Values();

                    // The lower bound comes from ChromeMolyMinTemperature instead of a literal.
                    // The second row continues from 801 up to 1000.
                    output.Add(
                        new TemperatureRange(ChromeMolyMinTemperature, 800),
                        new[] { Tuple.Create(510, true), Tuple.Create(1015, true), Tuple.Create(1525, true), Tuple.Create(2540, true) });

                    output.Add(
                        new TemperatureRange(801, 1000),
                        new[] { Tuple.Create(215, true), Tuple.Create(430, true), Tuple.Create(650, true), Tuple.Create(1080, true) });

                    return output;
                }
            }

            protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits => new[]
            {
                Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(740, true),
            };

            protected override int[] BellowsChromeMolyBackpressureLimits => new[] { 230, 230, 230, 415 };

            /// <summary>
            /// Reuses the carbon-steel valve list. Because SlCarbonSteelVafs builds a new array on
            /// each read, this also returns a fresh array of six entries, matching the austenitic
            /// rows below.
            /// </summary>
            protected override ValveAndFlange[] SlAusteniticVafs => SlCarbonSteelVafs;

            protected override NodeA3Values SlAusteniticSetPressureLimits
            {
                get
                {
                    var output = new NodeA3Values();

                    // The two arrays for temperatures up to 100 agree in their first four values
                    // and differ only in the last two.
                    var slWithPoorImpactLimits = new[]
                    {
                        Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(720, true), Tuple.Create(1440, true),
                        Tuple.Create(1485, true), Tuple.Create(1600, true),
                    };

                    var slWithoutPoorImpactLimits = new[]
                    {
                        Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(720, true), Tuple.Create(1440, true),
                        Tuple.Create(2160, true), Tuple.Create(2750, true),
                    };

                    // Splits the cold range at -76/-75. A temperature of -100 lies in the first
                    // range, where the fifth and sixth values are 1485 and 1600; 0 lies in the
                    // second range, where they are 2160 and 2750.
                    output.Add(new TemperatureRange(-450, -76), slWithPoorImpactLimits);
                    output.Add(new TemperatureRange(-75, 100), slWithoutPoorImpactLimits);

                    output.Add(
                        new TemperatureRange(101, 450),
                        new[]
                        {
                            Tuple.Create(180, true), Tuple.Create(180, true), Tuple.Create(495, true), Tuple.Create(975, true),
                            Tuple.Create(1485, true), Tuple.Create(2480, true),
                        });

                    output.Add(
                        new TemperatureRange(451, 800),
                        new[]
                        {
                            Tuple.Create(80, true), Tuple.Create(80, true), Tuple.Create(420, true), Tuple.Create(845, true), Tuple.Create(1265, true),
                            Tuple.Create(2110, true),
                        });

                    // Extends the austenitic limits up to 1000, beyond the 800 where the
                    // carbon-steel table stops. At this top range the first two valves drop to 20.
                    output.Add(
                        new TemperatureRange(801, 1000),
                        new[]
                        {
                            Tuple.Create(20, true), Tuple.Create(20, true), Tuple.Create(350, true), Tuple.Create(700, true), Tuple.Create(1050, true),
                            Tuple.Create(1750, true),
                        });

                    return output;
                }
            }

            /// <summary>
            /// Six tuples to match the six austenitic valves. The last two are 600, not only the
            /// last one as in the carbon-steel array.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits => new[]
            {
                Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(600, true),
                Tuple.Create(600, true),
            };

            protected override int[] BellowsAusteniticBackpressureLimits => new[] { 230, 230, 230, 230, 230, 415 };

            /// <summary>
            /// Four entries, Sl1 to Sl4, matching the four values in the single NiCu row and in
            /// both NiCu backpressure arrays.
            /// </summary>
            protected override ValveAndFlange[] SlNiCuVafs => new[] { Sl1, Sl2, Sl3, Sl4 };

            protected override NodeA3Values SlNiCuSetPressureLimits
            {
                get
                {
                    var output = new NodeA3Values();

                    // A single row covers -20 to 600, so this table holds no other temperatures.
                    output.Add(
                        new TemperatureRange(-20, 600),
                        new[] { Tuple.Create(140, true), Tuple.Create(140, true), Tuple.Create(360, true), Tuple.Create(720, true) });

                    return output;
                }
            }

            protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits => new[]
            {
                Tuple.Create(140, true), Tuple.Create(140, true), Tuple.Create(140, true), Tuple.Create(140, true),
            };

            protected override int[] BellowsNiCuBackpressureLimits => new[] { 140, 140, 140, 140 };

            /// <summary>
            /// Uses Sl2Hw where the carbon-steel list has Sl3. It still has six entries, matching
            /// the Alloy20 rows.
            /// </summary>
            protected override ValveAndFlange[] SlAlloy20Vafs => new[] { Sl1, Sl2, Sl2Hw, Sl4, Sl5, Sl6 };

            protected override NodeA3Values SlAlloy20SetPressureLimits
            {
                get
                {
                    var output = new NodeA3Values();

                    // The Alloy20 table has two ranges, -20–100 and 101–300, so it stops at 300.
                    output.Add(
                        new TemperatureRange(-20, 100),
                        new[]
                        {
                            Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(600, true), Tuple.Create(1200, true),
                            Tuple.Create(1800, true), Tuple.Create(3000, true),
                        });

                    output.Add(
                        new TemperatureRange(101, 300),
                        new[]
                        {
                            Tuple.Create(180, true), Tuple.Create(180, true), Tuple.Create(465, true), Tuple.Create(930, true), Tuple.Create(1395, true),
                            Tuple.Create(2330, true),
                        });

                    return output;
                }
            }

            protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits => new[]
            {
                Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true),
                Tuple.Create(230, true),
                Tuple.Create(600, true),
            };

            protected override int[] BellowsAlloy20BackpressureLimits => new[] { 230, 230, 230, 230, 230, 415 };

            /// <summary>
            /// HBuilder has no pilot-operated entries: the valve list and both index arrays below
            /// are empty, and each read allocates a new empty array.
            /// </summary>
            internal override ValveAndFlange[] PoValveAndFlanges => new ValveAndFlange[0];

            internal override int[] PoSetIndices => new int[0];

            internal override int[] PoBackIndices => new int[0];

            /// <summary>
            /// Read through the parent's _G member rather than built here. The cast requires the
            /// parent object to be an ApiTables5thEd at runtime; otherwise reading this property
            /// throws InvalidCastException.
            /// </summary>
            internal override Node2 PilotOperated => ((ApiTables5thEd)this._parent)._G.PilotOperated;
        }
    }
}
