/*
 * Supplies fixed pressure-limit tables for three Node1Builder subclasses nested in ApiTables5thEd,
 * built around static ValveAndFlange entries. Most entries are made by passing an earlier entry as
 * other and giving only a few new field values, so each builder forms short chains of related
 * entries. Overridden properties then pair, for each material, a list of entries with set-pressure
 * rows per temperature range and conventional and bellows backpressure arrays of the same length.
 * Every property getter here builds a new array or NodeA3Values on each call, so changing a
 * returned array does not alter later results. Static initializers run in declaration order within
 * a class part, so each entry must stay below the entry it passes as other, or it would receive
 * null.
 */
using System;
using BelneLia.EquipmentAnalysis.Resources;

namespace BelneLia.EquipmentAnalysis.Engine
{
    public partial class ApiTables5thEd : ApiTables
    {
        #region Node 1 Pressure Limit Builders

        #region Type J Pressure Limit Builder

        internal partial class JBuilder : Node1Builder
        {
            /// <summary>
            /// Head of the first Sl chain and the only Sl entry in this builder built with every
            /// field given directly; Sl2 through Sl6 each pass the entry just above them as other.
            /// </summary>
            internal static readonly ValveAndFlange Sl1 = new ValveAndFlange(
                inletSize: 2,
                outletSize: 3,
                inletFlange: 150,
                outletFlange: 150,
                inletCenterToFace: RationalNumber.MixedNumber(5, 3, 8),
                outletCenterToFace: RationalNumber.MixedNumber(4, 7, 8),
                isLightWeight: false
            );
            /// <summary>
            /// Passes Sl1 as other and sets only the inlet rating, 300, and isLightWeight true;
            /// every other argument is null.
            /// </summary>
            internal static readonly ValveAndFlange Sl2 = new ValveAndFlange(
                other: Sl1,
                inletSize: null,
                outletSize: null,
                inletFlange: 300,
                outletFlange: null,
                inletCenterToFace: null,
                outletCenterToFace: null,
                isLightWeight: true
            );
            /// <summary>
            /// Builds on Sl2 but passes new sizes, 3 and 4, and both centre-to-face values, and
            /// resets isLightWeight to false; only the flange ratings are passed as null.
            /// </summary>
            internal static readonly ValveAndFlange Sl3 = new ValveAndFlange(
                other: Sl2,
                inletSize: 3,
                outletSize: 4,
                inletFlange: null,
                outletFlange: null,
                inletCenterToFace: RationalNumber.MixedNumber(7, 1, 4),
                outletCenterToFace: RationalNumber.MixedNumber(7, 1, 8),
                isLightWeight: false
            );
            /// <summary>
            /// Sl4, Sl5 and Sl6 each pass a higher inlet rating than the one before (600, 900,
            /// 1500) and null for isLightWeight.
            /// </summary>
            internal static readonly ValveAndFlange Sl4 = new ValveAndFlange(
                other: Sl3,
                inletSize: null,
                outletSize: null,
                inletFlange: 600,
                outletFlange: null,
                inletCenterToFace: null,
                outletCenterToFace: null,
                isLightWeight: null
            );
            /// <summary>
            /// Same pattern as Sl4 with inlet rating 900; sizes and centre-to-face values are
            /// passed as null.
            /// </summary>
            internal static readonly ValveAndFlange Sl5 = new ValveAndFlange(
                other: Sl4,
                inletSize: null,
                outletSize: null,
                inletFlange: 900,
                outletFlange: null,
                inletCenterToFace: null,
                outletCenterToFace: null,
                isLightWeight: null
            );
            /// <summary>
            /// First entry in this chain to pass an outlet rating other than the 150 given on Sl1,
            /// namely 300, alongside inlet 1500.
            /// </summary>
            internal static readonly ValveAndFlange Sl6 = new ValveAndFlange(
                other: Sl5,
                inletSize: null,
                outletSize: null,
                inletFlange: 1500,
                outletFlange: 300,
                inletCenterToFace: null,
                outletCenterToFace: null,
                isLightWeight: null
            );
            /// <summary>
            /// Assigned the Sl1 reference, so Po1S and Sl1 are one object and any change to its
            /// state shows through both names.
            /// </summary>
            internal static readonly ValveAndFlange Po1S = Sl1;
            /// <summary>
            /// Starts from Sl2, not from Po1S, and passes only isLightWeight false, the one value
            /// that differs from what Sl2 itself passed.
            /// </summary>
            internal static readonly ValveAndFlange Po2S = new ValveAndFlange(
                other: Sl2,
                inletSize: null,
                outletSize: null,
                inletFlange: null,
                outletFlange: null,
                inletCenterToFace: null,
                outletCenterToFace: null,
                isLightWeight: false
            );
            /// <summary>
            /// Chains from Po2S rather than from Sl3, so unlike Sl3 it passes no new sizes or
            /// centre-to-face values, only inlet rating 600.
            /// </summary>
            internal static readonly ValveAndFlange Po3S = new ValveAndFlange(
                other: Po2S,
                inletSize: null,
                outletSize: null,
                inletFlange: 600,
                outletFlange: null,
                inletCenterToFace: null,
                outletCenterToFace: null,
                isLightWeight: null
            );
            /// <summary>
            /// Sets inlet 900, outlet 300 and both centre-to-face values in one step, where the Sl
            /// chain gave sizes and ratings at different entries.
            /// </summary>
            internal static readonly ValveAndFlange Po4S = new ValveAndFlange(
                other: Po3S,
                inletSize: null,
                outletSize: null,
                inletFlange: 900,
                outletFlange: 300,
                inletCenterToFace: RationalNumber.MixedNumber(6, 9, 16),
                outletCenterToFace: RationalNumber.MixedNumber(6, 3, 4),
                isLightWeight: null
            );
            /// <summary>
            /// Passes only inlet rating 1500 on top of Po4S.
            /// </summary>
            internal static readonly ValveAndFlange Po5S = new ValveAndFlange(
                other: Po4S,
                inletSize: null,
                outletSize: null,
                inletFlange: 1500,
                outletFlange: null,
                inletCenterToFace: null,
                outletCenterToFace: null,
                isLightWeight: null
            );
            /// <summary>
            /// Passes inlet 2500 and the plain integer 7 as inlet centre-to-face instead of a
            /// MixedNumber call, so that parameter accepts an int either directly or through an
            /// implicit conversion to its type.
            /// </summary>
            internal static readonly ValveAndFlange Po6S = new ValveAndFlange(
                other: Po5S,
                inletSize: null,
                outletSize: null,
                inletFlange: 2500,
                outletFlange: null,
                inletCenterToFace: 7,
                outletCenterToFace: null,
                isLightWeight: null
            );
            /// <summary>
            /// Starts a separate chain with every field given (sizes 3 and 4, both ratings 150), so
            /// the Po..B entries take nothing from the Sl or Po..S chains.
            /// </summary>
            internal static readonly ValveAndFlange Po1B = new ValveAndFlange(
                inletSize: 3,
                outletSize: 4,
                inletFlange: 150,
                outletFlange: 150,
                inletCenterToFace: RationalNumber.MixedNumber(6, 1, 8),
                outletCenterToFace: RationalNumber.MixedNumber(6, 3, 4),
                isLightWeight: false
            );
            /// <summary>
            /// Passes Po1B and only inlet rating 300.
            /// </summary>
            internal static readonly ValveAndFlange Po2B = new ValveAndFlange(
                other: Po1B,
                inletSize: null,
                outletSize: null,
                inletFlange: 300,
                outletFlange: null,
                inletCenterToFace: null,
                outletCenterToFace: null,
                isLightWeight: null
            );
            /// <summary>
            /// Adds inlet rating 600 and a new inlet centre-to-face while passing null for the
            /// outlet one.
            /// </summary>
            internal static readonly ValveAndFlange Po3B = new ValveAndFlange(
                other: Po2B,
                inletSize: null,
                outletSize: null,
                inletFlange: 600,
                outletFlange: null,
                inletCenterToFace: RationalNumber.MixedNumber(6, 3, 8),
                outletCenterToFace: null,
                isLightWeight: null
            );
            /// <summary>
            /// Passes inlet 900, outlet 300 and new centre-to-face values on both sides, like Po4S
            /// in the other pilot-operated chain.
            /// </summary>
            internal static readonly ValveAndFlange Po4B = new ValveAndFlange(
                other: Po3B,
                inletSize: null,
                outletSize: null,
                inletFlange: 900,
                outletFlange: 300,
                inletCenterToFace: RationalNumber.MixedNumber(7, 1, 2),
                outletCenterToFace: RationalNumber.MixedNumber(7, 1, 8),
                isLightWeight: null
            );
            /// <summary>
            /// Last of the Po..B chain; passes only inlet rating 1500.
            /// </summary>
            internal static readonly ValveAndFlange Po5B = new ValveAndFlange(
                other: Po4B,
                inletSize: null,
                outletSize: null,
                inletFlange: 1500,
                outletFlange: null,
                inletCenterToFace: null,
                outletCenterToFace: null,
                isLightWeight: null
            );
        }
        #endregion

