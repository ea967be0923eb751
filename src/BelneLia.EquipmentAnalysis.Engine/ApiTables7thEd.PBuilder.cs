/*
 * Supplies the P orifice size's data to Node1Builder through overridden properties. For each
 * material these are a record list, temperature-keyed set-pressure rows, and conventional and
 * bellows backpressure arrays. Entries in every row and array align by position with that
 * material's record list. The layout mirrors NBuilder, but it uses the records Sl1 through Sl5
 * with no Sl2Lw and lists seven pilot-operated records. Each property read builds a fresh array or
 * table.
 */
using System;

namespace BelneLia.EquipmentAnalysis.Engine
{
    /// <summary>
    /// Stores official tables compiled from API 520
    /// </summary>
    /// <remarks>
    /// Many of the tables used in this solver are taken from the API 520 documents and this
    /// object consolidates those tables in one location with constructors that allow
    /// interpolation to take place from intermediate values (e.g. interpolation for
    /// sizeArea gives us a sizing orifice; interpolation for set pressure gives us
    /// backpressure limits, etc.)
    /// </remarks>
    public partial class ApiTables7thEd
    {
        /// <summary>
        /// 7th Edition P orifice table constructor
        /// </summary>
        internal partial class PBuilder : Node1Builder
        {
            private bool _updatedPilotOperated;

            /// <summary>
            /// Passes the parent and true to Node1Builder, the same arguments NBuilder uses.
            /// </summary>
            public PBuilder(ApiTables parent) : base(parent, true)
            {
            }

            /// <summary>
            /// Five records, Sl1 through Sl5, with no Sl2Lw entry. Every carbon steel row and array
            /// below therefore has five entries.
            /// </summary>
            protected override ValveAndFlange[] SlCarbonSteelVafs => new[] { Sl1, Sl2, Sl3, Sl4, Sl5 };
            /// <summary>
            /// Three rows cover -20 to 800. In the two lower rows the third entry is 525 flagged
            /// false, whereas NBuilder uses 740 and 620 flagged true there.
            /// </summary>
            protected override NodeA3Values SlCarbonSteelSetPressureLimits => new NodeA3Values
            {
                { new TemperatureRange(  -20,  100), new[] { Tuple.Create(285, true), Tuple.Create(285, false), Tuple.Create(525, false), Tuple.Create(1000, false), Tuple.Create(1000, false) } },
                { new TemperatureRange(  101,  450), new[] { Tuple.Create(185, true), Tuple.Create(285, false), Tuple.Create(525, false), Tuple.Create(1000, false), Tuple.Create(1000, false) } },
                { new TemperatureRange(  451,  800), new[] { Tuple.Create(80,  true), Tuple.Create(285, false), Tuple.Create(410, true), Tuple.Create( 825, true), Tuple.Create(1000, false) } }
            };
            protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits => new[]
            {
                Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true)
            };
            /// <summary>
            /// Sl1 and Sl2 get 80; Sl3, Sl4 and Sl5 get 150, where NBuilder uses 160.
            /// </summary>
            protected override int[] BellowsCarbonSteelBackpressureLimits => new[] { 80, 80, 150, 150, 150 };

            /// <summary>
            /// Chrome moly uses only Sl3 through Sl5, so its rows and arrays have three entries.
            /// </summary>
            protected override ValveAndFlange[] SlChromeMolyVafs => new[] { Sl3, Sl4, Sl5 };
            /// <summary>
            /// Two rows from ChromeMolyMinTemperature to 1000, with the same values as NBuilder's
            /// chrome moly rows.
            /// </summary>
            protected override NodeA3Values SlChromeMolySetPressureLimits => new NodeA3Values
            {
                { new TemperatureRange(  ChromeMolyMinTemperature, 800), new[] { Tuple.Create(510, true), Tuple.Create(1000, false), Tuple.Create(1000, false) } },
                { new TemperatureRange(                            801, 1000), new[] { Tuple.Create(215, true), Tuple.Create(430, true), Tuple.Create(650, true) } }
            };
            protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits => new[]
            {
                Tuple.Create(290, true), Tuple.Create(290, true), Tuple.Create(290, true)
            };
            /// <summary>
            /// All three chrome moly records get 150.
            /// </summary>
            protected override int[] BellowsChromeMolyBackpressureLimits => new[] { 150, 150, 150 };

