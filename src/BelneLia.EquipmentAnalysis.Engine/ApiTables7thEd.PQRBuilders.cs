/*
 * Supplies 7th-edition data for three orifice builders nested in ApiTables7thEd: fixed
 * valve-and-flange combinations, per-material set-pressure limits by temperature range,
 * backpressure limits, and edits to the pilot-operated table. Each builder derives from
 * Node1Builder and overrides its data properties. Positions line up across arrays: the n-th tuple
 * in a NodeA3Values row and the n-th backpressure value sit beside the n-th entry of the matching
 * Vafs array. Later static combinations are built from an earlier one, with null for most
 * arguments. PilotOperated getters patch entries of PilotOperatedEncapsulated on their first call
 * per instance, then return the base value.
 */
using System;
using System.Collections.Generic;
using BelneLia.EquipmentAnalysis.Infrastructure;
using BelneLia.EquipmentAnalysis.Resources;

namespace BelneLia.EquipmentAnalysis.Engine
{
    public partial class ApiTables7thEd : ApiTables
    {
        #region Nested class: PBuilder - Methods for building the Material field for pilot-operated P-orifice valves

        internal partial class PBuilder : Node1Builder
        {
            #region Fields and Properties

            // 7th Edition table 7.10 constructed from ValveAndFlange objects

            internal static readonly ValveAndFlange Sl1 = new ValveAndFlange(4, 6, 150, 150, RationalNumber.MixedNumber(7, 1, 8), 9, false);
            /// <summary>
            /// Sl2 is built from Sl1 with only two arguments supplied: 300 as the fourth argument
            /// and true as the last. All the others are passed as null.
            /// </summary>
            internal static readonly ValveAndFlange Sl2 = new ValveAndFlange(Sl1, null, null, 300, null, null, null, true);
            /// <summary>
            /// Built from Sl2, Sl3 supplies a new mixed-number dimension and 10. It also passes
            /// false explicitly as the last argument, where Sl2 had true.
            /// </summary>
            internal static readonly ValveAndFlange Sl3 = new ValveAndFlange(Sl2, null, null, null, null, RationalNumber.MixedNumber(8, 7, 8), 10, false);
            /// <summary>
            /// Sl4 and Sl5 each chain from the entry before and supply only the fourth argument:
            /// 600, then 900.
            /// </summary>
            internal static readonly ValveAndFlange Sl4 = new ValveAndFlange(Sl3, null, null, 600, null, null, null, null);
            internal static readonly ValveAndFlange Sl5 = new ValveAndFlange(Sl4, null, null, 900, null, null, null, null);


            // 7th Edition table 7.11 constructed from ValveAndFlange objects

            internal static readonly ValveAndFlange Po1 = new ValveAndFlange(4, 6, 150, 150, RationalNumber.MixedNumber(7, 3, 4), RationalNumber.MixedNumber(8, 1, 4), false);
            /// <summary>
            /// Like the Sl chain, Po2 is built from Po1 with only the fourth argument changed, to
            /// 300.
            /// </summary>
            internal static readonly ValveAndFlange Po2 = new ValveAndFlange(Po1, null, null, 300, null, null, null, null);
            internal static readonly ValveAndFlange Po3S = new ValveAndFlange(Po2, null, null, 600, null, null, null, null);
            /// <summary>
            /// Po3B keeps Po3S's fourth argument (600) and adds 300 as the fifth argument, plus two
            /// new mixed-number dimensions. Po5S and Po5B pair up the same way, around 1500.
            /// </summary>
            internal static readonly ValveAndFlange Po3B = new ValveAndFlange(Po3S, null, null, null, 300, RationalNumber.MixedNumber(9, 13, 16), RationalNumber.MixedNumber(9, 3, 16), null);
            /// <summary>
            /// Po4 is built from Po3B, not Po3S, and Po5S from Po4. Each S entry therefore starts
            /// from the B entry before it.
            /// </summary>
            internal static readonly ValveAndFlange Po4 = new ValveAndFlange(Po3B, null, null, 900, null, null, null, null);
            internal static readonly ValveAndFlange Po5S = new ValveAndFlange(Po4, null, null, 1500, null, null, null, null);
            /// <summary>
            /// Po5B supplies 600 as the fifth argument and a new seventh-argument dimension. Its
            /// sixth argument is left null.
            /// </summary>
            internal static readonly ValveAndFlange Po5B = new ValveAndFlange(Po5S, null, null, null, 600, null, RationalNumber.MixedNumber(10, 3, 8), null);


