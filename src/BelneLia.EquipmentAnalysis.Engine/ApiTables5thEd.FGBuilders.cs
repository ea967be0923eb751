/*
 * Defines two sets of lookup data for valve selection, one per nested builder, each indexed by
 * body material. Each material has a list of ValveAndFlange entries and a table of set-pressure
 * limits in temperature bands, plus conventional and bellows backpressure limits. Within a
 * material, each limit array has one value per entry in that material's valve list, in the same
 * order. Pilot-operated data is partly forwarded from the parent: FBuilder forwards all three
 * pilot-operated lists to the parent's _D member. GBuilder defines its own valve and set-index
 * lists, and on first read copies two material entries from the parent's _F member.
 */
using System;
using BelneLia.EquipmentAnalysis.Infrastructure;
using BelneLia.EquipmentAnalysis.Resources;

namespace BelneLia.EquipmentAnalysis.Engine
{
    public partial class ApiTables5thEd : ApiTables
    {
        internal partial class FBuilder : Node1Builder
        {
            /// <summary>
            /// Sl1 is the root of a chain, with sizes 1 1/2 inlet and 2 outlet and center-to-face 4
            /// 7/8 and 4 3/4. Each of Sl2 to Sl7 is built from the entry above it plus named
            /// changes. Static field initializers run in textual order, so each entry must stay
            /// below the one it copies, or it would be handed null.
            /// </summary>
            internal static readonly ValveAndFlange Sl1 = new ValveAndFlange(
                inletSize: RationalNumber.MixedNumber(1, 1, 2),
                outletSize: 2,
                inletFlange: 150,
                outletFlange: 150,
                inletCenterToFace: RationalNumber.MixedNumber(4, 7, 8),
                outletCenterToFace: RationalNumber.MixedNumber(4, 3, 4),
                isLightWeight: false);
            
            /// <summary>
            /// Relative to Sl1, this raises the inlet flange to 300 and sets the lightweight flag.
            /// It passes null for both center-to-face values, and the ValveAndFlange constructor
            /// decides what that null means.
            /// </summary>
            internal static readonly ValveAndFlange Sl2 = new ValveAndFlange(
                Sl1,
                inletFlange: 300,
                inletCenterToFace: null,
                outletCenterToFace: null,
                isLightWeight: true);
            
            /// <summary>
            /// Passes null for the outlet size and both flanges but gives a concrete outlet
            /// center-to-face of 6 and clears the lightweight flag again.
            /// </summary>
            internal static readonly ValveAndFlange Sl3 = new ValveAndFlange(
                Sl2,
                outletSize: null,
                inletFlange: null,
                outletFlange: null,
                outletCenterToFace: 6,
                isLightWeight: false);
            
            /// <summary>
            /// Differs from Sl3 only in the 600 inlet flange.
            /// </summary>
            internal static readonly ValveAndFlange Sl4 = new ValveAndFlange(
                Sl3,
                inletFlange: 600);
            
            /// <summary>
            /// Moves to a 3 outlet with a 900 inlet and 300 outlet flange, and an outlet
            /// center-to-face of 6 1/2.
            /// </summary>
            internal static readonly ValveAndFlange Sl5 = new ValveAndFlange(
                Sl4,
                outletSize: 3,
                inletFlange: 900,
                outletFlange: 300,
                outletCenterToFace: RationalNumber.MixedNumber(6, 1, 2));
            
            internal static readonly ValveAndFlange Sl6 = new ValveAndFlange(
                Sl5,
                inletFlange: 1500);
            
            /// <summary>
            /// The last entry in the chain has a 2500 inlet flange, and both center-to-face values
            /// change to 5 1/2 and 7.
            /// </summary>
            internal static readonly ValveAndFlange Sl7 = new ValveAndFlange(
                Sl6,
                inletFlange: 2500,
                inletCenterToFace: RationalNumber.MixedNumber(5, 1, 2),
                outletCenterToFace: 7);

