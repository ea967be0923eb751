/*
 * Holds the valve-and-flange data behind the J, K and L builders. The static ValveAndFlange fields
 * are usually built from an earlier field, naming only the values that differ. The overridden
 * properties group these entries by material and attach set pressure limits for each temperature
 * range, plus backpressure limits. Every limit array in this file has one element for each entry
 * in its material's Vafs array. Every getter builds a new array or NodeA3Values on each call, so a
 * caller that changes a result does not change later results.
 */
using System;
using BelneLia.EquipmentAnalysis.Resources;

namespace BelneLia.EquipmentAnalysis.Engine
{
    #region Api tables for 7th Edition.

    public partial class ApiTables7thEd : ApiTables
    {
        #region J

        internal partial class JBuilder : Node1Builder
        {
            /// <summary>
            /// Static initializers run in textual order, so each derived field must stay below the
            /// field it reads. For example, Sl2 must follow Sl1, or it would receive null. Sl2
            /// reuses Sl1 with inletFlange 300 and the light-weight flag set, and Sl4 to Sl6 each
            /// build on the field just before.
            /// </summary>
            internal static readonly ApiTables.ValveAndFlange
                                                    Sl1 = new ValveAndFlange(2, 3, 150, 150, RationalNumber.MixedNumber(5, 3, 8), RationalNumber.MixedNumber(4, 7, 8), false),
                                                    Sl2 = new ValveAndFlange(Sl1, inletFlange: 300, isLightWeight: true),
                                                    Sl3 = new ValveAndFlange(3, 4, 300, 150, RationalNumber.MixedNumber(7, 1, 4), RationalNumber.MixedNumber(7, 1, 8), false),
                                                    Sl4 = new ValveAndFlange(Sl3, inletFlange: 600),
                                                    Sl5 = new ValveAndFlange(Sl4, inletFlange: 900),
                                                    Sl6 = new ValveAndFlange(Sl5, inletFlange: 1500, outletFlange:300);


            /// <summary>
            /// Po1S is the same object as Sl1, not a copy. Po2S starts from Sl2 but sets
            /// isLightWeight back to false. These fields read Sl fields, so they must stay below
            /// them.
            /// </summary>
            internal static readonly ApiTables.ValveAndFlange
                                                    Po1S = Sl1,
                                                    Po2S = new ValveAndFlange(Sl2,
                                                                              isLightWeight: false),
                                                    Po3S = new ValveAndFlange(Po2S, inletFlange: 600),
                                                    Po4S = new ValveAndFlange(Po3S, inletFlange: 900, outletFlange: 300, inletCenterToFace: RationalNumber.MixedNumber(6, 9, 16), outletCenterToFace: RationalNumber.MixedNumber(6, 3, 4)),
                                                    Po5S = new ValveAndFlange(Po4S, inletFlange: 1500),
                                                    Po6S = new ValveAndFlange(Po5S, inletFlange: 2500, inletCenterToFace: 7);
            /// <summary>
            /// Po1B starts its own chain instead of deriving from an Sl field, with 3 and 4 as its
            /// first two values. From Po4B on, the outlet flange is 300 and both center-to-face
            /// values change; Po5B changes only the inlet flange.
            /// </summary>
            internal static readonly ApiTables.ValveAndFlange
                                                    Po1B = new ValveAndFlange(3, 4, 150, 150, RationalNumber.MixedNumber(6, 1, 8), RationalNumber.MixedNumber(6, 3, 8), false),
                                                    Po2B = new ValveAndFlange(Po1B, inletFlange: 300),
                                                    Po3B = new ValveAndFlange(Po2B, inletFlange: 600, inletCenterToFace: RationalNumber.MixedNumber(6, 3, 8)),
                                                    Po4B = new ValveAndFlange(Po3B, inletFlange: 900, outletFlange: 300, inletCenterToFace: RationalNumber.MixedNumber(7, 1, 2), outletCenterToFace: RationalNumber.MixedNumber(7, 1, 8)),
                                                    Po5B = new ValveAndFlange(Po4B, inletFlange: 1500);

        }

        #endregion

        #region K

        /// <summary>
        /// The austenitic and Alloy20 groups return the carbon-steel list. Their limit arrays
        /// therefore have to keep the same six-element length as carbon steel's.
        /// </summary>
        internal class KBuilder : Node1Builder
        {
            public KBuilder(ApiTables parent) : base(parent, true) { }