            // 7th Edition API 527 Table 8.7b values -450 and 425.  Backpressure limits all 400.
            // 7th Edition API 527 Table 8.7a, -450 and -20 use limits for 425.
            // Backpressure limits at -450 are 240 for 3T and 280 for 5T.  -425 values augmented with non-bellows
            // values for 3B and 5B.

            internal override int[] PoSetIndices => new[] { 0, 1, 2, 2, 3, 4, 4 };
            /// <summary>
            /// Both index arrays have seven entries, matching the seven Po fields read in
            /// declaration order. The set indices give Po3S/Po3B a shared 2 and Po5S/Po5B a shared
            /// 4. The backpressure indices group Po1–Po3S as 0 and Po3B–Po5S as 1, and leave Po5B
            /// alone at 2.
            /// </summary>
            internal override int[] PoBackIndices => new[] { 0, 0, 0, 1, 1, 1, 2 };


            /// <summary>
            /// The first read patches selected entries in place and returns
            /// PilotOperatedEncapsulated; later reads return base.PilotOperated.
            /// </summary>
            internal override Node2 PilotOperated
            {
                get
                {
                    // After the first read on this instance, no edits are applied again.
                    if (_updatedPilotOperated)
                    {
                        return base.PilotOperated;
                    }

                    // The flag is set before any edits, so each builder instance patches its table
                    // only once.
                    _updatedPilotOperated = true;

                    // Add discrepant ratings for -450 temperature range
                    NodeA4 austeniticLowA4 = PilotOperatedEncapsulated[ApiValveMaterial.Austenitic].A3[new TemperatureRange(-450, -21)];
                    // The austenitic -450 to -21 row receives the same values written to the
                    // austenitic -20 to 100 row below: 1375 for Po3S and 3520 for Po5S, both
                    // flagged false.
                    austeniticLowA4[Po3S] = Tuple.Create(1375, false);
                    austeniticLowA4[Po5S] = Tuple.Create(3520, false);

                    // Add/revise discrepant ratings for -20 temperature range
                    var ambientRange = new TemperatureRange(-20, 100);
                    // Rows are looked up with newly built TemperatureRange values. The bounds used
                    // here (-20 to 100, -450 to -21) must match a range already present in each
                    // material's A3 data.
                    NodeA4 nodeA4 = PilotOperatedEncapsulated[ApiValveMaterial.CarbonSteel].A3[ambientRange];
                    nodeA4[Po3S] = Tuple.Create(1425, false);
                    nodeA4[Po5S] = Tuple.Create(3630, false);

                    // Austenitic and carbon steel differ in this row by 50 for Po3S (1375 vs 1425)
                    // and by 110 for Po5S (3520 vs 3630).
                    nodeA4 = PilotOperatedEncapsulated[ApiValveMaterial.Austenitic].A3[ambientRange];
                    nodeA4[Po3S] = Tuple.Create(1375, false);
                    nodeA4[Po5S] = Tuple.Create(3520, false);

                    nodeA4 = PilotOperatedEncapsulated[ApiValveMaterial.Alloy20].A3[ambientRange];
                    nodeA4[Po3S] = Tuple.Create(1150, false);
                    nodeA4[Po5S] = Tuple.Create(2940, false);

                    // Remove is called on the whole NickelCopper node, not on one temperature row.
                    // Afterwards only Po3S is overwritten, with 1150; Po5S is not touched for this
                    // material.
                    PilotOperatedEncapsulated[ApiValveMaterial.NickelCopper].Remove(Po3B);
                    PilotOperatedEncapsulated[ApiValveMaterial.NickelCopper].A3[ambientRange][Po3S] = Tuple.Create(1150, false);

                    return PilotOperatedEncapsulated;
                }
            }