            /// <summary>
            /// Each row maps a temperature band to one tuple per valve in the carbon-steel list, in
            /// list order. The bands -20..100, 101..450 and 451..800 meet at whole degrees. For
            /// example, 300 falls in the 101..450 row, and its third value, 615, belongs to the
            /// third valve of the list. Every tuple here carries true.
            /// </summary>
            protected override NodeA3Values SlCarbonSteelSetPressureLimits
            {
                // Each read builds a new table, so a caller that changes the result does not
                // affect later reads.
                get
                {
                    var limits = new NodeA3Values();
                    limits.Add(new TemperatureRange( -20, 100), new[] { Tuple.Create( 285, true), Tuple.Create( 285, true), Tuple.Create( 740, true), Tuple.Create( 1480, true), Tuple.Create( 2220, true), Tuple.Create( 3705, true), Tuple.Create( 5000, true) });
                    limits.Add(new TemperatureRange( 101, 450), new[] { Tuple.Create( 185, true), Tuple.Create( 285, true), Tuple.Create( 615, true), Tuple.Create( 1235, true), Tuple.Create( 1845, true), Tuple.Create( 3080, true), Tuple.Create( 5000, true) });
                    limits.Add(new TemperatureRange( 451, 800), new[] { Tuple.Create(  80, true), Tuple.Create( 285, true), Tuple.Create( 410, true), Tuple.Create(  825, true), Tuple.Create( 1235, true), Tuple.Create( 2060, true), Tuple.Create( 3430, true) });
                    return limits;
                }
            }
            /// <summary>
            /// Follows the same per-valve order as the set-pressure rows: 285 for the first four
            /// valves and 740 for the last three.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits
            { get { return new[] { Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(740, true), Tuple.Create(740, true), Tuple.Create(740, true) }; } }
            /// <summary>
            /// Bellows limits are plain integers with no flag, one per valve, and are lower than
            /// the conventional values in each position.
            /// </summary>
            protected override int[] BellowsCarbonSteelBackpressureLimits { get { return new[] { 230, 230, 230, 230, 500, 500, 500 }; } }
            
            /// <summary>
            /// Chrome-moly covers only Sl3 to Sl7, so every chrome-moly limit array below has five
            /// values instead of seven.
            /// </summary>
            protected override ValveAndFlange[] SlChromeMolyVafs { get { return new[] { Sl3, Sl4, Sl5, Sl6, Sl7 }; } }
            protected override NodeA3Values SlChromeMolySetPressureLimits
            {
                get
                {
                    var limits = new NodeA3Values();
                    // The lower bound comes from ChromeMolyMinTemperature rather than a literal,
                    // and the next band starts at 801.
                    limits.Add(new TemperatureRange( ChromeMolyMinTemperature, 800), new[] { Tuple.Create( 510, true), Tuple.Create( 1015, true), Tuple.Create( 1525, true), Tuple.Create( 2540, true), Tuple.Create( 4230, true) });
                    limits.Add(new TemperatureRange( 801, 1000),                     new[] { Tuple.Create( 215, true), Tuple.Create(  430, true), Tuple.Create(  650, true), Tuple.Create( 1080, true), Tuple.Create( 1800, true) });
                    return limits;
                }
            }
            /// <summary>
            /// There are five values to match the five chrome-moly valves: 285 for Sl3 and Sl4, 740
            /// from Sl5 on.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits { get { return new[] { Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(740, true), Tuple.Create(740, true), Tuple.Create(740, true) }; } }
            protected override int[] BellowsChromeMolyBackpressureLimits { get { return new[] { 230, 230, 500, 500, 500 }; } }
            
