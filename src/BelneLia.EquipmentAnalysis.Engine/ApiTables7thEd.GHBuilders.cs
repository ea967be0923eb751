/*
 * Supplies the fixed lookup data that two nested builders, GBuilder and HBuilder, hand to their
 * Node1Builder base through overridden properties: valve-and-flange entries, set-pressure limits
 * split by temperature range, and backpressure limits for several materials. Each property is
 * expression-bodied, so every read builds a fresh array or NodeA3Values, and a caller that changes
 * what it gets back alters nothing shared. Within each material, the lists given here have
 * matching lengths. Most static ValveAndFlange fields are built from an earlier entry plus a few
 * named changes, so their textual order matters, and G's Po back indices are read from the
 * parent's D builder.
 */
using System;
using BelneLia.EquipmentAnalysis.Resources;
using static BelneLia.EquipmentAnalysis.Resources.RationalNumber;

namespace BelneLia.EquipmentAnalysis.Engine
{
    public partial class ApiTables7thEd : ApiTables
    {
        // ---- 7th Ed G ----
        internal partial class GBuilder : Node1Builder
        {
            /// <summary>
            /// Sl1 through Sl4 are each built from the matching FBuilder entry, with null and 3
            /// passed as the two extra arguments. Reading FBuilder.Sl1 runs FBuilder's static
            /// initialization first if it has not run yet, so these fields never see an
            /// uninitialized FBuilder entry.
            /// </summary>
            internal static readonly ValveAndFlange Sl1 = new ValveAndFlange(
                FBuilder.Sl1, null, 3);
            internal static readonly ValveAndFlange Sl2 = new ValveAndFlange(
                FBuilder.Sl2, null, 3);
            internal static readonly ValveAndFlange Sl3 = new ValveAndFlange(
                FBuilder.Sl3, null, 3);
            internal static readonly ValveAndFlange Sl4 = new ValveAndFlange(
                FBuilder.Sl4, null, 3);
            /// <summary>
            /// Takes FBuilder.Sl5 as it is, with no overriding arguments, unlike its neighbours.
            /// </summary>
            internal static readonly ValveAndFlange Sl5 = FBuilder.Sl5;
            /// <summary>
            /// Built from FBuilder.Sl6 with a 2 inlet size and new center-to-face values, written
            /// as MixedNumber(6, 1, 8) for the inlet and MixedNumber(6, 3, 4) for the outlet.
            /// </summary>
            internal static readonly ValveAndFlange Sl6 = new ValveAndFlange(
                FBuilder.Sl6, inletSize: 2, inletCenterToFace: MixedNumber(6, 1, 8), outletCenterToFace: MixedNumber(6, 3, 4));
            /// <summary>
            /// Static field initializers in one class declaration run in textual order, so Sl6 must
            /// stay above Sl7. If Sl7 came first, it would read Sl6 while Sl6 was still null.
            /// </summary>
            internal static readonly ValveAndFlange Sl7 = new ValveAndFlange(
                Sl6, inletFlange: 2500);

            /// <summary>
            /// Seven entries. Each row of SlAusteniticSetPressureLimits and both austenitic
            /// backpressure lists below also hold seven entries, so adding or removing a valve here
            /// means changing every one of them to keep the lengths equal.
            /// </summary>
            protected override ValveAndFlange[] SlAusteniticVafs => new ValveAndFlange[]
            {
                Sl1, Sl2, Sl3, Sl4, Sl5, Sl6, Sl7
            };

            /// <summary>
            /// The collection initializer calls NodeA3Values.Add(TemperatureRange, Tuple&lt;int,
            /// bool&gt;[]) once per braced pair. The ranges run -450..-76, -75..100, 101..450,
            /// 451..800 and 801..1000, with no integer gap between them. For example, 300 degF
            /// falls in 101..450, and that row's third entry, in the Sl3 position, is 495 with
            /// true. Each tuple pairs a pressure with a flag, and the flag varies by entry: every
            /// row has false in the second position.
            /// </summary>
            protected override NodeA3Values SlAusteniticSetPressureLimits => new NodeA3Values
            {
                // -450..-76 degF
                { new TemperatureRange(-450, -76),
                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(275, true),
                        Tuple.Create(275, false),
                        Tuple.Create(720, true),
                        Tuple.Create(1440, true),
                        Tuple.Create(2160, true),
                        Tuple.Create(2450, false),
                        Tuple.Create(2600, false)
                    } },

