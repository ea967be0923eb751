using System;
using BelneLia.EquipmentAnalysis.Infrastructure;
using BelneLia.EquipmentAnalysis.Resources;

namespace BelneLia.EquipmentAnalysis.Engine
{
    public partial class ApiTables7thEd : ApiTables
    {
        internal partial class HBuilder : Node1Builder
        {
            protected override NodeA3Values SlAlloy20SetPressureLimits =>
                new NodeA3Values
                {
                    {new TemperatureRange(-20, 100), new[] {Tuple.Create(230, true), Tuple.Create(230, false), Tuple.Create(600, true), Tuple.Create(1200, true), Tuple.Create(1800, true), Tuple.Create(2750, false)}},
                    {new TemperatureRange(101, 300), new[] {Tuple.Create(180, true), Tuple.Create(180, false), Tuple.Create(465, true), Tuple.Create(930, true), Tuple.Create(1395, true), Tuple.Create(2330, true)}}
                };

            protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits =>
                new[] {Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(600, true)};

            protected override int[] BellowsAlloy20BackpressureLimits =>
                new[] {230, 230, 230, 230, 230, 415};

            internal static readonly ValveAndFlange Sl1 = new ValveAndFlange(
                size: RationalNumber.MixedNumber(1, 1, 2),
                pressureClass: (RationalNumber) 3,
                minimumSetPressure: 150,
                backpressure: 150,
                a1: RationalNumber.MixedNumber(5, 1, 8),
                a2: RationalNumber.MixedNumber(4, 7, 8),
                balBellowsAllowed: false
            );

            internal static readonly ValveAndFlange Sl2 = new ValveAndFlange(
                Sl1,
                pressureClass: null,
                a1: null,
                minimumSetPressure: 300,
                backpressure: null,
                a2: null,
                balBellowsAllowed: true
            );

            internal static readonly ValveAndFlange Sl3 = new ValveAndFlange(
                Sl2,
                size: (RationalNumber) 2,
                a1: null,
                minimumSetPressure: null,
                pressureClass: null,
                a2: null,
                balBellowsAllowed: false
            );

            internal static readonly ValveAndFlange Sl4 = new ValveAndFlange(
                Sl3,
                pressureClass: null,
                a1: RationalNumber.MixedNumber(6, 1, 16),
                minimumSetPressure: 600,
                backpressure: null,
                a2: RationalNumber.MixedNumber(6, 3, 8)
            );

            internal static readonly ValveAndFlange Sl5 = new ValveAndFlange(
                Sl4,
                pressureClass: null,
                a1: null,
                minimumSetPressure: 900,
                backpressure: null,
                a2: null
            );

            internal static readonly ValveAndFlange Sl6 = new ValveAndFlange(
                Sl5,
                pressureClass: null,
                a1: null,
                minimumSetPressure: 1500,
                backpressure: 300,
                a2: null
            );

            internal static readonly ValveAndFlange Sl4CM = new ValveAndFlange(
                Sl3,
                pressureClass: null,
                a1: null,
                minimumSetPressure: 600,
                backpressure: null,
                a2: null
            );

            internal static readonly ValveAndFlange Po1S = Sl1;

            internal static readonly ValveAndFlange Po2S = new ValveAndFlange(
                Sl2,
                pressureClass: null,
                a1: null,
                minimumSetPressure: null,
                backpressure: null,
                a2: null,
                balBellowsAllowed: false
            );

            internal static readonly ValveAndFlange Po3S = new ValveAndFlange(
                Po2S,
                pressureClass: null,
                a1: null,
                minimumSetPressure: 600,
                backpressure: null,
                a2: null
            );

            internal static readonly ValveAndFlange Po4S = new ValveAndFlange(
                Po3S,
                pressureClass: null,
                minimumSetPressure: 900,
                backpressure: 300,
                a1: RationalNumber.MixedNumber(6, 3, 8),
                a2: RationalNumber.MixedNumber(6, 3, 4)
            );

            internal static readonly ValveAndFlange Po5S = new ValveAndFlange(
                Po4S,
                pressureClass: null,
                a1: null,
                minimumSetPressure: 1500,
                backpressure: null,
                a2: null
            );

            internal static readonly ValveAndFlange Po6S = new ValveAndFlange(
                Po5S,
                pressureClass: null,
                a1: null,
                minimumSetPressure: 2500,
                backpressure: null,
                a2: null
            );

            internal static readonly ValveAndFlange Po1B = new ValveAndFlange(
                Po1S,
                size: (RationalNumber) 2,
                pressureClass: null,
                minimumSetPressure: null,
                backpressure: null,
                a1: RationalNumber.MixedNumber(5, 3, 8),
                a2: null
            );

            internal static readonly ValveAndFlange Po2B = new ValveAndFlange(
                Po1B,
                pressureClass: null,
                a1: null,
                minimumSetPressure: 300,
                backpressure: null,
                a2: null
            );


            internal static readonly ValveAndFlange Po3B = new ValveAndFlange(
                Po1B,
                pressureClass: null,
                a1: null,
                minimumSetPressure: 600,
                backpressure: null,
                a2: null
            );


            internal static readonly ValveAndFlange Po4B = new ValveAndFlange(
                Po4S,
                size: (RationalNumber) 2,
                pressureClass: null,
                minimumSetPressure: null,
                backpressure: null,
                a1: RationalNumber.MixedNumber(6, 9, 16),
                a2: null
            );


            internal static readonly ValveAndFlange Po5B = new ValveAndFlange(
                Po4B,
                pressureClass: null,
                a1: null,
                minimumSetPressure: 1500,
                backpressure: null,
                a2: null
            );

            internal static readonly ValveAndFlange Po6B = new ValveAndFlange(
                Po5B,
                pressureClass: null,
                minimumSetPressure: 2500,
                backpressure: null,
                a1: (RationalNumber) 7,
                a2: null
            );

            internal override ValveAndFlange[] PoValveAndFlanges =>
                new ValveAndFlange[0];

            internal override int[] PoSetIndices =>
                new int[0];

            internal override int[] PoBackIndices =>
                new int[0];

            internal override Node2 PilotOperated => ((ApiTables7thEd) _parent)._G.PilotOperated;
        }
    }
}
