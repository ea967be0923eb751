/*
 * Holds fixed valve-and-flange (VAF) entries and limit tables for the D, E, F and G builders
 * nested in ApiTables7thEd. DBuilder declares three static VAF chains. In each chain, every entry
 * after the first is built from an earlier entry plus a few named arguments. FBuilder overrides a
 * group of protected properties for each material: a VAF list, set-pressure limits keyed by
 * temperature range, conventional backpressure limits and bellows backpressure limits. Every one
 * of these properties is expression-bodied, so each read builds a new array or table. EBuilder
 * only forwards its parent to DBuilder, F's Po members read through the parent's _D builder, and
 * GBuilder overrides the carbon-steel tables and the Chrome-Moly VAF list.
 */
using System;

using BelneLia.EquipmentAnalysis.Resources;


namespace BelneLia.EquipmentAnalysis.Engine
{
    public partial class ApiTables7thEd : ApiTables
    {
        internal partial class DBuilder : Node1Builder
        {
            #region D Specific VAFs

            /// <summary>
            /// Only Sl1 is built from explicit sizes, flanges and center-to-face values. Each later
            /// entry passes an earlier entry as its first argument, plus only the values named on
            /// that line. Static field initializers run in textual order, so every base must be
            /// declared above the entry that uses it. Moving Sl3 above Sl2, for example, would hand
            /// Sl3's constructor the field's default value instead of Sl2. Sl2Lw branches off Sl2
            /// and is not part of the chain: Sl3 is built from Sl2, so Sl3 does not pass through
            /// Sl2Lw. In Sl4 the inletSize argument is positional, right after the base entry.
            /// </summary>
            internal static readonly ValveAndFlange
                    Sl1 = new ValveAndFlange(
                                new RationalNumber(1),                                      // inletSize
                                new RationalNumber(2),                                      // outletSize
                                isLightWeight: false,
                                inletFlange: 150,
                                outletFlange: 150,
                                inletCenterToFace: RationalNumber.MixedNumber(4, 1, 8),
                                outletCenterToFace: RationalNumber.MixedNumber(4, 1, 2)),

                    Sl2 = new ValveAndFlange(Sl1,
                                inletFlange: 300),

                    Sl2Lw = new ValveAndFlange(Sl2,
                                isLightWeight: true),

                    Sl3 = new ValveAndFlange(Sl2,
                                inletFlange: 600),

                    Sl4 = new ValveAndFlange(Sl3,
                                RationalNumber.MixedNumber(1, 1, 2),                        // inletSize
                                inletFlange: 900,                              // also needs Temp ≤ 850
                                outletFlange: 300,                              // also needs Temp ≤ 850
                                outletCenterToFace: RationalNumber.MixedNumber(5, 1, 2)),

                    Sl5 = new ValveAndFlange(Sl4,
                                inletFlange: 1500),                            // also needs Temp ≤ 850

                    Sl6 = new ValveAndFlange(Sl5,
                                outletSize: new RationalNumber(3),
                                inletFlange: 2500,
                                inletCenterToFace: RationalNumber.MixedNumber(5, 1, 2),
                                outletCenterToFace: new RationalNumber(7));

            /// <summary>
            /// Po1S takes the value of Sl1 instead of constructing a new entry, so it must stay
            /// declared after Sl1. Po2S then passes its own inletCenterToFace, so the Po S chain
            /// departs from the Sl chain at its second step. Po4S is the step that passes
            /// outletFlange 300 and both new center-to-face values, and Po5S and Po6S pass only a
            /// higher inletFlange on top of it.
            /// </summary>
            internal static readonly ValveAndFlange
                    Po1S = Sl1,

                    Po2S = new ValveAndFlange(Po1S,
                                inletFlange: 300,
                                inletCenterToFace: RationalNumber.MixedNumber(4, 3, 8)),

                    Po3S = new ValveAndFlange(Po2S,
                                inletFlange: 600),

                    Po4S = new ValveAndFlange(Po3S,
                                inletFlange: 900,                              // also needs Temp ≤ 840
                                outletFlange: 300,                              // also needs Temp ≤ 840
                                inletCenterToFace: RationalNumber.MixedNumber(4, 15, 16),
                                outletCenterToFace: RationalNumber.MixedNumber(4, 3, 4)),

                    Po5S = new ValveAndFlange(Po4S,
                                inletFlange: 1500),                            // also needs Temp ≤ 840