                // -75..100 degF
                { new TemperatureRange(-75, 100),
                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(275, true),
                        Tuple.Create(275, false),
                        Tuple.Create(720, true),
                        Tuple.Create(1440, true),
                        Tuple.Create(2160, true),
                        Tuple.Create(3600, true),
                        Tuple.Create(3600, false)
                    } },

                // 101..450 degF
                { new TemperatureRange(101, 450),
                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(180, true),
                        Tuple.Create(275, false),
                        Tuple.Create(495, true),
                        Tuple.Create(990, true),
                        Tuple.Create(1485, true),
                        Tuple.Create(2480, true),
                        Tuple.Create(3600, false)
                    } },

                // 451..800 degF
                { new TemperatureRange(451, 800),
                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(80, true),
                        Tuple.Create(275, false),
                        Tuple.Create(420, true),
                        Tuple.Create(845, true),
                        Tuple.Create(1265, true),
                        Tuple.Create(2110, true),
                        Tuple.Create(3520, true)
                    } },

                // 801..1000 degF
                { new TemperatureRange(801, 1000),
                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(20, true),
                        Tuple.Create(275, false),
                        Tuple.Create(365, true),
                        Tuple.Create(725, true),
                        Tuple.Create(1090, true),
                        Tuple.Create(1820, true),
                        Tuple.Create(3030, true)
                    } }
            };

            /// <summary>
            /// One tuple per austenitic valve entry, seven in all. The four conventional entries
            /// hold 275 and the three bellows entries hold 720, all flagged true.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits => new Tuple<int, bool>[]
            {
                // Conventional relief valves
                // A1
                //     Bypass device closed only
                Tuple.Create(275, true),
                // A2
                //     Bypass device open or closed
                Tuple.Create(275, true),
                // A3
                Tuple.Create(275, true),
                // A4
                Tuple.Create(275, true),

                // Balanced bellows relief valves
                // B1
                Tuple.Create(720, true),
                // B2
                Tuple.Create(720, true),
                // C
                Tuple.Create(720, true)
            };

            /// <summary>
            /// Plain integers with no flag: 230 for the first four positions and 470 for the last
            /// three, the same split as the conventional list above.
            /// </summary>
            protected override int[] BellowsAusteniticBackpressureLimits => new int[]
            {
                230, 230, 230, 230, 470, 470, 470
            };

            /// <summary>
            /// Only the first five entries; Sl6 and Sl7 are left out, so every nickel-copper list
            /// below has five entries.
            /// </summary>
            protected override ValveAndFlange[] SlNiCuVafs => new ValveAndFlange[] { Sl1, Sl2, Sl3, Sl4, Sl5 };

            /// <summary>
            /// Four contiguous ranges from -20 to 900 degF, each with five tuples. As in the
            /// austenitic table, the second entry of every row is 230 with false, while the other
            /// entries fall as the temperature rises; for example, Sl1 drops from 230 to 50 between
            /// the first and last rows.
            /// </summary>
            protected override NodeA3Values SlNiCuSetPressureLimits => new NodeA3Values
            {
                // -20..100 degF
                { new TemperatureRange(-20, 100),
                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(230, true),
                        Tuple.Create(230, false),
                        Tuple.Create(600, true),
                        Tuple.Create(1200, true),
                        Tuple.Create(1800, true)
                    } },

                // 101..450 degF
                { new TemperatureRange(101, 450),
                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(175, true),
                        Tuple.Create(230, false),
                        Tuple.Create(475, true),
                        Tuple.Create(945, true),
                        Tuple.Create(1420, true)
                    } },

                // 451..800 degF
                { new TemperatureRange(451, 800),
                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(80, true),
                        Tuple.Create(230, false),
                        Tuple.Create(460, true),
                        Tuple.Create(915, true),
                        Tuple.Create(1375, true)
                    } },

                // 801..900 degF
                { new TemperatureRange(801, 900),
                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(50, true),
                        Tuple.Create(230, false),
                        Tuple.Create(275, true),
                        Tuple.Create(550, true),
                        Tuple.Create(825, true)
                    } }
            };

            /// <summary>
            /// Five entries to match SlNiCuVafs: 230 for the four conventional positions and 600
            /// for the B1 position.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits => new Tuple<int, bool>[]
            {
                // Conventional relief valves
                // A1
                //     Bypass device closed only
                Tuple.Create(230, true),
                // A2
                //     Bypass device open or closed
                Tuple.Create(230, true),
                // A3
                Tuple.Create(230, true),
                // A4
                Tuple.Create(230, true),
                // B1
                Tuple.Create(600, true)
            };
            /// <summary>
            /// 470 only in the fifth position, matching where the conventional list steps up to
            /// 600.
            /// </summary>
            protected override int[] BellowsNiCuBackpressureLimits => new int[]
            {
                230, 230, 230, 230, 470
            };

            /// <summary>
            /// The same seven entries as the austenitic list, so each Alloy 20 table below has
            /// seven entries.
            /// </summary>
            protected override ValveAndFlange[] SlAlloy20Vafs => new ValveAndFlange[]
            {
                Sl1, Sl2, Sl3, Sl4, Sl5, Sl6, Sl7
            };

            /// <summary>
            /// Only two ranges, -20..100 and 101..300 degF, so no row here covers temperatures
            /// above 300 degF. Both rows end with 3705 and false. Unlike the other materials, the
            /// second entry of the upper row is 180, not the 230 used in the lower row.
            /// </summary>
            protected override NodeA3Values SlAlloy20SetPressureLimits => new NodeA3Values
            {
                // -20..100 deg F
                { new TemperatureRange(-20, 100),

                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(230, true),
                        Tuple.Create(230, false),
                        Tuple.Create(600, true),
                        Tuple.Create(1200, true),
                        Tuple.Create(1800, true),
                        Tuple.Create(3000, true),
                        Tuple.Create(3705, false)
                    } },

                // 101..300 degF
                { new TemperatureRange(101, 300),

                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(180, true),
                        Tuple.Create(180, false),
                        Tuple.Create(465, true),
                        Tuple.Create(930, true),
                        Tuple.Create(1395, true),
                        Tuple.Create(2330, true),
                        Tuple.Create(3705, false)
                    } }
            };

            /// <summary>
            /// Seven entries. The comment labels run A1 to A4, then B3, B1, B2, so the labels are
            /// not in alphabetical order; only position counts when pairing these with
            /// SlAlloy20Vafs.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits => new Tuple<int, bool>[]
            {
                // Conventional relief valves
                // A1
                //     Bypass device closed only
                Tuple.Create(230, true),
                // A2
                //     Bypass device open or closed
                Tuple.Create(230, true),
                // A3
                Tuple.Create(230, true),
                // A4
                Tuple.Create(230, true),
                // B3
                Tuple.Create(600, true),
                // B1
                Tuple.Create(600, true),
                // B2
                Tuple.Create(600, true)
            };

            /// <summary>
            /// Same values as the austenitic bellows list: 230 four times, then 470 three times.
            /// </summary>
            protected override int[] BellowsAlloy20BackpressureLimits => new int[]
            {
                230, 230, 230, 230, 470, 470, 470
            };

            /// <summary>
            /// The lower bound comes from ChromeMolyMinTemperature, not a literal, so changing that
            /// member moves where this table starts. Each row has five tuples, and only the last
            /// entry of the lower row is flagged false.
            /// </summary>
            protected override NodeA3Values SlChromeMolySetPressureLimits => new NodeA3Values
            {
                // ChromeMolyMinTemperature..800 degF
                { new TemperatureRange(ChromeMolyMinTemperature, 800),

                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(510, true),
                        Tuple.Create(1015, true),
                        Tuple.Create(1525, true),
                        Tuple.Create(2540, true),
                        Tuple.Create(3705, false)
                    } },

                // 801..1000 degF
                { new TemperatureRange(801, 1000),

                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(215, true),
                        Tuple.Create(430, true),
                        Tuple.Create(650, true),
                        Tuple.Create(1080, true),
                        Tuple.Create(1800, true)
                    } }
            };

            /// <summary>
            /// The implicitly typed new[] is inferred as Tuple&lt;int, bool&gt;[] from its
            /// elements. Five entries: 290 for the first two positions and 750 for the last three.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits => new[]
            {
                Tuple.Create(290, true), // Conventional relief valve, external spring bonnet, no bypass (A1)                   
                Tuple.Create(290, true), // Conventional relief valve, external spring bonnet, full nozzle or no bypass device (A2, A3, A4)
                Tuple.Create(750, true), // Conventional relief valve, external spring bonnet, bypass device open or closed (B1)                                     
                Tuple.Create(750, true), // Conventional relief valve, external spring bonnet, bypass device open or close(B2)                                        
                Tuple.Create(750, true)  // Conventional internal-spring art bonnet valves with balanced valve internals ( C )                                        
            };

            /// <summary>
            /// The step from 230 to 470 comes at the third position here, while the conventional
            /// list above steps from 290 to 750 at the same position.
            /// </summary>
            protected override int[] BellowsChromeMolyBackpressureLimits => new int[]
            {
                230, 230, 470, 470, 470
            };

            /// <summary>
            /// The base Po entry takes seven positional arguments, with MixedNumber building values
            /// from a whole part and a fraction, for example MixedNumber(1, 1, 2) for one and a
            /// half.
            /// </summary>
            internal static readonly ValveAndFlange Po1S = new ValveAndFlange(MixedNumber(1, 1, 2), 3, 150, 150, MixedNumber(5, 1, 8), MixedNumber(4, 7, 8), false);
            /// <summary>
            /// Po2S through Po6S each start from the entry above and name only what changes, mostly
            /// the inlet flange (300, 600, 900, 1500, 2500). Values set on Po4S are not repeated on
            /// Po5S or Po6S, so each entry depends on the one before it and textual order must be
            /// kept.
            /// </summary>
            internal static readonly ValveAndFlange Po2S = new ValveAndFlange(Po1S, inletFlange: 300);
            internal static readonly ValveAndFlange Po3S = new ValveAndFlange(Po2S, inletFlange: 600);
            /// <summary>
            /// The first entry in the S chain to change more than the inlet flange: the outlet
            /// flange becomes 300, and both center-to-face values are replaced.
            /// </summary>
            internal static readonly ValveAndFlange Po4S = new ValveAndFlange(Po3S, inletFlange: 900, outletFlange: 300, inletCenterToFace: MixedNumber(6, 3, 8), outletCenterToFace: MixedNumber(6, 3, 4));
            internal static readonly ValveAndFlange Po5S = new ValveAndFlange(Po4S, inletFlange: 1500);
            internal static readonly ValveAndFlange Po6S = new ValveAndFlange(Po5S, inletFlange: 2500);
            /// <summary>
            /// The B chain starts from Po1S rather than from scratch, changing only the inlet size
            /// to 2 and the inlet center-to-face to MixedNumber(5, 3, 8).
            /// </summary>
            internal static readonly ValveAndFlange Po1B = new ValveAndFlange(Po1S, inletSize: 2, inletCenterToFace: MixedNumber(5, 3, 8));
            internal static readonly ValveAndFlange Po2B = new ValveAndFlange(Po1B, inletFlange: 300);
            internal static readonly ValveAndFlange Po3B = new ValveAndFlange(Po2B, inletFlange: 600);
            /// <summary>
            /// Repeats Po4S's step for the B chain: 900 inlet flange and 300 outlet flange, but
            /// with an inlet center-to-face of MixedNumber(6, 9, 16) instead of 6 3/8.
            /// </summary>
            internal static readonly ValveAndFlange Po4B = new ValveAndFlange(Po3B, inletFlange: 900, outletFlange: 300, inletCenterToFace: MixedNumber(6, 9, 16), outletCenterToFace: MixedNumber(6, 3, 4));
            internal static readonly ValveAndFlange Po5B = new ValveAndFlange(Po4B, inletFlange: 1500);
            /// <summary>
            /// The inlet center-to-face is given as the plain integer 7 here, where the other
            /// entries use MixedNumber.
            /// </summary>
            internal static readonly ValveAndFlange Po6B = new ValveAndFlange(Po5B, inletFlange: 2500, inletCenterToFace: 7);

            /// <summary>
            /// Twelve entries: the six S entries, then the six B entries, each group in rising
            /// inlet-flange order.
            /// </summary>
            internal override ValveAndFlange[] PoValveAndFlanges => new ValveAndFlange[]
            {
                Po1S, Po2S, Po3S, Po4S, Po5S, Po6S,
                Po1B, Po2B, Po3B, Po4B, Po5B, Po6B
            };

            /// <summary>
            /// Twelve values to match PoValveAndFlanges position by position. The pattern 0..5
            /// repeats, so Po1S and Po1B both get 0 and Po6S and Po6B both get 5.
            /// </summary>
            internal override int[] PoSetIndices => new int[]
            {
                0, 1, 2, 3, 4, 5,
                0, 1, 2, 3, 4, 5
            };

            /// <summary>
            /// The cast expects _parent to be an ApiTables7thEd, and any other ApiTables subtype
            /// throws InvalidCastException. Because the property is expression-bodied, _D is read
            /// on each access rather than once.
            /// </summary>
            internal override int[] PoBackIndices => ((ApiTables7thEd)_parent)._D.PoBackIndices; // we want the same backIndices on G as we did on D, so they can be combined
        }

        internal partial class HBuilder : Node1Builder
        {
            /// <summary>
            /// Builds Carbon and Austenitic tables for API7 Section H
            /// </summary>
            /// <param name="parent"></param>
            public HBuilder(ApiTables parent) : base(parent, true) {}

            /// <summary>
            /// Six entries, Sl1 through Sl6, so each carbon-steel list below has six entries.
            /// </summary>
            protected override ValveAndFlange[] SlCarbonSteelVafs => new ValveAndFlange[]
            {
                Sl1, Sl2, Sl3, Sl4, Sl5, Sl6
            };

            /// <summary>
            /// Three contiguous ranges from -20 to 800 degF, each with six tuples. In the two lower
            /// rows, the second entry and the last entry, 2750, carry false. In the 451..800 row,
            /// only the second entry carries false, and the last entry drops to 2055.
            /// </summary>
            protected override NodeA3Values SlCarbonSteelSetPressureLimits => new NodeA3Values
            {
                // -20..100 deg F
                { new TemperatureRange(-20, 100),

                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(285, true),
                        Tuple.Create(285, false),
                        Tuple.Create(740, true),
                        Tuple.Create(1480, true),
                        Tuple.Create(2220, true),
                        Tuple.Create(2750, false)
                    } },

                // 101..450 deg F
                { new TemperatureRange(101, 450),

                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(185, true),
                        Tuple.Create(285, false),
                        Tuple.Create(620, true),
                        Tuple.Create(1235, true),
                        Tuple.Create(1855, true),
                        Tuple.Create(2750, false)
                    } },

                // 451..800 degF
                { new TemperatureRange(451, 800),

                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(80, true),
                        Tuple.Create(285, false),
                        Tuple.Create(410, true),
                        Tuple.Create(825, true),
                        Tuple.Create(1235, true),
                        Tuple.Create(2055, true)
                    } }
            };

            /// <summary>
            /// Six entries: 285 five times, then 740 for the final position, which the comment
            /// marks as balanced bellows only.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits => new Tuple<int, bool>[]
            {
                // <= API Standard 526 flanged carbon-steel relief valves, conventional and balanced bellows
                Tuple.Create(285, true),
                Tuple.Create(285, true),
                Tuple.Create(285, true),
                Tuple.Create(285, true),
                Tuple.Create(285, true),

                // Balanced bellows only
                Tuple.Create(740, true)
            };

            /// <summary>
            /// Six entries: 230 five times, then 415 for the last position, matching the
            /// conventional list's single step.
            /// </summary>
            protected override int[] BellowsCarbonSteelBackpressureLimits => new int[]
            {
                230, 230, 230, 230, 230, 415
            };

            /// <summary>
            /// Four entries: Sl3, Sl4CM, Sl5 and Sl6. Sl4CM takes the second position, so every
            /// chrome-moly list below has four entries.
            /// </summary>
            protected override ValveAndFlange[] SlChromeMolyVafs => new ValveAndFlange[]
            {
                Sl3, Sl4CM, Sl5, Sl6
            };

            /// <summary>
            /// Same range split as the G chrome-moly table, but with four tuples per row instead of
            /// five, all flagged true. For example, the Sl5 position drops from 1525 to 650 above
            /// 800 degF.
            /// </summary>
            protected override NodeA3Values SlChromeMolySetPressureLimits => new NodeA3Values
            {
                // <-- ChromeMolyMinTemperature..800 degF -->
                { new TemperatureRange(ChromeMolyMinTemperature, 800),

                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(510, true),
                        Tuple.Create(1015, true),
                        Tuple.Create(1525, true),
                        Tuple.Create(2540, true)
                    } },

                // 801..1000 deg F
                { new TemperatureRange(801, 1000),

                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(215, true),
                        Tuple.Create(430, true),
                        Tuple.Create(650, true),
                        Tuple.Create(1080, true)
                    } }
            };

            /// <summary>
            /// Four entries: three at 290, then 750 for the last position.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits => new Tuple<int, bool>[]
            {
                // Conventional relief valve, external spring bonnet, no bypass
                Tuple.Create(290, true),
                // Conventional relief valve, external spring bonnet, full nozzle or no bypass device
                Tuple.Create(290, true),
                // Conventional relief valve, external spring bonnet, bypass device open or close
                Tuple.Create(290, true),

                // Conventional internalspring art bonnet valve with balanced valve internals
                Tuple.Create(750, true)
            };

            /// <summary>
            /// 415 appears only in the last position, where the conventional list steps up to 750.
            /// </summary>
            protected override int[] BellowsChromeMolyBackpressureLimits => new int[]
            {
                230, 230, 230, 415
            };

            // Austenitic 
            protected override ValveAndFlange[] SlAusteniticVafs => SlCarbonSteelVafs;

            /// <summary>
            /// SlAusteniticVafs returns SlCarbonSteelVafs, so this table lines up with the six
            /// carbon-steel entries, and each of its five rows has six tuples. The coldest row is
            /// the only one whose last two entries, 1485 and 1600, are both flagged false.
            /// </summary>
            protected override NodeA3Values SlAusteniticSetPressureLimits => new NodeA3Values
            {
                // -450..-76 degF
                { new TemperatureRange(-450, -76),

                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(275, true),
                        Tuple.Create(275, false),
                        Tuple.Create(720, true),
                        Tuple.Create(1440, true),
                        Tuple.Create(1485, false),
                        Tuple.Create(1600, false)
                    } },

                // -75..100 degF
                { new TemperatureRange(-75, 100),

                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(275, true),
                        Tuple.Create(275, false),
                        Tuple.Create(720, true),
                        Tuple.Create(1440, true),
                        Tuple.Create(2160, true),
                        Tuple.Create(2750, false)
                    } },

                // 101..450 degF
                { new TemperatureRange(101, 450),

                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(180, true),
                        Tuple.Create(275, false),
                        Tuple.Create(495, true),
                        Tuple.Create(990, true),
                        Tuple.Create(1485, true),
                        Tuple.Create(2480, true)
                    } },

                // 451..800 degF
                { new TemperatureRange(451, 800),

                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(80, true),
                        Tuple.Create(275, false),
                        Tuple.Create(420, true),
                        Tuple.Create(845, true),
                        Tuple.Create(1265, true),
                        Tuple.Create(2110, true)
                    } },

                // 801..1000 degF
                { new TemperatureRange(801, 1000),

                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(20, true),
                        Tuple.Create(275, false),
                        Tuple.Create(365, true),
                        Tuple.Create(725, true),
                        Tuple.Create(1090, true),
                        Tuple.Create(1820, true)
                    } }
            };

            /// <summary>
            /// Six entries. The last one, 600, is the only backpressure tuple in this document
            /// flagged false; every other conventional entry here is flagged true.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits => new Tuple<int, bool>[]
            {
                // Conventional relief valves
                // A1
                //     Bypass device closed only
                Tuple.Create(275, true),
                // A2
                //     Bypass device open or closed
                Tuple.Create(275, true),
                // A3
                Tuple.Create(275, true),
                // A4
                Tuple.Create(275, true),

                //     Bypass device open or close
                Tuple.Create(275, true),

                // C
                Tuple.Create(600, false)
            };

            /// <summary>
            /// 230 five times, then 415, the same values as the carbon-steel bellows list.
            /// </summary>
            protected override int[] BellowsAusteniticBackpressureLimits => new int[]
            {
                230, 230, 230, 230, 230, 415
            };

            /// <summary>
            /// Same five entries as G's nickel-copper list.
            /// </summary>
            protected override ValveAndFlange[] SlNiCuVafs => new ValveAndFlange[] { Sl1, Sl2, Sl3, Sl4, Sl5 };

            /// <summary>
            /// Holds the same ranges and values as GBuilder's nickel-copper table, repeated here
            /// rather than shared.
            /// </summary>
            protected override NodeA3Values SlNiCuSetPressureLimits => new NodeA3Values
            {
                // -20..100 degF
                { new TemperatureRange(-20, 100),
                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(230, true),
                        Tuple.Create(230, false),
                        Tuple.Create(600, true),
                        Tuple.Create(1200, true),
                        Tuple.Create(1800, true)
                    } },

                // 101..450 degF
                { new TemperatureRange(101, 450),
                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(175, true),
                        Tuple.Create(230, false),
                        Tuple.Create(475, true),
                        Tuple.Create(945, true),
                        Tuple.Create(1420, true)
                    } },

                // 451..800 degF
                { new TemperatureRange(451, 800),
                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(80, true),
                        Tuple.Create(230, false),
                        Tuple.Create(460, true),
                        Tuple.Create(915, true),
                        Tuple.Create(1375, true)
                    } },

                // 801..900 degF
                { new TemperatureRange(801, 900),
                    new Tuple<int, bool>[]
                    {
                        Tuple.Create(50, true),
                        Tuple.Create(230, false),
                        Tuple.Create(275, true),
                        Tuple.Create(550, true),
                        Tuple.Create(825, true)
                    } }
            };

            /// <summary>
            /// Differs from G's nickel-copper list only in the last position, which is 230 here
            /// instead of 600, so all five entries are equal.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits => new Tuple<int, bool>[]
            {
                // Conventional relief valves
                // A1
                //     Bypass device closed only
                Tuple.Create(230, true),
                // A2
                //     Bypass device open or closed
                Tuple.Create(230, true),
                // A3
                Tuple.Create(230, true),
                // A4
                Tuple.Create(230, true),
                // B1
                Tuple.Create(230, true)
            };

            /// <summary>
            /// All five entries are 230, matching the flat conventional list above.
            /// </summary>
            protected override int[] BellowsNiCuBackpressureLimits => new int[]
            {
                230, 230, 230, 230, 230
            };

            /// <summary>
            /// Six entries, Sl1 through Sl6; Sl7, which G's Alloy 20 list includes, is left out.
            /// </summary>
            protected override ValveAndFlange[] SlAlloy20Vafs => new ValveAndFlange[] { Sl1, Sl2, Sl3, Sl4, Sl5, Sl6 };
        }
    }
}