            /// <summary>
            /// Sl2Lw comes before Sl2, so index 1 of each carbon-steel limit array belongs to Sl2Lw
            /// and index 2 belongs to Sl2.
            /// </summary>
            protected override ApiTables.ValveAndFlange[] SlCarbonSteelVafs
            {
                get
                {
                    return new ApiTables.ValveAndFlange[]
                           {
                               Sl1,
                               Sl2Lw,
                               Sl2,
                               Sl3,
                               Sl4,
                               Sl5
                           };
                }
            }
            /// <summary>
            /// The three integer ranges join without gap or overlap from -20 to 800, so a
            /// temperature of 300 falls only in the 101–450 row (185 for Sl1). Index 1, for Sl2Lw,
            /// is 285 with false in every row.
            /// </summary>
            protected override ApiTables.NodeA3Values SlCarbonSteelSetPressureLimits
            {
                get
                {
                    NodeA3Values retval = new NodeA3Values();
                    retval.Add(new TemperatureRange(-20, 100)    , new[]{ Tuple.Create(285, true), Tuple.Create(285, false), Tuple.Create(740, true), Tuple.Create(1480, true), Tuple.Create(2220, true), Tuple.Create(2220, false)});
                    retval.Add(new TemperatureRange(101, 450)    , new[] { Tuple.Create(185, true), Tuple.Create(285, false), Tuple.Create(620, true), Tuple.Create(1235, true), Tuple.Create(1855, true), Tuple.Create(2220, false) });
                    retval.Add(new TemperatureRange(451, 800)    , new[] { Tuple.Create(80, true), Tuple.Create(285, false), Tuple.Create(410, true), Tuple.Create(825, true), Tuple.Create(1235, true), Tuple.Create(2055, true) });
                    return retval;
                }
            }
            /// <summary>
            /// Indices 0 to 4 are 285 with true, and index 5 (Sl5) is 600 with false.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits
            {
                get
                {
                    return new[] { Tuple.Create(285, true),  Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(600, false) };
                }
            }
            /// <summary>
            /// These are plain integers with no flag: 150 for Sl1, Sl2Lw and Sl2, and 200 for Sl3
            /// to Sl5.
            /// </summary>
            protected override int[] BellowsCarbonSteelBackpressureLimits
            {
                get { return new[] { 150, 150, 150, 200, 200, 200 }; }
            }
            /// <summary>
            /// Sl1 and Sl2Lw are left out, so the chrome-moly arrays have four elements and index 0
            /// means Sl2.
            /// </summary>
            protected override ApiTables.ValveAndFlange[] SlChromeMolyVafs
            {
                get
                {
                    return new ApiTables.ValveAndFlange[]
                           {
                               Sl2,
                               Sl3,
                               Sl4,
                               Sl5,
                           };
                }
            }
            /// <summary>
            /// The first row starts at the inherited ChromeMolyMinTemperature and ends at 800. Only
            /// its last element, 2220, has false; every flag in the 801–1000 row is true.
            /// </summary>
            protected override ApiTables.NodeA3Values SlChromeMolySetPressureLimits
            {
                get
                {
                    NodeA3Values retval = new NodeA3Values();
                    retval.Add(new TemperatureRange(ChromeMolyMinTemperature, 800), new[] { Tuple.Create(510, true), Tuple.Create(1015, true), Tuple.Create(1525, true), Tuple.Create(2220, false) });
                    retval.Add(new TemperatureRange(801, 1000), new[] { Tuple.Create(215, true), Tuple.Create(430, true), Tuple.Create(650, true), Tuple.Create(1080, true) });
                    return retval;
                }
            }
            /// <summary>
            /// Sl2 to Sl4 get 290 with true, and Sl5 gets 600 with false.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits
            {
                get
                {
                    return new[] { Tuple.Create(290, true),  Tuple.Create(290, true), Tuple.Create(290, true), Tuple.Create(600, false) };
                }
            }
            /// <summary>
            /// 150 for Sl2, and 200 for Sl3 to Sl5.
            /// </summary>
            protected override int[] BellowsChromeMolyBackpressureLimits
            {
                get { return new[] { 150, 200, 200, 200 }; }
            }
            /// <summary>
            /// Goes through the virtual carbon-steel property, so changing that list also reshapes
            /// this group. The five rows below must then change length to match.
            /// </summary>
            protected override ApiTables.ValveAndFlange[] SlAusteniticVafs
            {
                get
                {
                    return SlCarbonSteelVafs;
                }
            }
            /// <summary>
            /// Five ranges join from -450 to 1000. In the coldest row, -450 to -76, every flag
            /// after index 0 is false, for example 525 for Sl2 and 750 for Sl5. Index 1, for Sl2Lw,
            /// is 275 with false in every row.
            /// </summary>
            protected override ApiTables.NodeA3Values SlAusteniticSetPressureLimits
            {
                get
                {
                    NodeA3Values retval = new NodeA3Values();
                    retval.Add(new TemperatureRange(-450, -76) ,new[] { Tuple.Create(275, true), Tuple.Create(275, false), Tuple.Create(525, false), Tuple.Create(600, false), Tuple.Create(600, false), Tuple.Create(750, false) });
                    retval.Add(new TemperatureRange(-75, 100)  ,new[] { Tuple.Create(275, true), Tuple.Create(275, false), Tuple.Create(720, true), Tuple.Create(1440, true), Tuple.Create(2160, true), Tuple.Create(2220, false) });
                    retval.Add(new TemperatureRange(101, 450)  ,new[] { Tuple.Create(180, true), Tuple.Create(275, false), Tuple.Create(495, true), Tuple.Create(990, true), Tuple.Create(1485, true), Tuple.Create(2220, false) });
                    retval.Add(new TemperatureRange(451, 800)  ,new[] { Tuple.Create(80, true), Tuple.Create(275, false), Tuple.Create(420, true), Tuple.Create(845, true), Tuple.Create(1265, true), Tuple.Create(2110, true) });
                    retval.Add(new TemperatureRange(801, 1000) ,new[] { Tuple.Create(20, true), Tuple.Create(275, false), Tuple.Create(365, true), Tuple.Create(725, true), Tuple.Create(1090, true), Tuple.Create(1820, true) }); 
                    return retval;
                }
            }
            /// <summary>
            /// Same shape as the carbon-steel pairs, with 275 where carbon steel has 285.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits
            {
                get
                {
                    return new[] {       Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(600, false)};
                }
            }
            /// <summary>
            /// Same values as the carbon-steel bellows limits.
            /// </summary>
            protected override int[] BellowsAusteniticBackpressureLimits
            {
                get { return new[] { 150, 150, 150, 200, 200, 200 }; }
            }
            /// <summary>
            /// Sl5 is left out, so every NiCu limit array has five elements.
            /// </summary>
            protected override ApiTables.ValveAndFlange[] SlNiCuVafs
            {
                get
                {
                    return new ApiTables.ValveAndFlange[]
                           {
                               Sl1,
                               Sl2Lw,
                               Sl2,
                               Sl3,
                               Sl4
                           };
                }
            }
            /// <summary>
            /// Four ranges run from -20 up to 900, where this table ends. Index 1, for Sl2Lw, is
            /// 230 with false in every row.
            /// </summary>
            protected override ApiTables.NodeA3Values SlNiCuSetPressureLimits
            {
                get
                {
                    NodeA3Values retval = new NodeA3Values();
                    retval.Add(new TemperatureRange(-20, 100)  , new[] { Tuple.Create(230, true) , Tuple.Create(230, false) , Tuple.Create(600, true) , Tuple.Create(1200, true) , Tuple.Create(1800, true) });
                    retval.Add(new TemperatureRange(101, 450)  , new[] { Tuple.Create(175, true) , Tuple.Create(230, false) , Tuple.Create(475, true) , Tuple.Create(945, true) , Tuple.Create(1420, true) });
                    retval.Add(new TemperatureRange(451, 800)  , new[] { Tuple.Create(80, true) , Tuple.Create(230, false) , Tuple.Create(460, true) , Tuple.Create(915, true) , Tuple.Create(1375, true) });
                    retval.Add(new TemperatureRange(801, 900)  , new[] { Tuple.Create(50, true) , Tuple.Create(230, false) , Tuple.Create(275, true) , Tuple.Create(550, true) , Tuple.Create(825, true) });
                    return retval;
                }
            }
            /// <summary>
            /// One 230/true pair for each of the five NiCu entries.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits
            {
                get
                {
                    return new[] {Tuple.Create(230, true),  Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true)};
                }
            }
            /// <summary>
            /// 150 for Sl1, Sl2Lw and Sl2, and 200 for Sl3 and Sl4.
            /// </summary>
            protected override int[] BellowsNiCuBackpressureLimits
            {
                get { return new[] { 150, 150, 150, 200, 200 }; }
            }
            /// <summary>
            /// Reuses the six carbon-steel entries, matching the six-element rows below.
            /// </summary>
            protected override ApiTables.ValveAndFlange[] SlAlloy20Vafs
            {
                get
                {
                    return SlCarbonSteelVafs;
                }
            }
            /// <summary>
            /// Only two ranges, so this table ends at 300. In the 101–300 row, Sl2Lw drops to 180
            /// with false, from 230 in the first row.
            /// </summary>
            protected override ApiTables.NodeA3Values SlAlloy20SetPressureLimits
            {
                get
                {
                    NodeA3Values retval = new NodeA3Values();
                    retval.Add(new TemperatureRange(-20, 100) , new[] { Tuple.Create(230, true) , Tuple.Create(230, false) , Tuple.Create(600, true) , Tuple.Create(1200, true) , Tuple.Create(1800, true), Tuple.Create(2220, false) });
                    retval.Add(new TemperatureRange(101, 300) , new[] { Tuple.Create(180, true) , Tuple.Create(180, false) , Tuple.Create(465, true) , Tuple.Create(930, true) ,  Tuple.Create(1395, true), Tuple.Create(2220, false) });
                    return retval;
                }
            }
            /// <summary>
            /// The last element pairs 600 with true, while the carbon-steel and austenitic lists
            /// pair 600 with false.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits
            {
                get
                {
                    return new[] { Tuple.Create(230, true),  Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(600, true)};
                }
            }
            protected override int[] BellowsAlloy20BackpressureLimits
            {
                get { return new[] { 150, 150, 150, 200, 200, 200 }; }
            }