                    Po6S = new ValveAndFlange(Po5S,
                                inletFlange: 2500);                            // also needs Temp ≤ 840

            /// <summary>
            /// The Po B chain starts again from Po1S, not from the end of the S chain, so it begins
            /// with flange 150. It passes a different positional inletSize and its own
            /// center-to-face values. From there it repeats the S chain's flange steps: 300, 600,
            /// 900 with outlet 300, 1500 and 2500. Po1S, and through it Sl1, must already be
            /// initialized above, which the textual order of static initializers guarantees.
            /// </summary>
            internal static readonly ValveAndFlange
                    Po1B = new ValveAndFlange(Po1S,
                                RationalNumber.MixedNumber(1, 1, 2),                        // inletSize
                                inletCenterToFace: RationalNumber.MixedNumber(4, 7, 8),
                                outletCenterToFace: RationalNumber.MixedNumber(4, 3, 4)),

                    Po2B = new ValveAndFlange(Po1B,
                                inletFlange: 300),

                    Po3B = new ValveAndFlange(Po2B,
                                inletFlange: 600),

                    Po4B = new ValveAndFlange(Po3B,
                                inletFlange: 900,                              // also needs Temp ≤ 840
                                outletFlange: 300,                              // also needs Temp ≤ 840
                                inletCenterToFace: RationalNumber.MixedNumber(5, 7, 8),
                                outletCenterToFace: RationalNumber.MixedNumber(5, 1, 2)),

                    Po5B = new ValveAndFlange(Po4B,
                                inletFlange: 1500),                            // also needs Temp ≤ 840

                    Po6B = new ValveAndFlange(Po5B,
                                inletFlange: 2500);                            // also needs Temp ≤ 840

            #endregion




        }


        /// <summary>
        /// Gets all of DBuilder's members, including the static VAF chains above, and adds nothing
        /// but a constructor.
        /// </summary>
        internal class EBuilder : DBuilder
        {
            /// <summary>
            /// Calls DBuilder's one-argument constructor with the parent. F and G instead call
            /// Node1Builder with a second argument of true.
            /// </summary>
            public EBuilder(ApiTables parent) : base(parent)
            {
            }
        }


        /// <summary>
        /// Derives from Node1Builder directly rather than from DBuilder. Its Sl1–Sl7 are therefore
        /// separate fields that happen to share D's names, and inside FBuilder an unqualified Sl1
        /// means F's own entry.
        /// </summary>
        internal class FBuilder : Node1Builder
        {
            /// <summary>
            /// Passes true as the second Node1Builder constructor argument; E relies on DBuilder's
            /// constructor instead.
            /// </summary>
            public FBuilder(ApiTables parent)
                : base(parent, true)
            {
            }

            #region F Specific VAFs and PressureLevels and Table values

            #region SEAT Limited

                #region Carbon Steel Limits

            /// <summary>
            /// F's chain works like D's: Sl1 is explicit and each next entry is built from the one
            /// before with the named arguments. Sl2 passes isLightWeight true, and Sl3 passes false
            /// again, so everything from Sl3 onward is built with the flag false passed explicitly.
            /// Sl5 is the step that passes both a larger outletSize of 3 and outletFlange 300. Sl7
            /// passes the 2500 inlet flange with new center-to-face values. Textual order again
            /// decides initialization, so the sequence must stay as written.
            /// </summary>
            internal static readonly ValveAndFlange
                    Sl1 = new ValveAndFlange(
                                RationalNumber.MixedNumber(1, 1, 2),                    // inletSize
                                new RationalNumber(2),                                  // outletSize
                                isLightWeight: false,
                                inletFlange: 150,
                                outletFlange: 150,
                                inletCenterToFace: RationalNumber.MixedNumber(4, 7, 8),
                                outletCenterToFace: RationalNumber.MixedNumber(4, 3, 4)),



                    Sl2 = new ValveAndFlange(Sl1,
                                inletFlange: 300,
                                isLightWeight: true),

                    Sl3 = new ValveAndFlange(Sl2,
                                outletCenterToFace: new RationalNumber(6),
                                isLightWeight: false),

                    Sl4 = new ValveAndFlange(Sl3,
                                inletFlange: 600),
                    
                    Sl5 = new ValveAndFlange(Sl4,
                                outletSize: new RationalNumber(3),            // also needs Set lt 900
                                inletFlange: 900,                          // also needs Temp ≤ 850
                                outletFlange: 300,                          // also needs Temp ≤ 850
                                outletCenterToFace: RationalNumber.MixedNumber(6, 1, 2)),    // also needs Temp ≤ 850

