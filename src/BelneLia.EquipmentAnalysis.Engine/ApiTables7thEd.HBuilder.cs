/*
 * Supplies the H builder's Alloy 20 set-pressure and backpressure limits and defines a chain of
 * static ValveAndFlange instances, in which each Sl and Po entry after Sl1 is constructed from an
 * earlier entry plus the arguments passed to it. The Po arrays and index lists are overridden as
 * empty arrays, and the pilot-operated node is read from the parent's _G rather than built here.
 * Because the static fields reference one another, they depend on being initialized in the order
 * they appear in the file.
 */
using System;
using BelneLia.EquipmentAnalysis.Infrastructure;
using BelneLia.EquipmentAnalysis.Resources;

namespace BelneLia.EquipmentAnalysis.Engine
{
    public partial class ApiTables7thEd : ApiTables
    {
        internal partial class HBuilder : Node1Builder
        {
            /// <summary>
            /// Each access builds a new table with two rows, keyed by the temperature ranges
            /// -20..100 and 101..300. Their consecutive integer bounds leave no gap, and each row
            /// holds six (int, bool) pairs. In both rows the first two pairs share a number (230
            /// and 230, then 180 and 180) and differ only in the flag.
            /// </summary>
            protected override NodeA3Values SlAlloy20SetPressureLimits =>
                new NodeA3Values
                {
                    {new TemperatureRange(-20, 100), new[] {Tuple.Create(230, true), Tuple.Create(230, false), Tuple.Create(600, true), Tuple.Create(1200, true), Tuple.Create(1800, true), Tuple.Create(2750, false)}},
                    {new TemperatureRange(101, 300), new[] {Tuple.Create(180, true), Tuple.Create(180, false), Tuple.Create(465, true), Tuple.Create(930, true), Tuple.Create(1395, true), Tuple.Create(2330, true)}}
                };

            /// <summary>
            /// Six pairs, all flagged true; the first five share 230 and only the sixth rises to
            /// 600.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits =>
                new[] {Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(600, true)};

            /// <summary>
            /// Six plain integers with no flag; the sixth, 415, is the only value above 230.
            /// </summary>
            protected override int[] BellowsAlloy20BackpressureLimits =>
                new[] {230, 230, 230, 230, 230, 415};

            /// <summary>
            /// Root of the chain: 1 1/2 inlet and 3 outlet, both flanges 150, and center-to-face 5
            /// 1/8 inlet and 4 7/8 outlet, not lightweight. Every other ValveAndFlange field in
            /// this file is built from it, either directly or through an earlier entry.
            /// </summary>
            internal static readonly ValveAndFlange Sl1 = new ValveAndFlange(
                inletSize: RationalNumber.MixedNumber(1, 1, 2),
                outletSize: 3,
                inletFlange: 150,
                outletFlange: 150,
                inletCenterToFace: RationalNumber.MixedNumber(5, 1, 8),
                outletCenterToFace: RationalNumber.MixedNumber(4, 7, 8),
                isLightWeight: false
            );

            /// <summary>
            /// Built from Sl1, whose only non-null arguments are inlet flange 300 and isLightWeight
            /// true. Must stay below Sl1: static initializers run in textual order, and a field
            /// declared later would still read null at this point.
            /// </summary>
            internal static readonly ValveAndFlange Sl2 = new ValveAndFlange(
                Sl1,
                outletSize: null,
                inletCenterToFace: null,
                inletFlange: 300,
                outletFlange: null,
                outletCenterToFace: null,
                isLightWeight: true
            );

            /// <summary>
            /// Built from Sl2 with inlet size 2, passing isLightWeight false where Sl2 passed true.
            /// </summary>
            internal static readonly ValveAndFlange Sl3 = new ValveAndFlange(
                Sl2,
                inletSize: 2,
                inletCenterToFace: null,
                inletFlange: null,
                outletSize: null,
                outletCenterToFace: null,
                isLightWeight: false
            );

            /// <summary>
            /// Built from Sl3 with inlet flange 600 and new center-to-face values, 6 1/16 inlet and
            /// 6 3/8 outlet. It passes no isLightWeight, unlike the three entries above.
            /// </summary>
            internal static readonly ValveAndFlange Sl4 = new ValveAndFlange(
                Sl3,
                outletSize: null,
                inletCenterToFace: RationalNumber.MixedNumber(6, 1, 16),
                inletFlange: 600,
                outletFlange: null,
                outletCenterToFace: RationalNumber.MixedNumber(6, 3, 8)
            );

            /// <summary>
            /// Built from Sl4, with only the inlet flange raised to 900.
            /// </summary>
            internal static readonly ValveAndFlange Sl5 = new ValveAndFlange(
                Sl4,
                outletSize: null,
                inletCenterToFace: null,
                inletFlange: 900,
                outletFlange: null,
                outletCenterToFace: null
            );

            /// <summary>
            /// Built from Sl5 with inlet flange 1500. It is the first Sl entry to pass an outlet
            /// flange other than null or 150, namely 300.
            /// </summary>
            internal static readonly ValveAndFlange Sl6 = new ValveAndFlange(
                Sl5,
                outletSize: null,
                inletCenterToFace: null,
                inletFlange: 1500,
                outletFlange: 300,
                outletCenterToFace: null
            );

            /// <summary>
            /// Has the same inlet flange 600 as Sl4 but is built from Sl3 and passes no
            /// center-to-face values, whereas Sl4 passes 6 1/16 and 6 3/8.
            /// </summary>
            internal static readonly ValveAndFlange Sl4CM = new ValveAndFlange(
                Sl3,
                outletSize: null,
                inletCenterToFace: null,
                inletFlange: 600,
                outletFlange: null,
                outletCenterToFace: null
            );