            /// <summary>
            /// Po1 and Po2 are the same objects as Sl1 and Sl2, so those two entries appear in both
            /// lists.
            /// </summary>
            internal override ValveAndFlange[] PoValveAndFlanges
            {
                get
                {
                    return new[]
                                {
                                    Po1, Po2, Po3, Po4, Po5
                                };
                }
            }
            /// <summary>
            /// One index for each PoValveAndFlanges entry; here each index equals the entry's own
            /// position, 0 to 4.
            /// </summary>
            internal override int[] PoSetIndices
            {
                get
                {
                    return new[] { 0, 1, 2, 3, 4 };
                }
            }
            /// <summary>
            /// Also one index per entry. Po1 to Po3 map to 0; Po4, which sets outletFlange 300, and
            /// Po5, built from Po4, map to 1.
            /// </summary>
            internal override int[] PoBackIndices
            {
                get
                {
                    return new[] { 0, 0, 0, 1, 1 };
                }
            }
            /// <summary>
            /// Sl2Lw changes only the light-weight flag on Sl2. Sl3 is built from Sl2 rather than
            /// Sl2Lw, so its source carries Sl1's false flag. Sl4 starts a new chain with 3 and 6
            /// as its first two values, and Sl5 builds on it with inlet 1500, outlet 300 and a new
            /// inlet center-to-face.
            /// </summary>
            internal static readonly ApiTables.ValveAndFlange
                                                    Sl1 = new ValveAndFlange(3, 4, 150, 150, RationalNumber.MixedNumber(6, 1, 8), RationalNumber.MixedNumber(6, 3, 8), false),
                                                    Sl2 = new ValveAndFlange(Sl1, inletFlange: 300),
                                                    Sl2Lw = new ValveAndFlange(Sl2, isLightWeight: true),