            #endregion
        }

        #endregion

        #region Nested class: QBuilder - Methods for building the Material field for Q-orifice valves

        /// <summary>
        /// The Q-orifice builder uses four combinations for every material except chrome-moly,
        /// which has two. Its pilot-operated table has four entries: Po1, Po2, Po3S and Po3B.
        /// </summary>
        internal class QBuilder : Node1Builder
        {
            #region Constructor

            public QBuilder(ApiTables parent)
                : base(parent, true)
            {
            }

            #endregion

            #region Builder Overrides

            // 7th Edition table 7.3 constructed from ValveAndFlange objects
            internal static readonly ValveAndFlange Sl1 = new ValveAndFlange(6, 8, 150, 150, RationalNumber.MixedNumber(9, 7, 16), RationalNumber.MixedNumber(9, 1, 2), false);
            /// <summary>
            /// Sl2 differs from Sl1 only by 300 in the fourth argument.
            /// </summary>
            internal static readonly ValveAndFlange Sl2 = new ValveAndFlange(Sl1, null, null, 300, null, null, null, null);
            /// <summary>
            /// Sl2Lw is built from Sl2 with true as the last argument. Sl3 is built from Sl2 rather
            /// than from Sl2Lw.
            /// </summary>
            internal static readonly ValveAndFlange Sl2Lw = new ValveAndFlange(Sl2, null, null, null, null, null, null, true);
            internal static readonly ValveAndFlange Sl3 = new ValveAndFlange(Sl2, null, null, 600, null, null, null, null);
            /// <summary>
            /// This order fixes every limit position for carbon steel and for the materials that
            /// reuse it. Sl1 is first, Sl2Lw second, Sl2 third, Sl3 fourth, so at -20 to 450 they
            /// get 165, 165, 300 and 600.
            /// </summary>
            protected override ValveAndFlange[] SlCarbonSteelVafs => new[] { Sl1, Sl2Lw, Sl2, Sl3 };


            protected override NodeA3Values SlCarbonSteelSetPressureLimits
            {
                get
                {
                    // 7th Edition table 7.2
                    var limits = new NodeA3Values();
                    // Each row has four tuples, one per carbon-steel combination. In the 451 to
                    // 800 row only the first limit changes, from 165 to 80, and only that one is
                    // flagged true.
                    limits.Add(new TemperatureRange(-20, 450), Tuple.Create(165, false), Tuple.Create(165, false), Tuple.Create(300, false), Tuple.Create(600, false));
                    limits.Add(new TemperatureRange(451, 800), Tuple.Create(80, true), Tuple.Create(165, false), Tuple.Create(300, false), Tuple.Create(600, false));

                    return limits;
                }
            }

            // 7th Edition API-527 Table 8.4, 8.5, 8.6
            protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits => new[]
            {
                Tuple.Create(115, false), Tuple.Create(115, false),
                Tuple.Create(115, false), Tuple.Create(115, false)
            };


            // 7th Edition API-527 Table 8.8, 8.9, 8.10
            protected override int[] BellowsCarbonSteelBackpressureLimits => new[] { 70, 70, 115, 115 };


            // 7th Edition table 7.5 constructed from ValveAndFlange objects
            protected override ValveAndFlange[] SlChromeMolyVafs => new[] { Sl2, Sl3 };

            protected override NodeA3Values SlChromeMolySetPressureLimits
            {
                get
                {
                    // 7th Edition table 7.3
                    var limits = new NodeA3Values();
                    // The two tuples pair with Sl2 and Sl3. Above 800, Sl3 drops from 600 to 430
                    // and is flagged true, while Sl2 keeps 165.
                    limits.Add(new TemperatureRange(ChromeMolyMinTemperature, 800), Tuple.Create(165, false), Tuple.Create(600, false));
                    limits.Add(new TemperatureRange(801, 1000), Tuple.Create(165, false), Tuple.Create(430, true));

                    return limits;
                }
            }

