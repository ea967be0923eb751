/*
 * Supplies a Node1Builder with fixed table data for each valve material: a valve-and-flange list,
 * set-pressure limits grouped by temperature range, and backpressure limits given both as int/bool
 * tuples and as plain ints with the same values. Each overridden getter builds new arrays or a new
 * NodeA3Values on every read, so a caller that edits a result does not change later reads.
 * PilotOperated is the one stateful member. Its first read patches entries in the base's
 * PilotOperatedEncapsulated and sets _updatedPilotOperated, and later reads defer to
 * base.PilotOperated. The static ValveAndFlange fields are built from one another, so their
 * declared order matters.
 */
using System;
using BelneLia.EquipmentAnalysis.Infrastructure;
using BelneLia.EquipmentAnalysis.Resources;

#pragma warning disable SA1101 // Prefix Local Calls With This

namespace BelneLia.EquipmentAnalysis.Engine
{
    /// <summary>
    ///     <p>
    ///     <c>class</c><c>ApiTables5thEd</c> is an <c>ApiTables</c> that implements Fifth Edition tables only.
    ///     In addition to the resources in its base class, it contains the A.6 and A.8.5.2 tables for Pilot Valves.
    ///     </p>
    /// </summary>
    public partial class ApiTables5thEd : ApiTables
    {
        internal partial class TBuilder : Node1Builder
        {
            /// <inheritdoc/>
            protected override NodeA3Values SlCarbonSteelSetPressureLimits
            {
                get
                {
                    // A single range, -20 to 800, holds four tuples, the same count as each of the
                    // two carbon-steel backpressure arrays.
                    var result = new NodeA3Values();
                    result.Add(
                        new TemperatureRange(-20, 800),
                        new[] { Tuple.Create(65, true), Tuple.Create(65, true), Tuple.Create(120, true), Tuple.Create(300, true) });
                    return result;
                }
            }

            /// <inheritdoc/>
            protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits =>
                new[] { Tuple.Create(30, true), Tuple.Create(30, true), Tuple.Create(60, true), Tuple.Create(100, true) };

            /// <inheritdoc/>
            protected override int[] BellowsCarbonSteelBackpressureLimits => new[] { 30, 30, 60, 100 };

            /// <inheritdoc/>
            protected override ValveAndFlange[] SlChromeMolyVafs => new[] { Sl2, Sl3 };

            /// <inheritdoc/>
            protected override NodeA3Values SlChromeMolySetPressureLimits
            {
                get
                {
                    var result = new NodeA3Values();
                    // The second range starts at 801, so the two integer ranges meet at 800 with
                    // no gap. Each range holds two tuples, which matches the count of
                    // SlChromeMolyVafs (Sl2, Sl3) and of both chrome-moly backpressure arrays.
                    result.Add(
                        new TemperatureRange(ChromeMolyMinTemperature, 800),
                        new[] { Tuple.Create(120, true), Tuple.Create(300, true) });
                    result.Add(
                        new TemperatureRange(801, 1000),
                        new[] { Tuple.Create(100, true), Tuple.Create(225, true) });
                    return result;
                }
            }

            /// <inheritdoc/>
            protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits =>
                new[] { Tuple.Create(60, true), Tuple.Create(100, true) };

            /// <inheritdoc/>
            protected override int[] BellowsChromeMolyBackpressureLimits => new[] { 60, 100 };

            /// <inheritdoc/>
            protected override ValveAndFlange[] SlAusteniticVafs => new[] { Sl1, Sl2Lw, Sl2 };

            /// <inheritdoc/>
            protected override NodeA3Values SlAusteniticSetPressureLimits
            {
                get
                {
                    var result = new NodeA3Values();
                    // The three ranges cover -450 to 1000 with no gap, since -76/-75 and 800/801
                    // adjoin. Each range holds three tuples, the same count as SlAusteniticVafs
                    // (Sl1, Sl2Lw, Sl2) and both austenitic backpressure arrays.
                    result.Add(
                        new TemperatureRange(-450, -76),
                        new[] { Tuple.Create(50, true), Tuple.Create(50, true), Tuple.Create(65, true) });
                    result.Add(
                        new TemperatureRange(-75, 800),
                        new[] { Tuple.Create(65, true), Tuple.Create(65, true), Tuple.Create(120, true) });
                    // Above 800 the first two limits drop from 65 to 20 while the third stays at
                    // 120.
                    result.Add(
                        new TemperatureRange(801, 1000),
                        new[] { Tuple.Create(20, true), Tuple.Create(20, true), Tuple.Create(120, true) });
                    return result;
                }
            }

            /// <inheritdoc/>
            protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits =>
                new[] { Tuple.Create(30, true), Tuple.Create(30, true), Tuple.Create(60, true) };

            /// <inheritdoc/>
            protected override int[] BellowsAusteniticBackpressureLimits => new[] { 30, 30, 60 };

            /// <inheritdoc/>
            protected override ValveAndFlange[] SlNiCuVafs => SlAusteniticVafs;