        #region Type K Pressure Limit Builder

        /// <summary>
        /// Type K tables: a set of static entries plus overrides covering carbon steel,
        /// chrome-moly, austenitic, nickel-copper and Alloy 20, and the pilot-operated entry list
        /// with its two index arrays.
        /// </summary>
        internal class KBuilder : Node1Builder
        {
            /// <summary>
            /// Passes parent and false to Node1Builder; the tables below are static and do not read
            /// parent, so every instance returns the same entries and limits.
            /// </summary>
            public KBuilder(ApiTables parent) : base(parent, false) { }

            /// <summary>
            /// Wraps a value with the flag true, the same pair that every limit row below writes
            /// out in full with Tuple.Create(value, true).
            /// </summary>
            internal static Tuple<int, bool> c(int value) => Tuple.Create(value, true);

            /// <summary>
            /// Fresh entry with sizes 3 and 4 and both ratings 150; Sl2 and Sl2Lw pass it as other,
            /// and Sl3 builds on Sl2 in turn.
            /// </summary>
            internal static readonly ValveAndFlange Sl1 = new ValveAndFlange(
                inletSize: 3,
                outletSize: 4,
                inletFlange: 150,
                outletFlange: 150,
                inletCenterToFace: RationalNumber.MixedNumber(6, 1, 8),
                outletCenterToFace: RationalNumber.MixedNumber(6, 3, 8),
                isLightWeight: false
            );
            /// <summary>
            /// Sl2 and Sl2Lw both pass Sl1 and inlet rating 300 and differ only in isLightWeight,
            /// null here and true on Sl2Lw, so the lists below can hold both at separate positions.
            /// </summary>
            internal static readonly ValveAndFlange Sl2 = new ValveAndFlange(
                other: Sl1,
                inletSize: null,
                outletSize: null,
                inletFlange: 300,
                outletFlange: null,
                inletCenterToFace: null,
                outletCenterToFace: null,
                isLightWeight: null
            );
            /// <summary>
            /// Listed before Sl2 in SlCarbonSteelVafs and SlNiCuVafs, so it takes the second
            /// position in those lists and Sl2 the third.
            /// </summary>
            internal static readonly ValveAndFlange Sl2Lw = new ValveAndFlange(
                other: Sl1,
                inletSize: null,
                outletSize: null,
                inletFlange: 300,
                outletFlange: null,
                inletCenterToFace: null,
                outletCenterToFace: null,
                isLightWeight: true
            );
            /// <summary>
            /// Chains from Sl2, not from Sl2Lw, passing inlet 600 and new centre-to-face values on
            /// both sides.
            /// </summary>
            internal static readonly ValveAndFlange Sl3 = new ValveAndFlange(
                other: Sl2,
                inletSize: null,
                outletSize: null,
                inletFlange: 600,
                outletFlange: null,
                inletCenterToFace: RationalNumber.MixedNumber(7, 1, 4),
                outletCenterToFace: RationalNumber.MixedNumber(7, 1, 8),
                isLightWeight: null
            );
            /// <summary>
            /// Starts fresh with sizes 3 and 6, inlet 900 and outlet 150, so it takes nothing from
            /// Sl1 to Sl3; Sl5 builds on it.
            /// </summary>
            internal static readonly ValveAndFlange Sl4 = new ValveAndFlange(
                inletSize: 3,
                outletSize: 6,
                inletFlange: 900,
                outletFlange: 150,
                inletCenterToFace: RationalNumber.MixedNumber(7, 13, 16),
                outletCenterToFace: RationalNumber.MixedNumber(8, 1, 2),
                isLightWeight: false
            );
            /// <summary>
            /// Passes inlet 1500, outlet 300 and a new inlet centre-to-face, leaving the outlet
            /// centre-to-face argument null.
            /// </summary>
            internal static readonly ValveAndFlange Sl5 = new ValveAndFlange(
                other: Sl4,
                inletSize: null,
                outletSize: null,
                inletFlange: 1500,
                outletFlange: 300,
                inletCenterToFace: RationalNumber.MixedNumber(7, 3, 4),
                outletCenterToFace: null,
                isLightWeight: null
            );
            /// <summary>
            /// Po1 and Po2 hold the Sl1 and Sl2 references, so the first two pilot-operated
            /// positions are the very objects used in the Sl lists.
            /// </summary>
            internal static readonly ValveAndFlange Po1 = Sl1;
            internal static readonly ValveAndFlange Po2 = Sl2;
            /// <summary>
            /// Chains from Po2, which is Sl2, as Sl3 does, and also passes inlet 600, but gives its
            /// own inlet centre-to-face and null for the outlet one, where Sl3 passes both.
            /// </summary>
            internal static readonly ValveAndFlange Po3 = new ValveAndFlange(
                other: Po2,
                inletSize: null,
                outletSize: null,
                inletFlange: 600,
                outletFlange: null,
                inletCenterToFace: RationalNumber.MixedNumber(6, 3, 8),
                outletCenterToFace: null,
                isLightWeight: null
            );
            /// <summary>
            /// First pilot-operated entry here to pass outlet rating 300, together with inlet 900
            /// and new centre-to-face values; PoBackIndices changes value at this position.
            /// </summary>
            internal static readonly ValveAndFlange Po4 = new ValveAndFlange(
                other: Po3,
                inletSize: null,
                outletSize: null,
                inletFlange: 900,
                outletFlange: 300,
                inletCenterToFace: RationalNumber.MixedNumber(7, 1, 2),
                outletCenterToFace: RationalNumber.MixedNumber(7, 1, 8),
                isLightWeight: null
            );
            /// <summary>
            /// Passes only inlet rating 1500 on top of Po4.
            /// </summary>
            internal static readonly ValveAndFlange Po5 = new ValveAndFlange(
                other: Po4,
                inletSize: null,
                outletSize: null,
                inletFlange: 1500,
                outletFlange: null,
                inletCenterToFace: null,
                outletCenterToFace: null,
                isLightWeight: null
            );