            // 7th Edition API-527 Table 8.13, 8.14
            protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits => new[]
            {
                Tuple.Create(115, false), Tuple.Create(115, false)
            };


            // 7th Edition API-527 Table 8.15, 8.16
            protected override int[] BellowsChromeMolyBackpressureLimits => new[] { 115, 115 };


            // 7th Edition table 7.4 constructed from ValveAndFlange objects
            protected override ValveAndFlange[] SlAusteniticVafs => SlCarbonSteelVafs;

            protected override NodeA3Values SlAusteniticSetPressureLimits
            {
                get
                {
                    // 7th Edition table 7.6
                    var limits = new NodeA3Values();
                    // Austenitic reuses the carbon-steel combinations, so each row needs four
                    // tuples. The rows run -450..-76, -75..450, 451..800 and 801..1000 with no
                    // gaps. Below -75, Sl2 falls from 300 to 250 and Sl3 from 600 to 300.
                    limits.Add(new TemperatureRange(-450, -76), Tuple.Create(165, false), Tuple.Create(165, false), Tuple.Create(250, false), Tuple.Create(300, false));
                    limits.Add(new TemperatureRange(-75, 450), Tuple.Create(165, false), Tuple.Create(165, false), Tuple.Create(300, false), Tuple.Create(600, false));
                    limits.Add(new TemperatureRange(451, 800), Tuple.Create(80, true), Tuple.Create(165, false), Tuple.Create(300, false), Tuple.Create(600, false));
                    // Above 800, only the first limit changes again, from 80 to 20, and stays
                    // flagged true.
                    limits.Add(new TemperatureRange(801, 1000), Tuple.Create(20, true), Tuple.Create(165, false), Tuple.Create(300, false), Tuple.Create(600, false));

                    return limits;
                }
            }

            // 7th Edition API-527 Table 8.11, 8.12
            protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits => new[]
            {
                Tuple.Create(115, false), Tuple.Create(115, false),
                Tuple.Create(115, false), Tuple.Create(115, false)
            };


            // 7th Edition API-527 Table 8.17, 8.18, 8.19
            protected override int[] BellowsAusteniticBackpressureLimits => new[] { 70, 70, 115, 115 };


            // 7th Edition table 7.4 constructed from ValveAndFlange objects
            protected override ValveAndFlange[] SlNiCuVafs => SlCarbonSteelVafs;

            protected override NodeA3Values SlNiCuSetPressureLimits
            {
                get
                {
                    // 7th Edition table 7.7
                    var limits = new NodeA3Values();
                    limits.Add(new TemperatureRange(-20, 450), Tuple.Create(165, false), Tuple.Create(165, false), Tuple.Create(300, false), Tuple.Create(600, false));
                    limits.Add(new TemperatureRange(451, 800), Tuple.Create(80, true), Tuple.Create(165, false), Tuple.Create(300, false), Tuple.Create(600, false));
                    // The 801 to 900 row is the only nickel-copper row where all four limits
                    // change: 50 and 275 and 550 are flagged true, but 140 is flagged false. The
                    // table ends at 900, below austenitic's 1000.
                    limits.Add(new TemperatureRange(801, 900), Tuple.Create(50, true), Tuple.Create(140, false), Tuple.Create(275, true), Tuple.Create(550, true));

                    return limits;
                }
            }


            // 7th Edition API-527 Table 8.20, 8.21
            protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits => new[]
            {
                Tuple.Create(115, false), Tuple.Create(115, false),
                Tuple.Create(115, false), Tuple.Create(115, false)
            };


            // 7th Edition API-527 Table 8.22, 8.23, 8.24
            protected override int[] BellowsNiCuBackpressureLimits => new[] { 70, 70, 115, 115 };