                    Sl6 = new ValveAndFlange(Sl5,
                                inletFlange: 1500),                        // also needs Temp ≤ 850

                    Sl7 = new ValveAndFlange(Sl6,
                                inletFlange: 2500,
                                inletCenterToFace: RationalNumber.MixedNumber(5, 1, 2),
                                outletCenterToFace: new RationalNumber(7));

                /// <summary>
                /// Lists all seven entries in chain order. The property is expression-bodied, so
                /// every read returns a new array, and a caller that changes it does not affect
                /// later reads.
                /// </summary>
                protected override ValveAndFlange[] SlCarbonSteelVafs
                    => new ValveAndFlange[] { Sl1, Sl2, Sl3, Sl4, Sl5, Sl6, Sl7 };

                /// <summary>
                /// Each Add in the collection initializer pairs a TemperatureRange with seven (int,
                /// bool) tuples, matching the seven entries in SlCarbonSteelVafs one to one. The
                /// three ranges meet at consecutive whole degrees: -20 to 100, 101 to 450 and 451
                /// to 800. So 300 degrees lies only in the middle row, whose D tuple is 620. No row
                /// here covers below -20 or above 800. The flag is false in the B column of every
                /// row and on the 5000 H value of the two colder rows.
                /// </summary>
                protected override NodeA3Values SlCarbonSteelSetPressureLimits => new NodeA3Values
                {
                   { new TemperatureRange(-20, 100), new Tuple<int, bool>[] {
                                                            Tuple.Create(285, true),    // V
                                                            Tuple.Create(285, false),   // B
                                                            Tuple.Create(740, true),    // D
                                                            Tuple.Create(1480, true),   // E
                                                            Tuple.Create(2220, true),   // F
                                                            Tuple.Create(3705, true),   // G
                                                            Tuple.Create(5000, false)   // H
                                       }
                    },

                   { new TemperatureRange(101, 450), new Tuple<int, bool>[] {
                                                            Tuple.Create(185, true),    // V
                                                            Tuple.Create(285, false),   // B
                                                            Tuple.Create(620, true),    // D
                                                            Tuple.Create(1235, true),   // E
                                                            Tuple.Create(1855, true),   // F
                                                            Tuple.Create(3090, true),   // G
                                                            Tuple.Create(5000, false)   // H
                                       }
                    },

                   { new TemperatureRange(451, 800), new Tuple<int, bool>[] {
                                                            Tuple.Create(80, true),     // V
                                                            Tuple.Create(285, false),   // B
                                                            Tuple.Create(410, true),    // D
                                                            Tuple.Create(825, true),    // E
                                                            Tuple.Create(1235, true),   // F
                                                            Tuple.Create(2055, true),   // G
                                                            Tuple.Create(3430, true)    // H
                                       }
                    }
                };

                /// <summary>
                /// Seven entries, one for each VAF in SlCarbonSteelVafs, with no temperature key.
                /// The first four are 285 and the last three 740, all flagged true.
                /// </summary>
                protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits
                    => new Tuple<int, bool>[] {
                                       Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true),
                                       Tuple.Create(740, true), Tuple.Create(740, true), Tuple.Create(740, true)
                                       };

                /// <summary>
                /// Plain integers without a flag, still seven long. The values change from 230 to
                /// 500 after the fourth entry, at the same position where the conventional limits
                /// change from 285 to 740.
                /// </summary>
                protected override int[] BellowsCarbonSteelBackpressureLimits => new int[]
                    { 230, 230, 230, 230, 500, 500, 500 };

                #endregion

                #region Chrome-Moly Limits

                /// <summary>
                /// Starts at Sl3, so Sl1 and Sl2 are not Chrome-Moly options, and the list has five
                /// entries. Index 0 here is Sl3, while index 0 of the carbon-steel list is Sl1. Any
                /// table that lines up with this list must therefore also have five entries.
                /// </summary>
                protected override ValveAndFlange[] SlChromeMolyVafs
                    => new ValveAndFlange[]
                        {
                            Sl3,    // minPress 300
                            Sl4,    // minPress 600
                            Sl5,    // minPress 900, also needs Temp ≤ 850
                            Sl6,    // minPress 1500, also needs Temp ≤ 850
                            Sl7     // minPress 2500, also needs Temp ≤ 850
                        };