            /// <summary>
            /// Six entries with Sl2Lw ahead of Sl2; each temperature row and both backpressure
            /// arrays below also hold six values, so entries and values must be added or removed
            /// together to keep the lengths equal.
            /// </summary>
            protected override ValveAndFlange[] SlCarbonSteelVafs
            {
                get
                {
                    // Builds a new array on each access; the elements are the shared static
                    // entries.
                    return new ValveAndFlange[]
                    {
                        Sl1, Sl2Lw, Sl2, Sl3, Sl4, Sl5
                    };
                }
            }

            /// <summary>
            /// Three rows whose integer bounds abut with no gap (100 then 101, 450 then 451).
            /// Example: a temperature of 300 lies only within 101 to 450, whose fourth value is
            /// 1235, the same index that Sl3 holds in SlCarbonSteelVafs.
            /// </summary>
            protected override NodeA3Values SlCarbonSteelSetPressureLimits
            {
                get
                {
                    // A new NodeA3Values on each access, so rows added here never collect across
                    // calls.
                    var values = new NodeA3Values();
                    values.Add(
                        range: new TemperatureRange(-20, 100),
                        limits: new[]
                        {
                                Tuple.Create(285, true),
                                Tuple.Create(285, true),
                                Tuple.Create(740, true),
                                Tuple.Create(1480, true),
                                Tuple.Create(2220, true),
                                Tuple.Create(2220, true),
                        });
                    values.Add(
                        range: new TemperatureRange(101, 450),
                        limits: new[]
                        {
                                Tuple.Create(185, true),
                                Tuple.Create(285, true),
                                Tuple.Create(615, true),
                                Tuple.Create(1235, true),
                                Tuple.Create(1845, true),
                                Tuple.Create(2220, true),
                        });
                    values.Add(
                        range: new TemperatureRange(451, 800),
                        limits: new[]
                        {
                                Tuple.Create(80, true),
                                Tuple.Create(285, true),
                                Tuple.Create(410, true),
                                Tuple.Create(825, true),
                                Tuple.Create(1235, true),
                                Tuple.Create(2060, true),
                        });
                    return values;
                }
            }
            /// <summary>
            /// Six pairs, 285 at the first five positions and 600 at the last, the index of Sl5 in
            /// SlCarbonSteelVafs.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                            Tuple.Create(600, true),
                    };
                }
            }
            /// <summary>
            /// Bellows values are plain integers with no flag; 150 at the first three positions and
            /// 200 at the last three, the positions of Sl3, Sl4 and Sl5.
            /// </summary>
            protected override int[] BellowsCarbonSteelBackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            150,
                            150,
                            150,
                            200,
                            200,
                            200,
                    };
                }
            }

            /// <summary>
            /// Starts at Sl2 and leaves out Sl1 and Sl2Lw; four entries, matching the four values
            /// in each chrome-moly row.
            /// </summary>
            protected override ValveAndFlange[] SlChromeMolyVafs
            {
                get
                {
                    return new ValveAndFlange[]
                    {
                        Sl2, Sl3, Sl4, Sl5
                    };
                }
            }
            /// <summary>
            /// Lower bound comes from ChromeMolyMinTemperature instead of a literal; the second row
            /// starts at 801, right after the first row ends at 800.
            /// </summary>
            protected override NodeA3Values SlChromeMolySetPressureLimits
            {
                get
                {
                    var values = new NodeA3Values();
                    values.Add(
                        range: new TemperatureRange(ChromeMolyMinTemperature, 800),
                        limits: new[]
                        {
                                Tuple.Create(510, true),
                                Tuple.Create(1015, true),
                                Tuple.Create(1525, true),
                                Tuple.Create(2220, true),
                        });
                    values.Add(
                        range: new TemperatureRange(801, 1000),
                        limits: new[]
                        {
                                Tuple.Create(215, true),
                                Tuple.Create(430, true),
                                Tuple.Create(650, true),
                                Tuple.Create(1080, true),
                        });
                    return values;
                }
            }
            /// <summary>
            /// Four pairs, one per SlChromeMolyVafs entry; 600 appears only at the last index,
            /// which is Sl5.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                            Tuple.Create(600, true),
                    };
                }
            }
            /// <summary>
            /// 150 for the first entry, Sl2, and 200 for the other three.
            /// </summary>
            protected override int[] BellowsChromeMolyBackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            150,
                            200,
                            200,
                            200
                    };
                }
            }

            /// <summary>
            /// Returns the carbon steel list itself, so austenitic and Alloy 20 share its six-entry
            /// order and any change to SlCarbonSteelVafs moves all three together.
            /// </summary>
            protected override ValveAndFlange[] SlAusteniticVafs
            {
                get { return SlCarbonSteelVafs; }
            }
            /// <summary>
            /// Five rows from -450 to 1000 with abutting bounds (-76 then -75, 100 then 101, and so
            /// on). Example: -100 lies within -450 to -76, whose first value is 275.
            /// </summary>
            protected override NodeA3Values SlAusteniticSetPressureLimits
            {
                get
                {
                    var values = new NodeA3Values();
                    values.Add(
                        range: new TemperatureRange(-450, -76),
                        limits: new[]
                        {
                                Tuple.Create(275, true),
                                Tuple.Create(275, true),
                                Tuple.Create(525, true),
                                Tuple.Create(600, true),
                                Tuple.Create(600, true),
                                Tuple.Create(750, true),
                        });
                    values.Add(
                        range: new TemperatureRange(-75, 100),
                        limits: new[]
                        {
                                Tuple.Create(275, true),
                                Tuple.Create(275, true),
                                Tuple.Create(720, true),
                                Tuple.Create(1440, true),
                                Tuple.Create(2160, true),
                                Tuple.Create(2220, true),
                        });
                    values.Add(
                        range: new TemperatureRange(101, 450),
                        limits: new[]
                        {
                                Tuple.Create(180, true),
                                Tuple.Create(180, true),
                                Tuple.Create(495, true),
                                Tuple.Create(975, true),
                                Tuple.Create(1485, true),
                                Tuple.Create(2220, true),
                        });
                    values.Add(
                        range: new TemperatureRange(451, 800),
                        limits: new[]
                        {
                                Tuple.Create(80, true),
                                Tuple.Create(80, true),
                                Tuple.Create(420, true),
                                Tuple.Create(845, true),
                                Tuple.Create(1265, true),
                                Tuple.Create(2110, true),
                        });
                    values.Add(
                        range: new TemperatureRange(801, 1000),
                        limits: new[]
                        {
                                Tuple.Create(20, true),
                                Tuple.Create(20, true),
                                Tuple.Create(350, true),
                                Tuple.Create(700, true),
                                Tuple.Create(1050, true),
                                Tuple.Create(1750, true),
                        });
                    return values;
                }
            }
            /// <summary>
            /// Same shape as the carbon steel array but 275 where carbon steel has 285; 600 stays
            /// at the last index.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            Tuple.Create(275, true),
                            Tuple.Create(275, true),
                            Tuple.Create(275, true),
                            Tuple.Create(275, true),
                            Tuple.Create(275, true),
                            Tuple.Create(600, true),
                    };
                }
            }
            /// <summary>
            /// Same values as the carbon steel bellows array, 150 for the first three positions and
            /// 200 for the rest.
            /// </summary>
            protected override int[] BellowsAusteniticBackpressureLimits

            {
                get
                {
                    return new[]
                    {
                            150,
                            150,
                            150,
                            200,
                            200,
                            200,
                    };
                }
            }

            /// <summary>
            /// Four entries, Sl1, Sl2Lw, Sl2 and Sl3, ending before Sl4 and Sl5; the single
            /// nickel-copper row below holds four values.
            /// </summary>
            protected override ValveAndFlange[] SlNiCuVafs
            {
                get
                {
                    return new ValveAndFlange[]
                    {
                        Sl1, Sl2Lw, Sl2, Sl3
                    };
                }
            }
            /// <summary>
            /// A single row from -20 to 600, so temperatures outside that span fall in no row of
            /// this table.
            /// </summary>
            protected override NodeA3Values SlNiCuSetPressureLimits
            {
                get
                {
                    var values = new NodeA3Values();
                    values.Add(
                        range: new TemperatureRange(-20, 600),
                        limits: new[]
                        {
                                Tuple.Create(140, true),
                                Tuple.Create(140, true),
                                Tuple.Create(260, true),
                                Tuple.Create(720, true),
                        });
                    return values;
                }
            }
            /// <summary>
            /// Every pair is 140 with flag true, the same figure as the first two set-pressure
            /// values.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            Tuple.Create(140, true),
                            Tuple.Create(140, true),
                            Tuple.Create(140, true),
                            Tuple.Create(140, true),
                    };
                }
            }
            /// <summary>
            /// Every bellows value is 140, matching the conventional array above.
            /// </summary>
            protected override int[] BellowsNiCuBackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            140,
                            140,
                            140,
                            140,
                    };
                }
            }

            /// <summary>
            /// Reuses the carbon steel list as the austenitic table does, so its six entries line
            /// up with the six values per Alloy 20 row.
            /// </summary>
            protected override ValveAndFlange[] SlAlloy20Vafs
            {
                get { return SlCarbonSteelVafs; }
            }
            /// <summary>
            /// Two rows covering -20 to 300 only, with 100 then 101 as the boundary; the last value
            /// of the first row is 3000, the highest figure in these tables.
            /// </summary>
            protected override NodeA3Values SlAlloy20SetPressureLimits
            {
                get
                {
                    var values = new NodeA3Values();
                    values.Add(
                        range: new TemperatureRange(-20, 100),
                        limits: new[]
                        {
                                Tuple.Create(230, true),
                                Tuple.Create(230, true),
                                Tuple.Create(600, true),
                                Tuple.Create(1200, true),
                                Tuple.Create(1800, true),
                                Tuple.Create(3000, true),
                        });
                    values.Add(
                        range: new TemperatureRange(101, 300),
                        limits: new[]
                        {
                                Tuple.Create(180, true),
                                Tuple.Create(180, true),
                                Tuple.Create(465, true),
                                Tuple.Create(930, true),
                                Tuple.Create(1395, true),
                                Tuple.Create(2330, true),
                        });
                    return values;
                }
            }
            /// <summary>
            /// 230 at the first five positions and 600 at the last, following the carbon steel
            /// pattern with lower values.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            Tuple.Create(230, true),
                            Tuple.Create(230, true),
                            Tuple.Create(230, true),
                            Tuple.Create(230, true),
                            Tuple.Create(230, true),
                            Tuple.Create(600, true),
                    };
                }
            }
            /// <summary>
            /// Same values as the carbon steel and austenitic bellows arrays.
            /// </summary>
            protected override int[] BellowsAlloy20BackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            150,
                            150,
                            150,
                            200,
                            200,
                            200,
                    };
                }
            }

            /// <summary>
            /// Five entries, the first two being the same objects as Sl1 and Sl2; both index arrays
            /// below hold five values in the same order.
            /// </summary>
            internal override ValveAndFlange[] PoValveAndFlanges
            {
                get
                {
                    return new ValveAndFlange[]
                    {
                        Po1, Po2, Po3, Po4, Po5
                    };
                }
            }
            /// <summary>
            /// Maps each pilot-operated entry to its own position, 0 to 4, one value per entry as
            /// the inline comments mark.
            /// </summary>
            internal override int[] PoSetIndices
            {
                get
                {
                    return new[]
                    {
                            // Po1
                            0,
                            // Po2
                            1,
                            // Po3
                            2,
                            // Po4
                            3,
                            // Po5
                            4
                    };
                }
            }
            /// <summary>
            /// 0 for Po1 to Po3 and 1 for Po4 and Po5; the change falls at Po4, the first entry in
            /// this list to pass outlet rating 300.
            /// </summary>
            internal override int[] PoBackIndices
            {
                get
                {
                    return new[]
                    {
                            // Po1
                            0,
                            // Po2
                            0,
                            // Po3
                            0,
                            // Po4
                            1,
                            // Po5
                            1
                    };
                }
            }
        }
        #endregion

        #region Type L Pressure Limit Builder

        internal partial class LBuilder : Node1Builder
        {
            /// <summary>
            /// Per-instance flag that starts false for every new LBuilder, unlike the static tables
            /// shared by all instances.
            /// </summary>
            private bool _updatedPilotOperated = false;

            /// <summary>
            /// Passes parent and false to Node1Builder, the same arguments shape KBuilder uses.
            /// </summary>
            public LBuilder(ApiTables parent) : base(parent, false) { }

            /// <summary>
            /// Six entries, Sl1 to Sl6 in order with no lightweight variant between them, matching
            /// six values in each row and each backpressure array below.
            /// </summary>
            protected override ValveAndFlange[] SlCarbonSteelVafs
            {
                get
                {
                    return new ValveAndFlange[]
                    {
                        Sl1, Sl2, Sl3, Sl4, Sl5, Sl6
                    };
                }
            }
            /// <summary>
            /// Three rows with the same temperature bounds as the K carbon steel table. Example:
            /// 600 lies within 451 to 800, whose second value is 285, the index of Sl2 in
            /// SlCarbonSteelVafs.
            /// </summary>
            protected override NodeA3Values SlCarbonSteelSetPressureLimits
            {
                get
                {
                    var values = new NodeA3Values();
                    values.Add(
                        range: new TemperatureRange(-20, 100),
                        limits: new[]
                        {
                                Tuple.Create(285, true),
                                Tuple.Create(285, true),
                                Tuple.Create(740, true),
                                Tuple.Create(1000, true),
                                Tuple.Create(1500, true),
                                Tuple.Create(0, true),
                        });
                    values.Add(
                        range: new TemperatureRange(101, 450),
                        limits: new[]
                        {
                                Tuple.Create(185, true),
                                Tuple.Create(285, true),
                                Tuple.Create(615, true),
                                Tuple.Create(1000, true),
                                Tuple.Create(1500, true),
                                Tuple.Create(0, true),
                        });
                    values.Add(
                        range: new TemperatureRange(451, 800),
                        limits: new[]
                        {
                                Tuple.Create(80, true),
                                Tuple.Create(285, true),
                                Tuple.Create(410, true),
                                Tuple.Create(825, true),
                                Tuple.Create(1235, true),
                                Tuple.Create(1500, true),
                        });
                    return values;
                }
            }
            /// <summary>
            /// All six pairs are 285, where the K table raises its last value to 600.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                    };
                }
            }
            /// <summary>
            /// 100 for the first two entries, Sl1 and Sl2, and 170 from Sl3 on.
            /// </summary>
            protected override int[] BellowsCarbonSteelBackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            100,
                            100,
                            170,
                            170,
                            170,
                            170,
                    };
                }
            }

            /// <summary>
            /// Four entries, Sl3 to Sl6, so chrome-moly starts two entries later here than the
            /// carbon steel list does.
            /// </summary>
            protected override ValveAndFlange[] SlChromeMolyVafs
            {
                get
                {
                    return new ValveAndFlange[]
                    {
                        Sl3, Sl4, Sl5, Sl6
                    };
                }
            }
            /// <summary>
            /// Example: 900 lies within 801 to 1000, giving 215, 430, 650 and 1080 for Sl3 to Sl6
            /// in order.
            /// </summary>
            protected override NodeA3Values SlChromeMolySetPressureLimits
            {
                get
                {
                    var values = new NodeA3Values();
                    values.Add(
                        range: new TemperatureRange(ChromeMolyMinTemperature, 800),
                        limits: new[]
                        {
                                Tuple.Create(510, true),
                                Tuple.Create(1000, true),
                                Tuple.Create(1500, true),
                                Tuple.Create(1500, true),
                        });
                    values.Add(
                        range: new TemperatureRange(801, 1000),
                        limits: new[]
                        {
                                Tuple.Create(215, true),
                                Tuple.Create(430, true),
                                Tuple.Create(650, true),
                                Tuple.Create(1080, true),
                        });
                    return values;
                }
            }
            /// <summary>
            /// Four pairs of 285, one per SlChromeMolyVafs entry.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                    };
                }
            }
            /// <summary>
            /// A flat 170 for all four chrome-moly entries.
            /// </summary>
            protected override int[] BellowsChromeMolyBackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            170,
                            170,
                            170,
                            170,
                    };
                }
            }

            /// <summary>
            /// Builds its own five-entry list, Sl1 to Sl5, rather than returning SlCarbonSteelVafs
            /// as the K builder does, so Sl6 is left out of the austenitic list.
            /// </summary>
            protected override ValveAndFlange[] SlAusteniticVafs
            {
                get
                {
                    return new ValveAndFlange[]
                    {
                        Sl1, Sl2, Sl3, Sl4, Sl5
                    };
                }
            }
        }
        #endregion

        #endregion
    }
}