            // 7th Edition table 7.4 constructed from ValveAndFlange objects
            protected override ValveAndFlange[] SlAlloy20Vafs => SlCarbonSteelVafs;

            protected override NodeA3Values SlAlloy20SetPressureLimits
            {
                get
                {
                    // 7th Edition table 7.8
                    var limits = new NodeA3Values();
                    // Alloy 20 has a single row covering -20 to 300, with the same four values as
                    // the carbon-steel ambient row.
                    limits.Add(new TemperatureRange(-20, 300), Tuple.Create(165, false), Tuple.Create(165, false), Tuple.Create(300, false), Tuple.Create(600, false));

                    return limits;
                }
            }

            // 7th Edition API-527 Table 8.26, 8.27
            protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits => new[]
            {
                Tuple.Create(115, false), Tuple.Create(115, false),
                Tuple.Create(115, false), Tuple.Create(115, false)
            };


            // 7th Edition API-527 Table 8.28, 8.29, 8.30
            protected override int[] BellowsAlloy20BackpressureLimits => new[] { 70, 70, 115, 115 };

            #endregion

            #region Fields and Properties

            // 7th Edition table 7.9 constructed from ValveAndFlange objects

            internal static readonly ValveAndFlange Po1 = Sl1;
            /// <summary>
            /// Po1 and Po2 are the same objects as Sl1 and Sl2, not copies.
            /// </summary>
            internal static readonly ValveAndFlange Po2 = Sl2;
            /// <summary>
            /// Po3S is built from Po2 with 600 and a new sixth-argument dimension.
            /// </summary>
            internal static readonly ValveAndFlange Po3S = new ValveAndFlange(Po2, null, null, 600, null, RationalNumber.MixedNumber(9, 11, 16), null, null);
            /// <summary>
            /// Po3B keeps Po3S's values except for 300 as the fifth argument and a new
            /// seventh-argument dimension.
            /// </summary>
            internal static readonly ValveAndFlange Po3B = new ValveAndFlange(Po3S, null, null, null, 300, null, RationalNumber.MixedNumber(10, 7, 16), null);

            /// <summary>
            /// This order is the one the index arrays below follow, position by position.
            /// </summary>
            internal override ValveAndFlange[] PoValveAndFlanges => new[] { Po1, Po2, Po3S, Po3B };


            // 7th Edition API 527 Table 8.7b values -450 and 425.  Backpressure limits all 400.
            // 7th Edition API 527 Table 8.7a, -450 and -20 use limits for 425.

            internal override int[] PoSetIndices => new[] { 0, 1, 2, 2 };
            /// <summary>
            /// Po3S and Po3B share set index 2. Only Po3B moves to backpressure index 1.
            /// </summary>
            internal override int[] PoBackIndices => new[] { 0, 0, 0, 1 };


            /// <summary>
            /// This flag is per instance; each QBuilder applies its pilot-operated edits once.
            /// </summary>
            private bool _updatedPilotOperated = false;
            internal override Node2 PilotOperated
            {
                get
                {
                    if (_updatedPilotOperated)
                    {
                        return base.PilotOperated;
                    }

                    _updatedPilotOperated = true;

                    // Add/revise discrepant ratings for -20 temperature range
                    var tRange = new TemperatureRange(-20, 100);
                    // Only Po3S is revised in each row here; unlike PBuilder, no entry is removed
                    // for any material.
                    PilotOperatedEncapsulated[ApiValveMaterial.CarbonSteel].A3[tRange][Po3S] = Tuple.Create(1450, false);

                    // Add discrepant ratings for -450 temperature range
                    tRange = new TemperatureRange(-450, -21);
                    // The austenitic value, 1400, is the same in the -450 to -21 row and in the
                    // -20 to 100 row set below.
                    PilotOperatedEncapsulated[ApiValveMaterial.Austenitic].A3[tRange][Po3S] = Tuple.Create(1400, false);

                    // tRange is switched back to the ambient bounds for the remaining materials.
                    tRange = new TemperatureRange(-20, 100);
                    PilotOperatedEncapsulated[ApiValveMaterial.Austenitic].A3[tRange][Po3S] = Tuple.Create(1400, false);
                    // Nickel-copper and Alloy 20 receive the same ambient Po3S value, 1170.
                    PilotOperatedEncapsulated[ApiValveMaterial.NickelCopper].A3[tRange][Po3S] = Tuple.Create(1170, false);
                    PilotOperatedEncapsulated[ApiValveMaterial.Alloy20].A3[tRange][Po3S] = Tuple.Create(1170, false);

                    // The table returned here has already been patched in place.
                    return PilotOperatedEncapsulated;
                }
            }
            #endregion
        }