                                                    Sl3 = new ValveAndFlange(Sl2, inletFlange: 600, inletCenterToFace: RationalNumber.MixedNumber(7, 1,4), outletCenterToFace: RationalNumber.MixedNumber(7, 1, 8)),
                                                    Sl4 = new ValveAndFlange(3, 6, 900, 150, RationalNumber.MixedNumber(7, 13, 16), RationalNumber.MixedNumber(8, 1, 2), false),
                                                    Sl5 = new ValveAndFlange(Sl4, inletFlange: 1500, outletFlange: 300, inletCenterToFace: RationalNumber.MixedNumber(7, 3, 4));

            /// <summary>
            /// Po1 and Po2 read Sl1 and Sl2, so these fields must stay below them, or they would be
            /// null. Po3 uses MixedNumber(6, 3, 8) for inlet center-to-face where Sl3 uses
            /// MixedNumber(7, 1, 4), so the two lists differ from index 2 on.
            /// </summary>
            internal static readonly ApiTables.ValveAndFlange
                                                    Po1 = Sl1,
                                                    Po2 = Sl2,
                                                    Po3 = new ValveAndFlange(Po2, inletFlange: 600, inletCenterToFace: RationalNumber.MixedNumber(6, 3, 8)),
                                                    Po4 = new ValveAndFlange(Po3, inletFlange: 900, outletFlange: 300, inletCenterToFace: RationalNumber.MixedNumber(7, 1, 2), outletCenterToFace: RationalNumber.MixedNumber(7, 1, 8)),
                                                    Po5 = new ValveAndFlange(Po4, inletFlange: 1500);
        }
        #endregion