                /// <summary>
                /// Two rows of five tuples each, one tuple per entry in SlChromeMolyVafs, with no V
                /// or B column. The lower bound comes from ChromeMolyMinTemperature. The first row
                /// ends at 800 and the second runs from 801 to 1000. At 900 degrees the second row
                /// applies, so its first tuple gives 215 for Sl3.
                /// </summary>
                protected override NodeA3Values SlChromeMolySetPressureLimits => new NodeA3Values
                {

    /*  A-3  Temperature        D           E           F           G           H
     *       ≤ 800            510         1015        1525        2540        4230
     *       > 800            215          430         650        1080        1800     */

                   { new TemperatureRange(ChromeMolyMinTemperature, 800), new Tuple<int, bool>[] {
                                                            Tuple.Create(510, true),  // D
                                                            Tuple.Create(1015, true), // E
                                                            Tuple.Create(1525, true), // F
                                                            Tuple.Create(2540, true), // G
                                                            Tuple.Create(4230, true)// H
                                       }},
                   { new TemperatureRange(801, 1000), new Tuple<int, bool>[] {
                                                            Tuple.Create(215, true),  // D
                                                            Tuple.Create(430, true),  // E
                                                            Tuple.Create(650, true),  // F
                                                            Tuple.Create(1080, true), // G
                                                            Tuple.Create(1800, true)  // H
                                       }}
                };

                /// <summary>
                /// Five flagged entries in the same order as SlChromeMolyVafs. The first two are
                /// 290 and the last three 750, so the step falls after the second entry here, not
                /// after the fourth as in carbon steel.
                /// </summary>
                protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits
                    => new Tuple<int, bool>[]
                     {      // temperature le 850
                            //          D         E         F         G;        H
                            Tuple.Create(290, true), Tuple.Create(290, true), Tuple.Create(750, true), Tuple.Create(750, true), Tuple.Create(750, true) };

                /// <summary>
                /// Five values that step from 230 to 500 after the second entry, at the same
                /// position as the conventional Chrome-Moly step from 290 to 750.
                /// </summary>
                protected override int[] BellowsChromeMolyBackpressureLimits => new int[]
                    //           temperature le 850
                    { 230, 230, 500, 500, 500 }; //      D       E       F       G       H


                #endregion

                #region Austenitic Limits

                /// <summary>
                /// Returns the carbon-steel property itself, so each read builds a new seven-entry
                /// carbon-steel array. A change to SlCarbonSteelVafs therefore changes the
                /// austenitic list too, and the austenitic limit tables below must keep seven
                /// entries to match.
                /// </summary>
                protected override ValveAndFlange[] SlAusteniticVafs
                    => SlCarbonSteelVafs;  // same as carbon steel