        #endregion

        #region Nested class: RBuilder - Methods for building the Material field for R-orifice valves

        internal partial class RBuilder : Node1Builder
        {
            #region Constructor

            public RBuilder(ApiTables parent)
                : base(parent, true)
            {
            }

            #endregion

            #region Builder Overrides

            // 7th Edition table 7.3 constructed from ValveAndFlange objects
            protected override ValveAndFlange[] SlCarbonSteelVafs => new[] { Sl1, Sl2, Sl3, Sl4 };


            /// <summary>
            /// The R-orifice builder uses four carbon-steel combinations, Sl1 to Sl4. Their limits
            /// line up with the tuples in this property.
            /// </summary>
            protected override NodeA3Values SlCarbonSteelSetPressureLimits
            {
                get
                {
                    // 7th Edition table 7.2
                    var limits = new NodeA3Values();
                    // At -20 to 450 the four limits are 100, 100, 230 and 300. The next row lowers
                    // only the first limit, to 80, and flags it true.
                    limits.Add(new TemperatureRange(-20, 450), Tuple.Create(100, false), Tuple.Create(100, false), Tuple.Create(230, false), Tuple.Create(300, false));
                    limits.Add(new TemperatureRange(451, 800), Tuple.Create(80, true), Tuple.Create(100, false), Tuple.Create(230, false), Tuple.Create(300, false));

                    return limits;
                }
            }

            // 7th Edition API-527 Table 8.4
            protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits => new[]
            {
                Tuple.Create(60, false), Tuple.Create(60, false),
                Tuple.Create(100, false), Tuple.Create(100, false)
            };


            // 7th Edition API-527 Table 8.8
            protected override int[] BellowsCarbonSteelBackpressureLimits => new[] { 60, 60, 100, 100 };


            // 7th Edition table 7.5 constructed from ValveAndFlange objects
            protected override ValveAndFlange[] SlChromeMolyVafs => new[] { Sl2, Sl4 };

            protected override NodeA3Values SlChromeMolySetPressureLimits
            {
                get
                {
                    // 7th Edition table 7.3
                    var limits = new NodeA3Values();
                    // Chrome-moly pairs Sl2 and Sl4 with 100 and 300. A single row spans from
                    // ChromeMolyMinTemperature up to 1000.
                    limits.Add(new TemperatureRange(ChromeMolyMinTemperature, 1000), Tuple.Create(100, false), Tuple.Create(300, false));

                    return limits;
                }
            }

            // 7th Edition API-527 Table 8.13
            protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits => new[]
            {
                Tuple.Create(100, false), Tuple.Create(100, false)
            };


            // 7th Edition API-527 Table 8.15
            protected override int[] BellowsChromeMolyBackpressureLimits => new[] { 100, 100 };


            // 7th Edition table 7.4 constructed from ValveAndFlange objects
            protected override ValveAndFlange[] SlAusteniticVafs => SlCarbonSteelVafs;