        #region L

        internal partial class LBuilder : Node1Builder
        {
            private bool _updatedPilotOperated;

            public LBuilder(ApiTables parent) : base(parent, true) { }

            /// <summary>
            /// Six entries, so each carbon-steel limit array below has six elements, with index i
            /// belonging to Sl(i+1).
            /// </summary>
            protected override ApiTables.ValveAndFlange[] SlCarbonSteelVafs
            {
                get
                {
                    return new[]
                           {
                               Sl1,
                               Sl2,
                               Sl3,
                               Sl4,
                               Sl5,
                               Sl6
                           };
                }
            }
            /// <summary>
            /// Uses the same three ranges as K, but the upper values stop at lower limits. Up to
            /// 450 °F, indices 3 to 5 are 1000, 1500 and 1500, all with false. The 451–800 row
            /// keeps 825 and 1235 with true before a final 1500 with false.
            /// </summary>
            protected override ApiTables.NodeA3Values SlCarbonSteelSetPressureLimits
            {
                get
                {
                    NodeA3Values retval = new NodeA3Values();
                    retval.Add(new TemperatureRange(-20, 100)    , new[]{ Tuple.Create(285, true), Tuple.Create(285, false), Tuple.Create(740, true), Tuple.Create(1000, false), Tuple.Create(1500, false), Tuple.Create(1500, false)});
                    retval.Add(new TemperatureRange(101, 450)    , new[] { Tuple.Create(185, true), Tuple.Create(285, false), Tuple.Create(620, true) , Tuple.Create(1000, false), Tuple.Create(1500, false), Tuple.Create(1500, false) });
                    retval.Add(new TemperatureRange(451, 800)    , new[] { Tuple.Create(80, true), Tuple.Create(285, false), Tuple.Create(410, true), Tuple.Create(825, true), Tuple.Create(1235, true), Tuple.Create(1500, false) });
                    return retval;
                }
            }
            /// <summary>
            /// All six pairs are 285 with true, with no 600 entry at the end.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits
            {
                get
                {
                    return new[] { Tuple.Create(285, true),  Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true) };
                }
            }
            /// <summary>
            /// 100 for Sl1 and Sl2, and 170 for Sl3 to Sl6.
            /// </summary>
            protected override int[] BellowsCarbonSteelBackpressureLimits
            {
                get { return new[] { 100, 100, 170, 170, 170, 170 }; }
            }
            /// <summary>
            /// Starts at Sl3, so index 0 of each chrome-moly array here refers to Sl3.
            /// </summary>
            protected override ApiTables.ValveAndFlange[] SlChromeMolyVafs
            {
                get
                {
                    return new[]
                           {
                               Sl3,
                               Sl4,
                               Sl5,
                               Sl6
                           };
                }
            }
            /// <summary>
            /// After the first element, the low row uses 1000 and 1500 with false. The 801–1000 row
            /// repeats KBuilder's values exactly.
            /// </summary>
            protected override ApiTables.NodeA3Values SlChromeMolySetPressureLimits
            {
                get
                {
                    NodeA3Values retval = new NodeA3Values();
                    retval.Add(new TemperatureRange(ChromeMolyMinTemperature, 800), new[] { Tuple.Create(510, true), Tuple.Create(1000, false), Tuple.Create(1500, false), Tuple.Create(1500, false) });
                    retval.Add(new TemperatureRange(801, 1000), new[] { Tuple.Create(215, true), Tuple.Create(430, true), Tuple.Create(650, true), Tuple.Create(1080, true) });
                    return retval;
                }
            }
            /// <summary>
            /// Four 290/true pairs, one for each of Sl3 to Sl6.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits
            {
                get
                {
                    return new[] { Tuple.Create(290, true),  Tuple.Create(290, true), Tuple.Create(290, true), Tuple.Create(290, true) };
                }
            }
            /// <summary>
            /// 170 for each of the four chrome-moly entries.
            /// </summary>
            protected override int[] BellowsChromeMolyBackpressureLimits
            {
                get { return new[] { 170, 170, 170, 170 }; }
            }
            /// <summary>
            /// Sl1 to Sl5, leaving out the Sl6 that the carbon-steel list includes.
            /// </summary>
            protected override ApiTables.ValveAndFlange[] SlAusteniticVafs
            {
                get
                {
                    return new[]
                           {
                               Sl1,
                               Sl2,
                               Sl3,
                               Sl4,
                               Sl5
                           };
                }
            }
        }

        #endregion
    }

    #endregion
}