                /// <summary>
                /// Five rows that meet at consecutive whole degrees and cover -450 to 1000, wider
                /// than carbon steel's -20 to 800. Each row holds seven tuples. The flag is false
                /// in every B column and on the G and H values of the coldest row. As a worked
                /// lookup, -50 degrees falls in the -75 to 100 row, where the G tuple is 3600.
                /// </summary>
                protected override NodeA3Values SlAusteniticSetPressureLimits => new NodeA3Values
                {
                /* A-3                  Temperature                          D          E          F          G          H
                            < 0               ≤ 100                        275        720        1440       2160       2200
	                            temp > 850
	                            < 75              ≤ 100                        275        720        1440       2160       3600
	                            > 75              ≤ 450                        180        495        990        1485       2480
	                            > 75              ≤ 800                         80        420        845        1265       2110
	                            > 75              ≤ 850                         20        365        725        1090       1820*/

                   { new TemperatureRange(-450, -76), new Tuple<int, bool>[] {
                                                            Tuple.Create(275, true),    // V
                                                            Tuple.Create(275, false),   // B
                                                            Tuple.Create(720, true),    // D
                                                            Tuple.Create(1440, true),   // E
                                                            Tuple.Create(2160, true),   // F
                                                            Tuple.Create(2200, false),  // G, not published
                                                            Tuple.Create(3400, false)   // H, not published
                                       }
                    },

                   { new TemperatureRange(-75, 100), new Tuple<int, bool>[] {
                                                            Tuple.Create(275, true),    // V
                                                            Tuple.Create(275, false),   // B
                                                            Tuple.Create(720, true),    // D
                                                            Tuple.Create(1440, true),   // E
                                                            Tuple.Create(2160, true),   // F
                                                            Tuple.Create(3600, true),   // G
                                                            Tuple.Create(5000, false)   // H
                                       }
                    },

                   { new TemperatureRange(101, 450), new Tuple<int, bool>[] {
                                                            Tuple.Create(180, true),    // V
                                                            Tuple.Create(275, false),   // B
                                                            Tuple.Create(495, true),    // D
                                                            Tuple.Create(990, true),    // E
                                                            Tuple.Create(1485, true),   // F
                                                            Tuple.Create(2480, true),   // G
                                                            Tuple.Create(4130, true)    // H
                                       }
                    },

                   { new TemperatureRange(451, 800), new Tuple<int, bool>[] {
                                                            Tuple.Create(80, true),     // V
                                                            Tuple.Create(275, false),   // B
                                                            Tuple.Create(420, true),    // D
                                                            Tuple.Create(845, true),    // E
                                                            Tuple.Create(1265, true),   // F
                                                            Tuple.Create(2110, true),   // G
                                                            Tuple.Create(3520, true)    // H
                                       }
                    },
                   { new TemperatureRange(801, 1000), new Tuple<int, bool>[] {
                                                            Tuple.Create(20, true),     // V
                                                            Tuple.Create(275, false),   // B
                                                            Tuple.Create(365, true),    // D
                                                            Tuple.Create(725, true),    // E
                                                            Tuple.Create(1090, true),   // F
                                                            Tuple.Create(1820, true),   // G
                                                            Tuple.Create(3030, true)    // H
                                       }
                    }
                };

                /// <summary>
                /// Seven flagged entries, one per austenitic VAF. The first four are 275 and the
                /// last three 720, the same step position as carbon steel.
                /// </summary>
                protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits
                    => new Tuple<int, bool>[] {
                                                //                S          E          J
                                       Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(275, true),  // temperature le 800
                                       Tuple.Create(275, true), Tuple.Create(720, true), Tuple.Create(720, true), Tuple.Create(720, true)   // temperature le 850
                                       };

                /// <summary>
                /// Same seven values as the carbon-steel bellows limits, 230 four times and then
                /// 500 three times.
                /// </summary>
                protected override int[] BellowsAusteniticBackpressureLimits => new int[] {
                                       230, 230, 230, 230, 500, 500, 500 };

                #endregion

                #region NiCu Limits

                /// <summary>
                /// Covers Sl1 through Sl5 and leaves out Sl6 and Sl7, so NiCu tables need five
                /// entries. Unlike Chrome-Moly, this list starts at Sl1.
                /// </summary>
                protected override ValveAndFlange[] SlNiCuVafs => new ValveAndFlange[]
                {
                    Sl1,    // minPress 150
                    Sl2,    // minPress 300
                    Sl3,    // minPress 300
                    Sl4,    // minPress 600
                    Sl5     // minPress 900, also needs Temp ≤ 850
                };

                /// <summary>
                /// Four rows covering -20 to 900, meeting at consecutive whole degrees, each
                /// holding five tuples for the five NiCu VAFs. The second tuple is 230 with a false
                /// flag in every row. As a worked lookup, 850 degrees falls in the 801 to 900 row,
                /// whose third tuple is 275.
                /// </summary>
                protected override NodeA3Values SlNiCuSetPressureLimits => new NodeA3Values
                {
                /*A-3  Temp               GG          HH          II          KK          LL
                     ≤ 100               230         600        1200        1800        3000
                     ≤ 450               175         475         945        1420           -
                     ≤ 800                80         460         915        1375        2290
                     ≤ 900                50         275         550         825        1370       */

                   { new TemperatureRange(-20, 100), new Tuple<int, bool>[] {
                                                            Tuple.Create(230, true),    // GG
                                                            Tuple.Create(230, false),   // not published
                                                            Tuple.Create(600, true),    // HH
                                                            Tuple.Create(1200, true),   // II
                                                            Tuple.Create(1800, true),   // KK
                                       }
                    },

                   { new TemperatureRange(101, 450), new Tuple<int, bool>[] {
                                                            Tuple.Create(175, true),    // GG
                                                            Tuple.Create(230, false),   // not published
                                                            Tuple.Create(475, true),    // HH
                                                            Tuple.Create(945, true),    // II
                                                            Tuple.Create(1420, true),   // KK
                                       }
                    },

                   { new TemperatureRange(451, 800), new Tuple<int, bool>[] {
                                                            Tuple.Create(80, true),     // GG
                                                            Tuple.Create(230, false),   // not published
                                                            Tuple.Create(460, true),    // HH
                                                            Tuple.Create(915, true),    // II
                                                            Tuple.Create(1375, true),    // KK
                                       }
                    },

                   { new TemperatureRange(801, 900), new Tuple<int, bool>[] {
                                                            Tuple.Create(50, true),     // GG
                                                            Tuple.Create(230, false),   // not published
                                                            Tuple.Create(275, true),    // HH
                                                            Tuple.Create(550, true),    // II
                                                            Tuple.Create(825, true),    // KK
                                       }
                    }
                };