            /// <summary>
            /// Austenitic leaves out Sl5, so its rows and arrays have four entries.
            /// </summary>
            protected override ValveAndFlange[] SlAusteniticVafs => new[] { Sl1, Sl2, Sl3, Sl4 };
            /// <summary>
            /// Every entry in the coldest row, -450 to -76, is flagged false. Each warmer row
            /// starts with an entry flagged true.
            /// </summary>
            protected override NodeA3Values SlAusteniticSetPressureLimits => new NodeA3Values
            {
                { new TemperatureRange( -450,  -76), new[] { Tuple.Create(175, false), Tuple.Create(175, false), Tuple.Create(300, false), Tuple.Create( 480, false) } },
                { new TemperatureRange(  -75,  100), new[] { Tuple.Create(275, true), Tuple.Create(275, false), Tuple.Create(525, false), Tuple.Create(1000, false) } },
                { new TemperatureRange(  101,  450), new[] { Tuple.Create(180, true), Tuple.Create(275, false), Tuple.Create(495, true), Tuple.Create( 990, true) } },
                { new TemperatureRange(  451,  800), new[] { Tuple.Create(80,  true), Tuple.Create(275, false), Tuple.Create(420, true), Tuple.Create( 845, true) } },
                { new TemperatureRange(  801, 1000), new[] { Tuple.Create(20,  true), Tuple.Create(275, false), Tuple.Create(365, true), Tuple.Create( 725, true) } }
            };
            protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits => new[]
            {
                Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(275, true)
            };
            /// <summary>
            /// Sl1 and Sl2 get 80; Sl3 and Sl4 get 150.
            /// </summary>
            protected override int[] BellowsAusteniticBackpressureLimits => new[] { 80, 80, 150, 150 };

            /// <summary>
            /// Reuses the carbon steel list, so NiCu rows need five entries and follow any change
            /// to SlCarbonSteelVafs.
            /// </summary>
            protected override ValveAndFlange[] SlNiCuVafs => SlCarbonSteelVafs;
            /// <summary>
            /// Four rows reaching 900; the 801–900 row has the lowest first entry, 50.
            /// </summary>
            protected override NodeA3Values SlNiCuSetPressureLimits => new NodeA3Values
            {
                { new TemperatureRange(  -20,  100), new[] { Tuple.Create(230, true), Tuple.Create(230, false), Tuple.Create(525, false), Tuple.Create(1000, false), Tuple.Create(1000, false) } },
                { new TemperatureRange(  101,  450), new[] { Tuple.Create(175, true), Tuple.Create(230, false), Tuple.Create(475, true), Tuple.Create( 945, true), Tuple.Create(1000, false) } },
                { new TemperatureRange(  451,  800), new[] { Tuple.Create(80,  true), Tuple.Create(230, false), Tuple.Create(460, true), Tuple.Create( 915, true), Tuple.Create(1000, false) } },
                { new TemperatureRange(  801,  900), new[] { Tuple.Create(50,  true), Tuple.Create(230, false), Tuple.Create(275, true), Tuple.Create( 550, true), Tuple.Create( 825, true) } }
            };
            protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits => new[]
            {
                Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true)
            };
            protected override int[] BellowsNiCuBackpressureLimits => new[] { 80, 80, 150, 150, 150 };

            /// <summary>
            /// Alloy20 also reuses the carbon steel list and needs five entries per row.
            /// </summary>
            protected override ValveAndFlange[] SlAlloy20Vafs => SlCarbonSteelVafs;
            /// <summary>
            /// Two rows, so Alloy20 coverage ends at 300.
            /// </summary>
            protected override NodeA3Values SlAlloy20SetPressureLimits => new NodeA3Values
            {
                { new TemperatureRange(  -20,  100), new[] { Tuple.Create(230, true), Tuple.Create(230, false), Tuple.Create(525, false), Tuple.Create(1000, false), Tuple.Create(1000, false) } },
                { new TemperatureRange(  101,  300), new[] { Tuple.Create(180, true), Tuple.Create(230, false), Tuple.Create(465, true), Tuple.Create( 930, true), Tuple.Create(1000, false) } }
            };
            protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits => new[]
            {
                Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true)
            };
            protected override int[] BellowsAlloy20BackpressureLimits => new[] { 80, 80, 150, 150, 150 };

            /// <summary>
            /// Seven pilot-operated records. Po3 and Po5 each appear as a pair of S and B records,
            /// so any array aligned with this list needs seven entries.
            /// </summary>
            internal override ValveAndFlange[] PoValveAndFlanges => new[] { Po1, Po2, Po3S, Po3B, Po4, Po5S, Po5B };
        }
    }
}