            protected override NodeA3Values SlAusteniticSetPressureLimits
            {
                get
                {
                    // 7th Edition table 7.6
                    var limits = new NodeA3Values();
                    // In the cryogenic row all four limits fall below the ambient row: 100→55,
                    // 100→55, 230→150 and 300→200.
                    limits.Add(new TemperatureRange(-450, -76), Tuple.Create(55, false), Tuple.Create(55, false), Tuple.Create(150, false), Tuple.Create(200, false));
                    limits.Add(new TemperatureRange(-75, 450), Tuple.Create(100, false), Tuple.Create(100, false), Tuple.Create(230, false), Tuple.Create(300, false));
                    limits.Add(new TemperatureRange(451, 800), Tuple.Create(80, true), Tuple.Create(100, false), Tuple.Create(230, false), Tuple.Create(300, false));
                    limits.Add(new TemperatureRange(801, 1000), Tuple.Create(20, true), Tuple.Create(100, false), Tuple.Create(230, false), Tuple.Create(300, false));

                    return limits;
                }
            }

            /// <summary>
            /// Austenitic reuses the carbon-steel backpressure arrays. Because the properties are
            /// expression-bodied, each read builds a new array.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits => ConventionalCarbonSteelBackpressureLimits;
            protected override int[] BellowsAusteniticBackpressureLimits => BellowsCarbonSteelBackpressureLimits;


            // 7th Edition table 7.4 constructed from ValveAndFlange objects
            protected override ValveAndFlange[] SlNiCuVafs => SlCarbonSteelVafs;

            protected override NodeA3Values SlNiCuSetPressureLimits
            {
                get
                {
                    // 7th Edition table 7.7
                    var limits = new NodeA3Values();
                    limits.Add(new TemperatureRange(-20, 450), Tuple.Create(100, false), Tuple.Create(100, false), Tuple.Create(230, false), Tuple.Create(300, false));
                    limits.Add(new TemperatureRange(451, 800), Tuple.Create(80, true), Tuple.Create(100, false), Tuple.Create(230, false), Tuple.Create(300, false));
                    limits.Add(new TemperatureRange(801, 900), Tuple.Create(50, true), Tuple.Create(100, false), Tuple.Create(230, false), Tuple.Create(300, false));

                    return limits;
                }
            }

            /// <summary>
            /// Nickel-copper forwards to the austenitic properties, which in turn forward to carbon
            /// steel.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits => ConventionalAusteniticBackpressureLimits;
            protected override int[] BellowsNiCuBackpressureLimits => BellowsAusteniticBackpressureLimits;


            // 7th Edition table 7.4 constructed from ValveAndFlange objects
            protected override ValveAndFlange[] SlAlloy20Vafs => SlCarbonSteelVafs;

            protected override NodeA3Values SlAlloy20SetPressureLimits
            {
                get
                {
                    // 7th Edition table 7.8
                    var limits = new NodeA3Values();
                    limits.Add(new TemperatureRange(-20, 300), Tuple.Create(100, false), Tuple.Create(100, false), Tuple.Create(230, false), Tuple.Create(300, false));

                    return limits;
                }
            }

            /// <summary>
            /// Alloy 20 goes through three forwards and ends at carbon steel. Its conventional
            /// limits are 60, 60, 100, 100, and its bellows limits the same.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits => ConventionalNiCuBackpressureLimits;
            protected override int[] BellowsAlloy20BackpressureLimits => BellowsNiCuBackpressureLimits;

            #endregion

            #region Fields and Properties

            private bool _updatedPilotOperated = false;

            // 7th Edition table 7.9 constructed from ValveAndFlange objects

            internal override ValveAndFlange[] PoValveAndFlanges => new[] { Po1, Po2, Po3 };
            /// <summary>
            /// There are three entries, one per Po combination in order. Each has its own set
            /// index, and all share backpressure index 0.
            /// </summary>
            internal override int[] PoSetIndices => new[] { 0, 1, 2 };
            internal override int[] PoBackIndices => new[] { 0, 0, 0 };

            // 7th Edition API 527 Table 8.7b values -450 and 425.
            // 7th Edition API 527 Table 8.7a values -450 and 20.

            #endregion
        }
        #endregion
    }
}