            protected override ValveAndFlange[] SlAusteniticVafs { get { return new[] { Sl1, Sl2, Sl3, Sl4, Sl5, Sl6, Sl7 }; } }
            protected override NodeA3Values SlAusteniticSetPressureLimits
            {
                get
                {
                    var limits = new NodeA3Values();
                    // Austenitic rows span five bands from -450 to 1000. The lowest band differs
                    // from -75..100 only in its last two columns, 2200 and 3400 against 3600 and
                    // 5000.
                    limits.Add(new TemperatureRange( -450,   -76), new[] { Tuple.Create( 275, true), Tuple.Create( 275, true), Tuple.Create( 720, true), Tuple.Create( 1440, true), Tuple.Create( 2160, true), Tuple.Create( 2200, true), Tuple.Create( 3400, true) });
                    limits.Add(new TemperatureRange(  -75,   100), new[] { Tuple.Create( 275, true), Tuple.Create( 275, true), Tuple.Create( 720, true), Tuple.Create( 1440, true), Tuple.Create( 2160, true), Tuple.Create( 3600, true), Tuple.Create( 5000, true) });
                    limits.Add(new TemperatureRange(  101,   450), new[] { Tuple.Create( 180, true), Tuple.Create( 180, true), Tuple.Create( 495, true), Tuple.Create(  975, true), Tuple.Create( 1485, true), Tuple.Create( 2480, true), Tuple.Create( 4130, true) });
                    limits.Add(new TemperatureRange(  451,   800), new[] { Tuple.Create(  80, true), Tuple.Create(  80, true), Tuple.Create( 420, true), Tuple.Create(  845, true), Tuple.Create( 1265, true), Tuple.Create( 2110, true), Tuple.Create( 3520, true) });
                    limits.Add(new TemperatureRange(  801,  1000), new[] { Tuple.Create(  20, true), Tuple.Create(  20, true), Tuple.Create( 350, true), Tuple.Create(  700, true), Tuple.Create( 1050, true), Tuple.Create( 1750, true), Tuple.Create( 2915, true) });
                    return limits;
                }
            }
            /// <summary>
            /// Unlike carbon steel, the last valve gets 720 rather than repeating the 600 of the
            /// two before it.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits { get { return new[] { Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(600, true), Tuple.Create(600, true), Tuple.Create(720, true) }; } }
            protected override int[] BellowsAusteniticBackpressureLimits { get { return new[] { 230, 230, 230, 230, 500, 500, 500 }; } }
            
            /// <summary>
            /// Nickel-copper covers only Sl1 to Sl4, so its arrays hold four values.
            /// </summary>
            protected override ValveAndFlange[] SlNiCuVafs { get { return new[] { Sl1, Sl2, Sl3, Sl4 }; } }
            protected override NodeA3Values SlNiCuSetPressureLimits
            {
                get
                {
                    var limits = new NodeA3Values();
                    // There is a single band, -20..600, so this table has no row for temperatures
                    // outside it.
                    limits.Add(new TemperatureRange( -20, 600), new[] { Tuple.Create( 140, true), Tuple.Create( 140, true), Tuple.Create( 360, true), Tuple.Create( 720, true) });
                    return limits;
                }
            }
            protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits { get { return new[] { Tuple.Create(140, true), Tuple.Create(140, true), Tuple.Create(140, true), Tuple.Create(140, true) }; } }
            /// <summary>
            /// For this material the bellows limits equal the conventional ones, 140 throughout.
            /// </summary>
            protected override int[] BellowsNiCuBackpressureLimits { get { return new[] { 140, 140, 140, 140 }; } }
            
            /// <summary>
            /// Alloy 20 uses all seven valves but only two bands, up to 300.
            /// </summary>
            protected override ValveAndFlange[] SlAlloy20Vafs { get { return new[] { Sl1, Sl2, Sl3, Sl4, Sl5, Sl6, Sl7 }; } }
            protected override NodeA3Values SlAlloy20SetPressureLimits
            {
                get
                {
                    var limits = new NodeA3Values();
                    limits.Add(new TemperatureRange( -20, 100), new[] { Tuple.Create( 230, true), Tuple.Create( 230, true), Tuple.Create(  600, true), Tuple.Create( 1200, true), Tuple.Create( 1800, true), Tuple.Create( 3000, true), Tuple.Create( 5000, true) });
                    limits.Add(new TemperatureRange( 101, 300), new[] { Tuple.Create( 180, true), Tuple.Create( 180, true), Tuple.Create(  465, true), Tuple.Create(  930, true), Tuple.Create( 1395, true), Tuple.Create( 2330, true), Tuple.Create( 3880, true) });
                    return limits;
                }
            }
            protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits { get { return new[] { Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(600, true), Tuple.Create(600, true), Tuple.Create(600, true) }; } }
            protected override int[] BellowsAlloy20BackpressureLimits { get { return new[] { 230, 230, 230, 230, 500, 500, 500 }; } }

