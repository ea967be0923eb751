/*
 * Defines static data for RBuilder and TBuilder in the 7th-edition tables. Each builder declares
 * its valve-and-flange combinations as static instances, most built from an earlier one with a few
 * named values changed. TBuilder hands Node1Builder parallel arrays for each material: every
 * set-pressure row and backpressure array has one entry per combination, in the same order. Both
 * builders also override PilotOperated. On its first read it writes extra Po3 entries into
 * PilotOperatedEncapsulated, keyed by material, temperature range and combination, and sets a flag
 * so the writes happen only once.
 */
using System;
using BelneLia.EquipmentAnalysis.Infrastructure;
using BelneLia.EquipmentAnalysis.Resources;

namespace BelneLia.EquipmentAnalysis.Engine
{
   public partial class ApiTables7thEd : ApiTables
   {
      internal partial class RBuilder : Node1Builder
      {
         /// <summary>
         /// Sl1 is the same instance QBuilder holds. Sl2 through Sl4 each start from the previous
         /// combination and pass only the named arguments, so a change to an earlier declaration
         /// carries into every combination built from it.
         /// </summary>
         internal static readonly ValveAndFlange Sl1 = QBuilder.Sl1;
         internal static readonly ValveAndFlange Sl2 = new ValveAndFlange(Sl1, inletFlange: 300, isLightWeight: true);
         /// <summary>
         /// Sl3 passes isLightWeight false, so Sl2 is the only light-weight member of this chain,
         /// and Sl4 starts from Sl3.
         /// </summary>
         internal static readonly ValveAndFlange Sl3 = new ValveAndFlange(Sl2, outletSize: 10, 
            outletCenterToFace: RationalNumber.MixedNumber(10, 1, 2), isLightWeight: false);
         internal static readonly ValveAndFlange Sl4 = new ValveAndFlange(Sl3, inletFlange: 600);

         /// <summary>
         /// Po1 is the same object as Sl1. Po2 starts from the light-weight Sl2 but clears the
         /// flag. Po3 starts from Po2 with a 600 inlet flange and a 9 11/16 inlet center-to-face.
         /// </summary>
         internal static readonly ValveAndFlange Po1 = Sl1;
         internal static readonly ValveAndFlange Po2 = new ValveAndFlange(Sl2, isLightWeight: false);
         internal static readonly ValveAndFlange Po3 = new ValveAndFlange(Po2, inletFlange: 600, 
            inletCenterToFace: RationalNumber.MixedNumber(9, 11, 16));

         /// <summary>
         /// Patches the pilot-operated table in place on the first read. The flag is set before any
         /// write, so if a write throws, later reads skip the patch and return the table as it
         /// stands.
         /// </summary>
         internal override Node2 PilotOperated
         {
            get
            {
               if (!_updatedPilotOperated)
               {
                  _updatedPilotOperated = true;
                  // The ranges for one material adjoin without a whole-degree gap. For example,
                  // Austenitic runs -450 to -21, then -20 to 100.
                  PilotOperatedEncapsulated[ApiValveMaterial.Austenitic].A3[new TemperatureRange(-450, -21)][Po3]
                     = Tuple.Create(985, false);
                  // One range object is shared by the four materials in the -20 to 100 band, then
                  // reassigned for the 101 to 500 band.
                  var temperatureRange = new TemperatureRange(-20, 100);
                  PilotOperatedEncapsulated[ApiValveMaterial.CarbonSteel].A3[temperatureRange][Po3]
                     = Tuple.Create(1020, false);
                  PilotOperatedEncapsulated[ApiValveMaterial.Austenitic].A3[temperatureRange][Po3]
                     = Tuple.Create(985, false);
                  PilotOperatedEncapsulated[ApiValveMaterial.NickelCopper].A3[temperatureRange][Po3]
                     = Tuple.Create(820, false);
                  PilotOperatedEncapsulated[ApiValveMaterial.Alloy20].A3[temperatureRange][Po3]
                     = Tuple.Create(820, false);
                  temperatureRange = new TemperatureRange(101, 500);
                  PilotOperatedEncapsulated[ApiValveMaterial.CarbonSteel].A3[temperatureRange][Po3]
                     = Tuple.Create(1020, false);
                  PilotOperatedEncapsulated[ApiValveMaterial.NickelCopper].A3[temperatureRange][Po3]
                     = Tuple.Create(820, false);
                  // Alloy20's upper band stops at 300 instead of 500, the same upper bound as
                  // TBuilder's Alloy20 set-pressure table.
                  PilotOperatedEncapsulated[ApiValveMaterial.Alloy20].A3[new TemperatureRange(101, 300)][Po3]
                     = Tuple.Create(820, false);
               }

               // The first read and every later read return the same PilotOperatedEncapsulated
               // instance.
               return PilotOperatedEncapsulated;
            }
         }
      }