                /// <summary>
                /// Five flagged entries matching SlNiCuVafs: 230 for the first four and 600 for the
                /// fifth, which lines up with Sl5.
                /// </summary>
                protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits => new Tuple<int, bool>[]
                {
                /* A-3                       temperature le 450                      temperature le 800
                                         JJ          KK          LL               NN,        PP,        QQ         RR,        TT
                                        230         230         230              230,       370,       600        470,       470           */
                                      Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(600, true)
                };
                /// <summary>
                /// Five values matching the conventional NiCu limits' shape: 230 for the first four
                /// and 500 for the last.
                /// </summary>
                protected override int[] BellowsNiCuBackpressureLimits => new int[] {
                                        230, 230, 230, 230, 500
                };

                #endregion

                #region Alloy 20 Limits

                /// <summary>
                /// Returns the carbon-steel list, so Alloy 20 gets the same seven entries and the
                /// same ordering dependency as the austenitic list.
                /// </summary>
                protected override ValveAndFlange[] SlAlloy20Vafs
                    => SlCarbonSteelVafs;  // same as carbon steel

                /// <summary>
                /// Only two rows, -20 to 100 and 101 to 300, so no Alloy 20 row covers temperatures
                /// above 300. Each row holds seven tuples, and the flag is false only in the B
                /// column. Unlike carbon steel, the 5000 H value in the first row is flagged true.
                /// </summary>
                protected override NodeA3Values SlAlloy20SetPressureLimits
                    => new NodeA3Values
                    {
                    /*A-3               temperature            V        B          D          E          F          G          H
                                        ≤ 100                230      230        600       1200       1800       3000       5000
                                        ≤ 300                180      180        465        930       1395       2330       3880
                                        */
                               { new TemperatureRange(-20, 100), new Tuple<int, bool>[] {
                                                                            Tuple.Create(230, true),    // V
                                                                            Tuple.Create(230, false),   // B
                                                                            Tuple.Create(600, true),    // D
                                                                            Tuple.Create(1200, true),   // E
                                                                            Tuple.Create(1800, true),   // F
                                                                            Tuple.Create(3000, true),   // G
                                                                            Tuple.Create(5000, true),   // H
                                                       }
                                },
                               { new TemperatureRange(101, 300), new Tuple<int, bool>[] {
                                                                            Tuple.Create(180, true),    // V
                                                                            Tuple.Create(180, false),   // B
                                                                            Tuple.Create(465, true),    // D
                                                                            Tuple.Create(930, true),    // E
                                                                            Tuple.Create(1395, true),   // F
                                                                            Tuple.Create(2330, true),   // G
                                                                            Tuple.Create(3880, true),   // H
                                                       }
                                }
                    };

                /// <summary>
                /// Seven flagged entries matching the Alloy 20 VAFs: 230 for the first four and 600
                /// for the last three.
                /// </summary>
                protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits
                => new Tuple<int, bool>[] {
                                             //                V         B           D
                                             Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true),  // temperature le 800
                                             Tuple.Create(230, true), Tuple.Create(600, true), Tuple.Create(600, true), Tuple.Create(600, true)   // temperature le 850
                                             };
                /// <summary>
                /// Same seven values as the carbon-steel and austenitic bellows limits.
                /// </summary>
                protected override int[] BellowsAlloy20BackpressureLimits => new int[] {
                                       230, 230, 230, 230, 500, 500, 500
                };

                #endregion

            #endregion

            #endregion

            /// <summary>
            /// Casts the stored parent to ApiTables7thEd on every read and takes the value from its
            /// _D builder. A parent of any other ApiTables type gets past the constructor but
            /// throws InvalidCastException here, when the property is first read.
            /// </summary>
            internal override ValveAndFlange[] PoValveAndFlanges
                => ((ApiTables7thEd)_parent)._D.PoValveAndFlanges;