            /// <summary>
            /// FBuilder keeps no pilot-operated lists of its own and returns the parent's _D lists.
            /// The cast requires the parent to be an ApiTables5thEd; any other parent makes the
            /// read throw InvalidCastException.
            /// </summary>
            internal override ValveAndFlange[] PoValveAndFlanges { get { return ((ApiTables5thEd)_parent)._D.PoValveAndFlanges; } }
            internal override int[] PoSetIndices { get { return ((ApiTables5thEd)_parent)._D.PoSetIndices; } }
            internal override int[] PoBackIndices { get { return ((ApiTables5thEd)_parent)._D.PoBackIndices; } }
        }
        
        internal partial class GBuilder : Node1Builder
        {
            /// <summary>
            /// Set on the first read of PilotOperated so that the copy of entries from the parent
            /// happens only once.
            /// </summary>
            private bool _updatedPilotOperated;
            
            /// <summary>
            /// GBuilder keeps the parent through the base constructor, and its pilot-operated
            /// getters read the parent's _D and _F members later.
            /// </summary>
            public GBuilder(ApiTables parent) : base(parent, false) { }

            /// <summary>
            /// GBuilder lists its carbon-steel valves here, while FBuilder declares no carbon-steel
            /// valve list in this part.
            /// </summary>
            protected override ValveAndFlange[] SlCarbonSteelVafs { get { return new[] { Sl1, Sl2, Sl3, Sl4, Sl5, Sl6, Sl7 }; } }
            protected override NodeA3Values SlCarbonSteelSetPressureLimits
            {
                get
                {
                    var limits = new NodeA3Values();
                    // Compared with FBuilder's table, the last value in the two lower bands is
                    // 3705 instead of 5000; the 451..800 band is identical.
                    limits.Add(new TemperatureRange( -20, 100), new[] { Tuple.Create( 285, true), Tuple.Create( 285, true), Tuple.Create( 740, true), Tuple.Create( 1480, true), Tuple.Create( 2220, true), Tuple.Create( 3705, true), Tuple.Create( 3705, true) });
                    limits.Add(new TemperatureRange( 101, 450), new[] { Tuple.Create( 185, true), Tuple.Create( 285, true), Tuple.Create( 615, true), Tuple.Create( 1235, true), Tuple.Create( 1845, true), Tuple.Create( 3080, true), Tuple.Create( 3705, true) });
                    limits.Add(new TemperatureRange( 451, 800), new[] { Tuple.Create(  80, true), Tuple.Create( 285, true), Tuple.Create( 410, true), Tuple.Create(  825, true), Tuple.Create( 1235, true), Tuple.Create( 2060, true), Tuple.Create( 3430, true) });
                    return limits;
                }
            }
            /// <summary>
            /// The conventional carbon-steel limits are identical to FBuilder's.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits
            { get { return new[] { Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(740, true), Tuple.Create(740, true), Tuple.Create(740, true) }; } }
            /// <summary>
            /// Bellows limits use 470 where FBuilder uses 500 for the last three valves, and the
            /// same 470 appears for the other materials below.
            /// </summary>
            protected override int[] BellowsCarbonSteelBackpressureLimits { get { return new[] { 230, 230, 230, 230, 470, 470, 470 }; } }
            