      internal class TBuilder : Node1Builder
      {
         public TBuilder(ApiTables parent) : base(parent, true)
         {
         }

         /// <summary>
         /// Sl1 is the root of this builder's chain. Sl2 raises the inlet flange to 300, Sl3 raises
         /// it to 600, and Sl2Lw is Sl2 marked light weight.
         /// </summary>
         internal static readonly ValveAndFlange Sl1 = new ValveAndFlange(8, 10, 150, 150, RationalNumber.MixedNumber(10, 7, 8),
            11);
         internal static readonly ValveAndFlange Sl2 = new ValveAndFlange(Sl1, inletFlange: 300);
         internal static readonly ValveAndFlange Sl2Lw = new ValveAndFlange(Sl2, isLightWeight: true);
         internal static readonly ValveAndFlange Sl3 = new ValveAndFlange(Sl2, inletFlange: 600);
         /// <summary>
         /// Each of these getters builds new arrays on every read. The carbon-steel lists pair by
         /// position over -20 to 800: Sl1 gets set pressure 65 and backpressure 30, Sl2Lw 65 and
         /// 30, Sl2 120 and 60, and Sl3 300 and 100.
         /// </summary>
         protected override ValveAndFlange[] SlCarbonSteelVafs => new[] { Sl1, Sl2Lw, Sl2, Sl3 };
         protected override NodeA3Values SlCarbonSteelSetPressureLimits => new NodeA3Values
         {
            {
               new TemperatureRange(-20, 800),
               new[] { Tuple.Create(65, false), Tuple.Create(65, false), Tuple.Create(120, false), Tuple.Create(300, false) }
            }
         };
         /// <summary>
         /// The conventional limits hold the same numbers as the bellows ones, with a false flag
         /// added to each.
         /// </summary>
         protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits => 
            new[] { Tuple.Create(30, false), Tuple.Create(30, false), Tuple.Create(60, false), Tuple.Create(100, false) };
         protected override int[] BellowsCarbonSteelBackpressureLimits => new[] { 30, 30, 60, 100 };

         /// <summary>
         /// Chrome-moly covers only Sl2 and Sl3. Above 800 their set pressures drop to 100 and 215,
         /// and Sl2's 100 carries a true flag.
         /// </summary>
         protected override ValveAndFlange[] SlChromeMolyVafs => new[] { Sl2, Sl3 };
         protected override NodeA3Values SlChromeMolySetPressureLimits => new NodeA3Values
         {
            {
               new TemperatureRange(ChromeMolyMinTemperature, 800),
               new[] { Tuple.Create(120, false), Tuple.Create(300, false) }
            },
            {
               new TemperatureRange(801, 1000),
               new[] { Tuple.Create(100, true), Tuple.Create(215, false) }
            }
         };
         protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits => 
            new[] { Tuple.Create(60, false), Tuple.Create(100, false) };
         protected override int[] BellowsChromeMolyBackpressureLimits => new[] { 60, 100 };

         /// <summary>
         /// Austenitic omits Sl3. Its three bands meet at -76/-75 and 800/801, leaving no
         /// whole-degree gap from -450 to 1000.
         /// </summary>
         protected override ValveAndFlange[] SlAusteniticVafs => new[] { Sl1, Sl2Lw, Sl2 };
         protected override NodeA3Values SlAusteniticSetPressureLimits => new NodeA3Values
         {
            {
               new TemperatureRange(-450, -76),
               new[] { Tuple.Create(50, false), Tuple.Create(50, false), Tuple.Create(65, false) }
            },
            {
               new TemperatureRange(-75, 800),
               new[] { Tuple.Create(65, false), Tuple.Create(65, false), Tuple.Create(120, false) }
            },
            {
               new TemperatureRange(801, 1000),
               new[] { Tuple.Create(20, false), Tuple.Create(65, false), Tuple.Create(120, false) }
            }
         };
         protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits => 
            new[] { Tuple.Create(30, false), Tuple.Create(30, false), Tuple.Create(60, false) };
         protected override int[] BellowsAusteniticBackpressureLimits => new[] { 30, 30, 60 };