            /// <inheritdoc/>
            protected override NodeA3Values SlNiCuSetPressureLimits
            {
                get
                {
                    var result = new NodeA3Values();
                    // NiCu reuses the austenitic valve list and backpressure arrays through the
                    // properties above but has only this one range, -20 to 600. Changing the
                    // austenitic lists therefore also changes NiCu and Alloy 20, while their
                    // set-pressure limits stay separate.
                    result.Add(
                        new TemperatureRange(-20, 600),
                        new[] { Tuple.Create(65, true), Tuple.Create(65, true), Tuple.Create(120, true) });
                    return result;
                }
            }

            /// <inheritdoc/>
            protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits =>
                ConventionalAusteniticBackpressureLimits;

            /// <inheritdoc/>
            protected override int[] BellowsNiCuBackpressureLimits => BellowsAusteniticBackpressureLimits;

            /// <inheritdoc/>
            protected override ValveAndFlange[] SlAlloy20Vafs => SlNiCuVafs;

            /// <inheritdoc/>
            protected override NodeA3Values SlAlloy20SetPressureLimits
            {
                get
                {
                    var result = new NodeA3Values();
                    // Alloy 20 takes its valve list and backpressure arrays from NiCu and differs
                    // only in this narrower range, -20 to 300.
                    result.Add(
                        new TemperatureRange(-20, 300),
                        new[] { Tuple.Create(65, true), Tuple.Create(65, true), Tuple.Create(120, true) });
                    return result;
                }
            }

            /// <inheritdoc/>
            protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits =>
                ConventionalNiCuBackpressureLimits;

            /// <inheritdoc/>
            protected override int[] BellowsAlloy20BackpressureLimits => BellowsNiCuBackpressureLimits;

            /// <summary>
            /// Po1 and Po2 are the very instances Sl1 and Sl2, so Po3 is the only pilot entry built
            /// separately.
            /// </summary>
            internal override ValveAndFlange[] PoValveAndFlanges => new[] { Po1, Po2, Po3 };

            /// <summary>
            /// Both index arrays have three entries, one per PoValveAndFlanges entry: set indices
            /// step 0, 1, 2 while back indices are all 0.
            /// </summary>
            internal override int[] PoSetIndices => new[] { 0, 1, 2 };

            internal override int[] PoBackIndices => new[] { 0, 0, 0 };

            internal override Node2 PilotOperated
            {
                get
                {
                    // After the first read, the patched data is reached through
                    // base.PilotOperated.
                    if (_updatedPilotOperated) return base.PilotOperated;

                    // The flag is set before any write, so the patches below run at most once per
                    // builder instance.
                    _updatedPilotOperated = true;
                    var tRange = new TemperatureRange(-20, 100);
                    // Writes the Po3 entry for -20 to 100 into the carbon-steel and austenitic
                    // tables (900 and 870), then writes the same values again for 101 to 500.
                    PilotOperatedEncapsulated[ApiValveMaterial.CarbonSteel].A3[tRange][Po3] =
                        Tuple.Create(900, true);
                    PilotOperatedEncapsulated[ApiValveMaterial.Austenitic].A3[tRange][Po3] = Tuple.Create(870, true);
                    tRange = new TemperatureRange(101, 500);
                    PilotOperatedEncapsulated[ApiValveMaterial.CarbonSteel].A3[tRange][Po3] =
                        Tuple.Create(900, true);
                    PilotOperatedEncapsulated[ApiValveMaterial.Austenitic].A3[tRange][Po3] = Tuple.Create(870, true);
                    // Only the austenitic table gets a Po3 entry for -450 to -21, with the value
                    // 885.
                    PilotOperatedEncapsulated[ApiValveMaterial.Austenitic].A3[new TemperatureRange(-450, -21)][Po3] =
                        Tuple.Create(885, true);

                    // The first read returns the patched object directly instead of going through
                    // the base getter.
                    return PilotOperatedEncapsulated;
                }
            }

            // ReSharper disable InconsistentNaming
            internal static readonly ValveAndFlange Sl1 =
                new ValveAndFlange(8, 10, 150, 150, RationalNumber.MixedNumber(10, 7, 8), 11);

            /// <summary>
            /// Static initializers run in textual order, so Sl1 must stay above Sl2 and Sl2Lw, and
            /// Sl2 above Sl3, or the template passed in would still be null.
            /// </summary>
            internal static readonly ValveAndFlange Sl2 = new ValveAndFlange(Sl1, inletFlange: 300);

            internal static readonly ValveAndFlange Sl2Lw =
                new ValveAndFlange(Sl1, inletFlange: 300, isLightWeight: true);

            /// <summary>
            /// Built from Sl2 with inlet flange 600 in place of the 300 given to Sl2.
            /// </summary>
            internal static readonly ValveAndFlange Sl3 = new ValveAndFlange(Sl2, inletFlange: 600);

            internal static readonly ValveAndFlange Po1 = Sl1;
            internal static readonly ValveAndFlange Po2 = Sl2;

            /// <summary>
            /// Built from Sl3, giving only a new inletCenterToFace, so it must stay below Sl3.
            /// </summary>
            internal static readonly ValveAndFlange Po3 = new ValveAndFlange(
                Sl3,
                inletCenterToFace: RationalNumber.MixedNumber(11, 11, 16));
            // ReSharper restore InconsistentNaming
        }
    }
}