            protected override ValveAndFlange[] SlChromeMolyVafs { get { return new[] { Sl3, Sl4, Sl5, Sl6, Sl7 }; } }
            protected override NodeA3Values SlChromeMolySetPressureLimits
            {
                get
                {
                    var limits = new NodeA3Values();
                    // The last chrome-moly valve is capped at 3705 in the lower band, against 4230
                    // in FBuilder; the 801..1000 band is the same.
                    limits.Add(new TemperatureRange( ChromeMolyMinTemperature, 800), new[] { Tuple.Create( 510, true), Tuple.Create( 1015, true), Tuple.Create( 1525, true), Tuple.Create( 2540, true), Tuple.Create( 3705, true) });
                    limits.Add(new TemperatureRange( 801, 1000),                     new[] { Tuple.Create( 215, true), Tuple.Create(  430, true), Tuple.Create(  650, true), Tuple.Create( 1080, true), Tuple.Create( 1800, true) });
                    return limits;
                }
            }
            /// <summary>
            /// The conventional chrome-moly limits match FBuilder's.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits { get { return new[] { Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(740, true), Tuple.Create(740, true), Tuple.Create(740, true) }; } }
            protected override int[] BellowsChromeMolyBackpressureLimits { get { return new[] { 230, 230, 470, 470, 470 }; } }

            protected override ValveAndFlange[] SlAusteniticVafs { get { return new[] { Sl1, Sl2, Sl3, Sl4, Sl5, Sl6, Sl7 }; } }
            protected override NodeA3Values SlAusteniticSetPressureLimits
            {
                get
                {
                    var limits = new NodeA3Values();
                    // The top two columns are lower than FBuilder's here: 2450 and 2600 in this
                    // band, and the last value is 3600 in the -75..100 and 101..450 bands.
                    limits.Add(new TemperatureRange( -450,   -76), new[] { Tuple.Create( 275, true), Tuple.Create( 275, true), Tuple.Create( 720, true), Tuple.Create( 1440, true), Tuple.Create( 2160, true), Tuple.Create( 2450, true), Tuple.Create( 2600, true) });
                    limits.Add(new TemperatureRange(  -75,   100), new[] { Tuple.Create( 275, true), Tuple.Create( 275, true), Tuple.Create( 720, true), Tuple.Create( 1440, true), Tuple.Create( 2160, true), Tuple.Create( 3600, true), Tuple.Create( 3600, true) });
                    limits.Add(new TemperatureRange(  101,   450), new[] { Tuple.Create( 180, true), Tuple.Create( 180, true), Tuple.Create( 495, true), Tuple.Create(  975, true), Tuple.Create( 1485, true), Tuple.Create( 2480, true), Tuple.Create( 3600, true) });
                    limits.Add(new TemperatureRange(  451,   800), new[] { Tuple.Create(  80, true), Tuple.Create(  80, true), Tuple.Create( 420, true), Tuple.Create(  845, true), Tuple.Create( 1265, true), Tuple.Create( 2110, true), Tuple.Create( 3520, true) });
                    limits.Add(new TemperatureRange(  801,  1000), new[] { Tuple.Create(  20, true), Tuple.Create(  20, true), Tuple.Create( 350, true), Tuple.Create(  700, true), Tuple.Create( 1050, true), Tuple.Create( 1750, true), Tuple.Create( 2915, true) });
                    return limits;
                }
            }
            /// <summary>
            /// The conventional austenitic limits match FBuilder's, including 720 for the last
            /// valve.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits { get { return new[] { Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(600, true), Tuple.Create(600, true), Tuple.Create(720, true) }; } }
            protected override int[] BellowsAusteniticBackpressureLimits { get { return new[] { 230, 230, 230, 230, 470, 470, 470 }; } }

            protected override ValveAndFlange[] SlNiCuVafs { get { return new[] { Sl1, Sl2, Sl3, Sl4 }; } }
            /// <summary>
            /// The nickel-copper tables match FBuilder's exactly.
            /// </summary>
            protected override NodeA3Values SlNiCuSetPressureLimits
            {
                get
                {
                    var limits = new NodeA3Values();
                    limits.Add(new TemperatureRange( -20, 600), new[] { Tuple.Create( 140, true), Tuple.Create( 140, true), Tuple.Create( 360, true), Tuple.Create( 720, true) });
                    return limits;
                }
            }
            protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits { get { return new[] { Tuple.Create(140, true), Tuple.Create(140, true), Tuple.Create(140, true), Tuple.Create(140, true) }; } }
            protected override int[] BellowsNiCuBackpressureLimits { get { return new[] { 140, 140, 140, 140 }; } }
            