            /// <summary>
            /// Same reference as Sl1, not a separate instance, so Po1S and Sl1 are equal by
            /// reference.
            /// </summary>
            internal static readonly ValveAndFlange Po1S = Sl1;

            /// <summary>
            /// Built from Sl2 with every size, flange and center-to-face argument null; only
            /// isLightWeight false differs from what Sl2 passed.
            /// </summary>
            internal static readonly ValveAndFlange Po2S = new ValveAndFlange(
                Sl2,
                outletSize: null,
                inletCenterToFace: null,
                inletFlange: null,
                outletFlange: null,
                outletCenterToFace: null,
                isLightWeight: false
            );

            /// <summary>
            /// Built from Po2S with inlet flange 600.
            /// </summary>
            internal static readonly ValveAndFlange Po3S = new ValveAndFlange(
                Po2S,
                outletSize: null,
                inletCenterToFace: null,
                inletFlange: 600,
                outletFlange: null,
                outletCenterToFace: null
            );

            /// <summary>
            /// Built from Po3S with inlet flange 900, outlet flange 300 and center-to-face 6 3/8
            /// inlet and 6 3/4 outlet. Po4B branches from this entry.
            /// </summary>
            internal static readonly ValveAndFlange Po4S = new ValveAndFlange(
                Po3S,
                outletSize: null,
                inletFlange: 900,
                outletFlange: 300,
                inletCenterToFace: RationalNumber.MixedNumber(6, 3, 8),
                outletCenterToFace: RationalNumber.MixedNumber(6, 3, 4)
            );

            /// <summary>
            /// Built from Po4S with inlet flange 1500.
            /// </summary>
            internal static readonly ValveAndFlange Po5S = new ValveAndFlange(
                Po4S,
                outletSize: null,
                inletCenterToFace: null,
                inletFlange: 1500,
                outletFlange: null,
                outletCenterToFace: null
            );

            /// <summary>
            /// Built from Po5S with inlet flange 2500, the highest flange value in the file.
            /// </summary>
            internal static readonly ValveAndFlange Po6S = new ValveAndFlange(
                Po5S,
                outletSize: null,
                inletCenterToFace: null,
                inletFlange: 2500,
                outletFlange: null,
                outletCenterToFace: null
            );

            /// <summary>
            /// Starts the first B branch from Po1S, which is Sl1 itself, passing inlet size 2 and
            /// inlet center-to-face 5 3/8.
            /// </summary>
            internal static readonly ValveAndFlange Po1B = new ValveAndFlange(
                Po1S,
                inletSize: 2,
                outletSize: null,
                inletFlange: null,
                outletFlange: null,
                inletCenterToFace: RationalNumber.MixedNumber(5, 3, 8),
                outletCenterToFace: null
            );

            /// <summary>
            /// Built from Po1B with inlet flange 300.
            /// </summary>
            internal static readonly ValveAndFlange Po2B = new ValveAndFlange(
                Po1B,
                outletSize: null,
                inletCenterToFace: null,
                inletFlange: 300,
                outletFlange: null,
                outletCenterToFace: null
            );


            /// <summary>
            /// Built from Po1B, not Po2B, so Po2B's flange argument plays no part here and 600 is
            /// passed directly.
            /// </summary>
            internal static readonly ValveAndFlange Po3B = new ValveAndFlange(
                Po1B,
                outletSize: null,
                inletCenterToFace: null,
                inletFlange: 600,
                outletFlange: null,
                outletCenterToFace: null
            );


            /// <summary>
            /// Second B branch, taken from Po4S rather than from Po3B: inlet size 2 and inlet
            /// center-to-face 6 9/16, with every other argument null.
            /// </summary>
            internal static readonly ValveAndFlange Po4B = new ValveAndFlange(
                Po4S,
                inletSize: 2,
                outletSize: null,
                inletFlange: null,
                outletFlange: null,
                inletCenterToFace: RationalNumber.MixedNumber(6, 9, 16),
                outletCenterToFace: null
            );


            /// <summary>
            /// Built from Po4B with inlet flange 1500.
            /// </summary>
            internal static readonly ValveAndFlange Po5B = new ValveAndFlange(
                Po4B,
                outletSize: null,
                inletCenterToFace: null,
                inletFlange: 1500,
                outletFlange: null,
                outletCenterToFace: null
            );

            /// <summary>
            /// Built from Po5B with inlet flange 2500 and inlet center-to-face passed as the whole
            /// number 7.
            /// </summary>
            internal static readonly ValveAndFlange Po6B = new ValveAndFlange(
                Po5B,
                outletSize: null,
                inletFlange: 2500,
                outletFlange: null,
                inletCenterToFace: 7,
                outletCenterToFace: null
            );

            /// <summary>
            /// Each access allocates a new zero-length array, so any loop over these three lists
            /// runs no iterations for H.
            /// </summary>
            internal override ValveAndFlange[] PoValveAndFlanges =>
                new ValveAndFlange[0];

            internal override int[] PoSetIndices =>
                new int[0];

            internal override int[] PoBackIndices =>
                new int[0];

            /// <summary>
            /// Casts _parent to ApiTables7thEd, which throws InvalidCastException if it is some
            /// other ApiTables, and returns the PilotOperated of that parent's _G.
            /// </summary>
            internal override Node2 PilotOperated => ((ApiTables7thEd) _parent)._G.PilotOperated;
        }
    }
}