         /// <summary>
         /// NickelCopper reuses the Austenitic list and backpressures through forwarding getters,
         /// and Alloy20 forwards to NickelCopper. A change to the Austenitic arrays therefore
         /// changes all three materials; only their set-pressure tables differ.
         /// </summary>
         protected override ValveAndFlange[] SlNiCuVafs => SlAusteniticVafs;
         /// <summary>
         /// NickelCopper tops out at 900, and in that top band Sl1 drops to 50 with a true flag.
         /// </summary>
         protected override NodeA3Values SlNiCuSetPressureLimits => new NodeA3Values
         {
            {
               new TemperatureRange(-20, 800),
               new[] { Tuple.Create(65, false), Tuple.Create(65, false), Tuple.Create(120, false) }
            },
            {
               new TemperatureRange(801, 900),
               new[] { Tuple.Create(50, true), Tuple.Create(65, false), Tuple.Create(120, false) }
            }
         };
         protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits => ConventionalAusteniticBackpressureLimits;
         protected override int[] BellowsNiCuBackpressureLimits => BellowsAusteniticBackpressureLimits;

         protected override ValveAndFlange[] SlAlloy20Vafs => SlNiCuVafs;
         protected override NodeA3Values SlAlloy20SetPressureLimits => new NodeA3Values
         {
            {
               new TemperatureRange(-20, 300),
               new[] { Tuple.Create(65, false), Tuple.Create(65, false), Tuple.Create(120, false) }
            }
         };
         protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits => ConventionalNiCuBackpressureLimits;
         protected override int[] BellowsAlloy20BackpressureLimits => BellowsNiCuBackpressureLimits;

         /// <summary>
         /// Po1 and Po2 are the same objects as Sl1 and Sl2. Po3 is Sl3 with an 11 11/16 inlet
         /// center-to-face.
         /// </summary>
         internal static readonly ValveAndFlange Po1 = Sl1;
         internal static readonly ValveAndFlange Po2 = Sl2;
         internal static readonly ValveAndFlange Po3 = new ValveAndFlange(Sl3, 
            inletCenterToFace: RationalNumber.MixedNumber(11, 11, 16));

         /// <summary>
         /// PoSetIndices and PoBackIndices each hold one entry per element of this array.
         /// </summary>
         internal override ValveAndFlange[] PoValveAndFlanges => new[] {Po1, Po2, Po3};
         internal override int[] PoSetIndices => new[] { 0, 1, 2 };
         internal override int[] PoBackIndices => new[] { 0, 0, 0 };

         /// <summary>
         /// This flag is per instance, so each TBuilder applies its Po3 patch once.
         /// </summary>
         private bool _updatedPilotOperated;
         /// <summary>
         /// The first read returns PilotOperatedEncapsulated directly, while later reads go through
         /// base.PilotOperated. The flag is set before the writes, so a write that throws is not
         /// retried.
         /// </summary>
         internal override Node2 PilotOperated
         {
            get
            {
               if (_updatedPilotOperated)
                  return base.PilotOperated;

               _updatedPilotOperated = true;
               PilotOperatedEncapsulated[ApiValveMaterial.Austenitic].A3[new TemperatureRange(-450, -21)][Po3]
                  = Tuple.Create(985, false);
               var temperatureRange = new TemperatureRange(-20, 100);
               PilotOperatedEncapsulated[ApiValveMaterial.CarbonSteel].A3[temperatureRange][Po3]
                  = Tuple.Create(985, false);
               // Unlike RBuilder, this builder also gives Austenitic an entry for 101 to 500, at
               // 950.
               PilotOperatedEncapsulated[ApiValveMaterial.Austenitic].A3[temperatureRange][Po3]
                  = Tuple.Create(950, false);
               PilotOperatedEncapsulated[ApiValveMaterial.NickelCopper].A3[temperatureRange][Po3]
                  = Tuple.Create(795, false);
               PilotOperatedEncapsulated[ApiValveMaterial.Alloy20].A3[temperatureRange][Po3]
                  = Tuple.Create(795, false);
               temperatureRange = new TemperatureRange(101, 500);
               PilotOperatedEncapsulated[ApiValveMaterial.CarbonSteel].A3[temperatureRange][Po3]
                  = Tuple.Create(985, false);
               PilotOperatedEncapsulated[ApiValveMaterial.Austenitic].A3[temperatureRange][Po3]
                  = Tuple.Create(950, false);
               PilotOperatedEncapsulated[ApiValveMaterial.NickelCopper].A3[temperatureRange][Po3]
                  = Tuple.Create(795, false);
               PilotOperatedEncapsulated[ApiValveMaterial.Alloy20].A3[new TemperatureRange(101, 300)][Po3]
                  = Tuple.Create(795, false);

               return PilotOperatedEncapsulated;
            }
         }
      }
   }
}