            protected override ValveAndFlange[] SlAlloy20Vafs { get { return new[] { Sl1, Sl2, Sl3, Sl4, Sl5, Sl6, Sl7 }; } }
            /// <summary>
            /// The Alloy 20 set-pressure rows match FBuilder's exactly.
            /// </summary>
            protected override NodeA3Values SlAlloy20SetPressureLimits
            {
                get
                {
                    var limits = new NodeA3Values();
                    limits.Add(new TemperatureRange( -20, 100), new[] { Tuple.Create( 230, true), Tuple.Create( 230, true), Tuple.Create(  600, true), Tuple.Create( 1200, true), Tuple.Create( 1800, true), Tuple.Create( 3000, true), Tuple.Create( 5000, true) });
                    limits.Add(new TemperatureRange( 101, 300), new[] { Tuple.Create( 180, true), Tuple.Create( 180, true), Tuple.Create(  465, true), Tuple.Create(  930, true), Tuple.Create( 1395, true), Tuple.Create( 2330, true), Tuple.Create( 3880, true) });
                    return limits;
                }
            }
            protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits { get { return new[] { Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(600, true), Tuple.Create(600, true), Tuple.Create(600, true) }; } }
            /// <summary>
            /// Only the bellows values differ from FBuilder for Alloy 20, 470 instead of 500.
            /// </summary>
            protected override int[] BellowsAlloy20BackpressureLimits { get { return new[] { 230, 230, 230, 230, 470, 470, 470 }; } }
            
            /// <summary>
            /// There are twelve entries: the six S entries followed by the six B entries in the
            /// same numeric order.
            /// </summary>
            internal override ValveAndFlange[] PoValveAndFlanges { get { return new[] { Po1S, Po2S, Po3S, Po4S, Po5S, Po6S, Po1B, Po2B, Po3B, Po4B, Po5B, Po6B }; } }
            /// <summary>
            /// Runs parallel to PoValveAndFlanges: position i maps to index i for the S half and i
            /// minus 6 for the B half, so Po1S and Po1B both use index 0. Both arrays must keep the
            /// same length and order.
            /// </summary>
            internal override int[] PoSetIndices { get { return new[] { 0, 1, 2, 3, 4, 5, 0, 1, 2, 3, 4, 5 }; } }
            /// <summary>
            /// Unlike the other two pilot-operated lists, the back indices are still taken from the
            /// parent's _D member, with the same cast requirement as in FBuilder.
            /// </summary>
            internal override int[] PoBackIndices { get { return ((ApiTables5thEd) _parent)._D.PoBackIndices; } }
            
            /// <summary>
            /// Returns PilotOperatedEncapsulated after merging two material entries from the parent
            /// into it once.
            /// </summary>
            internal override Node2 PilotOperated
            {
                get
                {
                    // After the first read, this returns the same object without copying again.
                    if(_updatedPilotOperated) return PilotOperatedEncapsulated;
                    
                    // The flag is set before the copies run. If reading the parent's _F member
                    // throws, later reads therefore return the object without the two entries.
                    _updatedPilotOperated = true;
                    // Only the Austenitic and NickelCopper entries are replaced from the parent's
                    // _F.PilotOperated; every other material keeps whatever
                    // PilotOperatedEncapsulated already held.
                    PilotOperatedEncapsulated[ApiValveMaterial.Austenitic] = ((ApiTables5thEd) _parent)._F.PilotOperated[ApiValveMaterial.Austenitic];
                    PilotOperatedEncapsulated[ApiValveMaterial.NickelCopper] = ((ApiTables5thEd) _parent)._F.PilotOperated[ApiValveMaterial.NickelCopper];
                    
                    return PilotOperatedEncapsulated;
                }
            }
        }
    }
}