            /// <summary>
            /// Comes from the same parent D builder as PoValveAndFlanges, so F always reports the
            /// same Po data that D does at the moment of the read.
            /// </summary>
            internal override int[] PoSetIndices
                => ((ApiTables7thEd)_parent)._D.PoSetIndices;

            /// <summary>
            /// Follows the same cast-and-forward path as the two Po members above, so all three
            /// stay taken from one D builder.
            /// </summary>
            internal override int[] PoBackIndices
                => ((ApiTables7thEd)_parent)._D.PoBackIndices;
        }

        internal partial class GBuilder : Node1Builder
        {
            /// <summary>
            /// Passes true as the second Node1Builder argument, the same as FBuilder's constructor.
            /// </summary>
            public GBuilder(ApiTables parent)
                : base(parent, true)
            {
            }

            #region G Specific VAFs and PressureLevels and Table values

            #region SEAT Limited

            #region Carbon Steel Limits

            /// <summary>
            /// Lists Sl1 to Sl7 in the same order as F's list, but resolved as the names appear
            /// within GBuilder, so seven entries line up with the G carbon-steel tables below.
            /// </summary>
            protected override ValveAndFlange[] SlCarbonSteelVafs
                => new ValveAndFlange[] { Sl1, Sl2, Sl3, Sl4, Sl5, Sl6, Sl7 };

            /// <summary>
            /// Matches F's carbon-steel table except in the H column of the two colder rows, which
            /// holds 3705 with a false flag where F holds 5000. The rows still cover -20 to 800 at
            /// consecutive whole degrees, with seven tuples each.
            /// </summary>
            protected override NodeA3Values SlCarbonSteelSetPressureLimits => new NodeA3Values
            {
               { new TemperatureRange(-20, 100), new Tuple<int, bool>[] {
                                                        Tuple.Create(285, true),    // V
                                                        Tuple.Create(285, false),   // B
                                                        Tuple.Create(740, true),    // D
                                                        Tuple.Create(1480, true),   // E
                                                        Tuple.Create(2220, true),   // F
                                                        Tuple.Create(3705, true),   // G
                                                        Tuple.Create(3705, false)   // H
                                   }
                },

               { new TemperatureRange(101, 450), new Tuple<int, bool>[] {
                                                        Tuple.Create(185, true),    // V
                                                        Tuple.Create(285, false),   // B
                                                        Tuple.Create(620, true),    // D
                                                        Tuple.Create(1235, true),   // E
                                                        Tuple.Create(1855, true),   // F
                                                        Tuple.Create(3090, true),   // G
                                                        Tuple.Create(3705, false)   // H
                                   }
                },

               { new TemperatureRange(451, 800), new Tuple<int, bool>[] {
                                                        Tuple.Create(80, true),     // V
                                                        Tuple.Create(285, false),   // B
                                                        Tuple.Create(410, true),    // D
                                                        Tuple.Create(825, true),    // E
                                                        Tuple.Create(1235, true),   // F
                                                        Tuple.Create(2055, true),   // G
                                                        Tuple.Create(3430, true)    // H
                                   }
                }
            };

            /// <summary>
            /// Identical to F's conventional carbon-steel limits: 285 for the first four entries
            /// and 740 for the last three, all flagged true.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits
                => new Tuple<int, bool>[] {
                                   Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true),
                                   Tuple.Create(740, true), Tuple.Create(740, true), Tuple.Create(740, true)
                                   };

            /// <summary>
            /// Steps from 230 to 470 after the fourth entry, where F's bellows limits step to 500.
            /// </summary>
            protected override int[] BellowsCarbonSteelBackpressureLimits => new int[]
                { 230, 230, 230, 230, 470, 470, 470 };

            #endregion

            #region Chrome-Moly Limits

            /// <summary>
            /// The same five-entry shape as F's Chrome-Moly list, Sl3 through Sl7, so index 0 again
            /// refers to Sl3.
            /// </summary>
            protected override ValveAndFlange[] SlChromeMolyVafs
                => new ValveAndFlange[]
                    {
                        Sl3,
                        Sl4,
                        Sl5,
                        Sl6,
                        Sl7
                    };

            #endregion

            #endregion

            #endregion
        }
    }
}
