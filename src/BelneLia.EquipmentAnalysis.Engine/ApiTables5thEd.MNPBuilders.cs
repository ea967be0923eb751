/*
 * Supplies the fixed data tables that three nested builders of ApiTables5thEd provide to their
 * Node1Builder base. Each builder's tables describe valve-and-flange combinations and, per valve
 * material, set-pressure limits by temperature band and conventional and bellows backpressure
 * limits. MBuilder here holds only static ValveAndFlange combinations. NBuilder and PBuilder
 * override the base's properties with per-material combination lists and limit tables whose widths
 * match those lists, plus three pilot-operated arrays that line up by position. PBuilder also
 * patches the assembled pilot-operated tree once, on the first read of PilotOperated.
 */
using System;
using System.Collections.Generic;
using BelneLia.EquipmentAnalysis.Infrastructure;
using BelneLia.EquipmentAnalysis.Resources;

namespace BelneLia.EquipmentAnalysis.Engine
{
	public partial class ApiTables5thEd : ApiTables
	{

		#region Mutable Nested Builder Classes

		internal partial class MBuilder : Node1Builder
		{
			/// <summary>
			/// Root entry built from seven positional values. Every other MBuilder entry derives
			/// from it, directly or through a chain, passing named arguments only for what differs.
			/// Static fields initialize in textual order, so a source entry must stay declared
			/// above the entries built from it; otherwise they would receive null.
			/// </summary>
			internal static readonly ValveAndFlange Sl1 = new ValveAndFlange(
				4, 6, 150, 150, 7,
				RationalNumber.MixedNumber(7, 1, 4), false);
			internal static readonly ValveAndFlange Sl2 = new ValveAndFlange(Sl1, inletFlange: 300);
			internal static readonly ValveAndFlange Sl2Lw = new ValveAndFlange(Sl1, inletFlange: 300, isLightWeight: true);
			/// <summary>
			/// Sl3 builds on Sl2, which set inletFlange 300, and adds inletFlange 600 and an outlet
			/// center-to-face of 8.
			/// </summary>
			internal static readonly ValveAndFlange Sl3 = new ValveAndFlange(Sl2, inletFlange: 600, outletCenterToFace: 8);
			/// <summary>
			/// Sl4 starts from Sl3 and then sets both center-to-face values again: 7 3/4 for the
			/// inlet and 8 3/4 for the outlet.
			/// </summary>
			internal static readonly ValveAndFlange Sl4 = new ValveAndFlange(Sl3, inletFlange: 900, inletCenterToFace: RationalNumber.MixedNumber(7, 3, 4), outletCenterToFace: RationalNumber.MixedNumber(8, 3, 4));
			/// <summary>
			/// Branches from Sl1 rather than from any later Sl entry, with its own center-to-face
			/// values of 7 3/4 and 8 1/4.
			/// </summary>
			internal static readonly ValveAndFlange Po1 = new ValveAndFlange(Sl1, inletCenterToFace: RationalNumber.MixedNumber(7, 3, 4), outletCenterToFace: RationalNumber.MixedNumber(8, 1, 4));
			internal static readonly ValveAndFlange Po2 = new ValveAndFlange(Po1, inletFlange: 300);
			internal static readonly ValveAndFlange Po3 = new ValveAndFlange(Po2, inletFlange: 600);
			/// <summary>
			/// Po4 is the first entry that changes outletFlange (to 300). Po5 below differs from it
			/// only by inletFlange 1500.
			/// </summary>
			internal static readonly ValveAndFlange Po4 = new ValveAndFlange(Po3, inletFlange: 900, outletFlange: 300, inletCenterToFace: RationalNumber.MixedNumber(9, 13, 16), outletCenterToFace: RationalNumber.MixedNumber(9, 3, 16));
			internal static readonly ValveAndFlange Po5 = new ValveAndFlange(Po4, inletFlange: 1500);
		}

		/// <summary>
		///   ApiTables for PSVs not out of the normal product line.  "Normal product line" is defined as the following:
		///   (1) All carbon steel (02CS, 08CS, 11CS).  
		///   (2) All type 304, 316, or 321 stainless steel trimmed valves with carbon steel nozzles and inlet flanges 
		///      (NCS).
		///   (3) All type 304, 316, or 321 stainless steel or alloy 20 trimmed valves with 304, 316, or 321 stainless 
		///      steel or alloy 20 nozzles and inlet flanges with 304, 316, or 321 stainless or alloy 20 liners 
		///      (02SS-LW, 08SS-LW, 11SS-LW).
		/// </summary>
		internal class NBuilder : Node1Builder
		{
			#region Constructor

			public NBuilder(ApiTables parent)
				: base(parent, false)
			{
			}

			#endregion

			#region Normal Product Line B.1.1 and B.2.2

			/// <summary>
			/// Five combinations, with Sl2Lw placed before Sl2. Every carbon-steel set-pressure row
			/// and both carbon-steel backpressure arrays below also have five entries.
			/// SlAlloy20Vafs reuses this list, so the alloy 20 tables are five wide as well.
			/// </summary>
			protected override ValveAndFlange[] SlCarbonSteelVafs
			{
				get { return new[] { Sl1, Sl2Lw, Sl2, Sl3, Sl4 }; }
			}

			protected override NodeA3Values SlCarbonSteelSetPressureLimits
			{
				get
				{
					// A new NodeA3Values is built on every read, as are the arrays in the other
					// getters. A caller that edits a result therefore cannot change what the next
					// read returns.
					NodeA3Values limits = new NodeA3Values();
					// The bands are contiguous integer ranges: -20 to 100, 101 to 450 and 451 to
					// 800. For example, 450 falls in the second row, whose first entry is 185.
					limits.Add(new TemperatureRange(-20, 100), 
						Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(740, true), Tuple.Create(1000, true), Tuple.Create(0, true));
					limits.Add(new TemperatureRange(101, 450),
						Tuple.Create(185, true), Tuple.Create(285, true), Tuple.Create(615, true), Tuple.Create(1000, true), Tuple.Create(0, true));
					// Only this highest band has a nonzero fifth entry (1000); the two lower bands
					// carry 0 in that position.
					limits.Add(new TemperatureRange(451, 800), 
						Tuple.Create(80, true), Tuple.Create(285, true), Tuple.Create(410, true), Tuple.Create(825, true), Tuple.Create(1000, true));
					return limits;
				}
			}

			/// <summary>
			/// One pair per carbon-steel combination, all 285 and true, unlike the bellows limits,
			/// which are plain ints.
			/// </summary>
			protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits
			{
				get
				{
					return new[]
					{
						Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), 
						Tuple.Create(285, true), Tuple.Create(285, true)
					};
				}
			}

			protected override int[] BellowsCarbonSteelBackpressureLimits
			{
				// Bellows limits are 80 for the first two combinations and 160 for the last three.
				get { return new[] { 80, 80, 160, 160, 160 }; }
			}

			#endregion

			#region Normal Product Line B.1.2 and B.2.3

			protected override ValveAndFlange[] SlChromeMolyVafs
			{
				// Chrome-moly omits Sl1 and Sl2Lw, so its set-pressure rows and both of its
				// backpressure arrays are three wide.
				get { return new[] { Sl2, Sl3, Sl4 }; }
			}
			
			protected override NodeA3Values SlChromeMolySetPressureLimits
			{
				get
				{
					NodeA3Values limits = new NodeA3Values();
					// The lower bound comes from ChromeMolyMinTemperature rather than a literal.
					// The second band starts at 801, directly above this one's upper bound of 800.
					limits.Add(new TemperatureRange(ChromeMolyMinTemperature, 800), 
						Tuple.Create(510, true), Tuple.Create(1000, true), Tuple.Create(1000, true));
					limits.Add(new TemperatureRange(801, 1000), 
						Tuple.Create(215, true), Tuple.Create(430, true), Tuple.Create(650, true));
					return limits;
				}
			}

			protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits
			{
				get { return new[] { Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true) }; }
			}

			protected override int[] BellowsChromeMolyBackpressureLimits
			{
				get { return new[] { 160, 160, 160 }; }
			}

			#endregion

			#region Normal Product Line B.1.3 and B.2.4

			protected override ValveAndFlange[] SlAusteniticVafs
			{
				// Four combinations, ending at Sl3. The austenitic tables below are four wide, as
				// are the nickel-copper tables, which reuse this list.
				get { return new[] { Sl1, Sl2Lw, Sl2, Sl3 }; }
			}

			protected override NodeA3Values SlAusteniticSetPressureLimits
			{
				get
				{
					NodeA3Values limits = new NodeA3Values();
					// Austenitic is the only material here with a cryogenic band starting at -450.
					// The bands -76 and -75 meet with no gap.
					limits.Add(new TemperatureRange(-450, -76), 
						Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(450, true), Tuple.Create(500, true));
					limits.Add(new TemperatureRange(-75, 100), 
						Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(720, true), Tuple.Create(1000, true));
					limits.Add(new TemperatureRange(101, 450), 
						Tuple.Create(180, true), Tuple.Create(180, true), Tuple.Create(495, true), Tuple.Create(975, true));
					limits.Add(new TemperatureRange(451, 800), 
						Tuple.Create(80, true), Tuple.Create(80, true), Tuple.Create(420, true), Tuple.Create(845, true));
					limits.Add(new TemperatureRange(801, 1000), 
						Tuple.Create(20, true), Tuple.Create(20, true), Tuple.Create(350, true), Tuple.Create(700, true));
					return limits;
				}
			}

			protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits
			{
				get
				{
					return new[]
					{
						Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(275, true)
					};
				}
			}

			protected override int[] BellowsAusteniticBackpressureLimits
			{
				get { return new[] { 80, 80, 160, 160 }; }
			}

			#endregion

			#region Normal Product Line B.1.4

			protected override ValveAndFlange[] SlNiCuVafs
			{
				// Returns the austenitic list through the virtual property, so a further override
				// of SlAusteniticVafs would change both materials.
				get { return SlAusteniticVafs; }
			}

			protected override NodeA3Values SlNiCuSetPressureLimits
			{
				get
				{
					NodeA3Values limits = new NodeA3Values();
					// A single band from -20 to 600; a temperature outside it has no row in this
					// table.
					limits.Add(new TemperatureRange(-20, 600), 
						Tuple.Create(140, true), Tuple.Create(140, true), Tuple.Create(360, true), Tuple.Create(720, true));
					return limits;
				}
			}

			protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits
			{
				get
				{
					return new[]
					{
						Tuple.Create(140, true), Tuple.Create(140, true), Tuple.Create(140, true), 
						Tuple.Create(140, true)
					};
				}
			}

			protected override int[] BellowsNiCuBackpressureLimits
			{
				get { return new[] { 80, 80, 140, 140 }; }
			}

			#endregion

			#region Normal Product Line B.1.5
			
			protected override ValveAndFlange[] SlAlloy20Vafs
			{
				// Reuses the five carbon-steel combinations, which is why every alloy 20 row and
				// array below has five entries.
				get { return SlCarbonSteelVafs; }
			}

			protected override NodeA3Values SlAlloy20SetPressureLimits
			{
				get
				{
					NodeA3Values limits = new NodeA3Values();
					// Alloy 20 has two bands, -20 to 100 and 101 to 300, and no row above 300.
					limits.Add(new TemperatureRange(-20, 100), 
						Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(600, true), Tuple.Create(1000, true), Tuple.Create(1000, true));
					limits.Add(new TemperatureRange(101, 300), 
						Tuple.Create(180, true), Tuple.Create(180, true), Tuple.Create(465, true), Tuple.Create(930, true), Tuple.Create(1000, true));
					return limits;
				}
			}

			protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits
			{
				get
				{
					return new[]
					{
						Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), 
						Tuple.Create(230, true), Tuple.Create(230, true)
					};
				}
			}

			protected override int[] BellowsAlloy20BackpressureLimits
			{
				get { return new[] { 80, 80, 160, 160, 160 }; }
			}

			#endregion

			internal override ValveAndFlange[] PoValveAndFlanges
			{
				get { return new[] { Po1, Po2, Po3, Po4, Po5 }; }
			}

			/// <summary>
			/// PoValveAndFlanges, PoSetIndices and PoBackIndices line up by position, one entry per
			/// pilot-operated combination, and all three have five entries here.
			/// </summary>
			internal override int[] PoSetIndices
			{
				get { return new[] { 0, 1, 2, 3, 4 }; }
			}
			
			internal override int[] PoBackIndices
			{
				// Po1 to Po3 take back index 0 and Po4 and Po5 take 1, so only two backpressure
				// indices are used.
				get { return new[] { 0, 0, 0, 1, 1 }; }
			}

			/// <summary>
			/// NBuilder's own root entry, separate from MBuilder.Sl1; unqualified Sl and Po names
			/// inside NBuilder refer to these fields. Its center-to-face values are 7 3/4 and 8
			/// 1/4. The same declare-before-use order applies as in MBuilder.
			/// </summary>
			internal static readonly ValveAndFlange Sl1 = new ValveAndFlange(
				4, 6, 150, 150, RationalNumber.MixedNumber(7, 3, 4), 
				RationalNumber.MixedNumber(8, 1, 4), false);
			internal static readonly ValveAndFlange Sl2 = new ValveAndFlange(Sl1, inletFlange: 300);
			internal static readonly ValveAndFlange Sl2Lw = new ValveAndFlange(Sl1, inletFlange: 300, isLightWeight: true);
			internal static readonly ValveAndFlange Sl3 = new ValveAndFlange(Sl2, inletFlange: 600, outletCenterToFace: RationalNumber.MixedNumber(8, 3, 4));
			internal static readonly ValveAndFlange Sl4 = new ValveAndFlange(Sl3, inletFlange: 900);
			/// <summary>
			/// Po1 and Po2 are assigned the very instances Sl1 and Sl2 rather than new objects, so
			/// each pair is equal by reference.
			/// </summary>
			internal static readonly ValveAndFlange Po1 = Sl1;
			internal static readonly ValveAndFlange Po2 = Sl2;
			internal static readonly ValveAndFlange Po3 = new ValveAndFlange(Po2, inletFlange: 600);
			internal static readonly ValveAndFlange Po4 = new ValveAndFlange(Po3, inletFlange: 900, outletFlange: 300, inletCenterToFace: RationalNumber.MixedNumber(9, 13, 16), outletCenterToFace: RationalNumber.MixedNumber(9, 3, 16));
			internal static readonly ValveAndFlange Po5 = new ValveAndFlange(Po4, inletFlange: 1500);
		}

		/// <summary>
		///   ApiTables for PSVs out of the normal product line.  "Normal product line" is defined as the following:
		///   (1) All carbon steel (02CS, 08CS, 11CS).  
		///   (2) All type 304, 316, or 321 stainless steel trimmed valves with carbon steel nozzles and inlet flanges 
		///      (NCS).
		///   (3) All type 304, 316, or 321 stainless steel or alloy 20 trimmed valves with 304, 316, or 321 stainless 
		///      steel or alloy 20 nozzles and inlet flanges with 304, 316, or 321 stainless or alloy 20 liners 
		///      (02SS-LW, 08SS-LW, 11SS-LW).
		/// </summary>
		internal partial class PBuilder : Node1Builder
		{
			#region Constructor


			public PBuilder(ApiTables parent)
				: base(parent, false)
			{
			}

			#endregion

			#region Normal Product Line C.1.1 and C.2.2

			protected override ValveAndFlange[] SlCarbonSteelVafs
			{
				// PBuilder's list has no lightweight entry and runs to Sl5; these are PBuilder's
				// own Sl fields.
				get { return new[] { Sl1, Sl2, Sl3, Sl4, Sl5 }; }
			}

			protected override NodeA3Values SlCarbonSteelSetPressureLimits
			{
				get
				{
					NodeA3Values limits = new NodeA3Values();
					// Unlike NBuilder, the third entry is capped at 525 in both lower bands.
					limits.Add(new TemperatureRange(-20, 100), 
						Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(525, true), Tuple.Create(1000, true), Tuple.Create(0, true));
					limits.Add(new TemperatureRange(101, 450), 
						Tuple.Create(185, true), Tuple.Create(285, true), Tuple.Create(525, true), Tuple.Create(1000, true), Tuple.Create(0, true));
					limits.Add(new TemperatureRange(451, 800), 
						Tuple.Create(80, true), Tuple.Create(285, true), Tuple.Create(410, true), Tuple.Create(825, true), Tuple.Create(1000, true));
					return limits;
				}
			}

			protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits
			{
				get
				{
					return new[]
					{
						Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), 
						Tuple.Create(285, true), Tuple.Create(285, true)
					};
				}
			}

			protected override int[] BellowsCarbonSteelBackpressureLimits
			{
				get { return new[] { 80, 80, 150, 150, 150 }; }
			}

			#endregion

			#region Normal Product Line C.1.2 and C.2.3

			protected override ValveAndFlange[] SlChromeMolyVafs
			{
				// Chrome-moly uses Sl3 to Sl5, so its tables are three wide.
				get { return new[] { Sl3, Sl4, Sl5 }; }
			}

			protected override NodeA3Values SlChromeMolySetPressureLimits
			{
				get
				{
					NodeA3Values limits = new NodeA3Values();
					limits.Add(new TemperatureRange(ChromeMolyMinTemperature, 800),
						Tuple.Create(510, true), Tuple.Create(1000, true), Tuple.Create(1000, true));
					limits.Add(new TemperatureRange(801, 1000),
						Tuple.Create(215, true), Tuple.Create(430, true), Tuple.Create(650, true));
					return limits;
				}
			}

			protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits
			{
				get { return new[] { Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true) }; }
			}

			protected override int[] BellowsChromeMolyBackpressureLimits
			{
				// PBuilder's bellows limits top out at 150, where NBuilder uses 160.
				get { return new[] { 150, 150, 150 }; }
			}

			#endregion

			#region Normal Product Line C.1.3 and C.2.4

			protected override ValveAndFlange[] SlAusteniticVafs
			{
				get { return new[] { Sl1, Sl2, Sl3, Sl4 }; }
			}

			protected override NodeA3Values SlAusteniticSetPressureLimits
			{
				get
				{
					NodeA3Values limits = new NodeA3Values();
					// The cryogenic band here has lower limits than the -75 to 100 band above it,
					// for example 175 against 275 for the first entry.
					limits.Add(new TemperatureRange(-450, -76), 
						Tuple.Create(175, true), Tuple.Create(175, true), Tuple.Create(300, true), Tuple.Create(480, true));
					limits.Add(new TemperatureRange(-75, 100), 
						Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(525, true), Tuple.Create(1000, true));
					limits.Add(new TemperatureRange(101, 450), 
						Tuple.Create(180, true), Tuple.Create(180, true), Tuple.Create(495, true), Tuple.Create(975, true));
					limits.Add(new TemperatureRange(451, 800), 
						Tuple.Create(80, true), Tuple.Create(80, true), Tuple.Create(420, true), Tuple.Create(845, true));
					limits.Add(new TemperatureRange(801, 1000), 
						Tuple.Create(20, true), Tuple.Create(20, true), Tuple.Create(350, true), Tuple.Create(700, true));
					return limits;
				}
			}

			protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits
			{
				get
				{
					return new[]
					{
						Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(275, true)
					};
				}
			}

			protected override int[] BellowsAusteniticBackpressureLimits
			{
				get { return new[] { 80, 80, 150, 150 }; }
			}

			#endregion

			#region Normal Product Line C.1.4

			protected override ValveAndFlange[] SlNiCuVafs
			{
				get { return SlAusteniticVafs; }
			}

			protected override NodeA3Values SlNiCuSetPressureLimits
			{
				get
				{
					NodeA3Values limits = new NodeA3Values();
					limits.Add(new TemperatureRange(-20, 600), 
						Tuple.Create(140, true), Tuple.Create(140, true), Tuple.Create(360, true), Tuple.Create(720, true));
					return limits;
				}
			}

			protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits
			{
				get
				{
					return new[]
					{
						Tuple.Create(140, true), Tuple.Create(140, true), Tuple.Create(140, true), 
						Tuple.Create(140, true)
					};
				}
			}

			protected override int[] BellowsNiCuBackpressureLimits
			{
				get { return new[] { 80, 80, 140, 140 }; }
			}

			#endregion

			#region Normal Product Line C.1.5
			
			protected override ValveAndFlange[] SlAlloy20Vafs
			{
				get { return SlCarbonSteelVafs; }
			}

			protected override NodeA3Values SlAlloy20SetPressureLimits
			{
				get
				{
					NodeA3Values limits = new NodeA3Values();
					limits.Add(new TemperatureRange(-20, 100), 
						Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(525, true), Tuple.Create(1000, true), Tuple.Create(1000, true));
					limits.Add(new TemperatureRange(101, 300), 
						Tuple.Create(180, true), Tuple.Create(180, true), Tuple.Create(465, true), Tuple.Create(930, true), Tuple.Create(1000, true));
					return limits;
				}
			}

			protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits
			{
				get
				{
					return new[]
					{
						Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), 
						Tuple.Create(230, true), Tuple.Create(230, true)
					};
				}
			}

			protected override int[] BellowsAlloy20BackpressureLimits
			{
				get { return new[] { 80, 80, 150, 150, 150 }; }
			}

			#endregion

			internal override ValveAndFlange[] PoValveAndFlanges
			{
				// Po3 and Po5 each appear twice, as S and B variants, giving seven entries against
				// five distinct set indices.
				get { return new[] { Po1, Po2, Po3S, Po3B, Po4, Po5S, Po5B }; }
			}

			internal override int[] PoSetIndices
			{
				// Po3S and Po3B share set index 2, and Po5S and Po5B share set index 4.
				get { return new[] { 0, 1, 2, 2, 3, 4, 4 }; }
			}
			
			internal override int[] PoBackIndices
			{
				// The paired variants are separated here: Po3S and Po3B take back indices 0 and 1,
				// and Po5S and Po5B take 1 and 2.
				get { return new[] { 0, 0, 0, 1, 1, 1, 2 }; }
			}

			/// <summary>
			/// Per-instance flag recording that the pilot-operated patches below have been applied
			/// to this builder's tree.
			/// </summary>
			private bool _updatedPilotOperated;
			internal override Node2 PilotOperated
			{
				get
				{
					// After the first read, returns base.PilotOperated without reapplying any
					// patch.
					if (_updatedPilotOperated) return base.PilotOperated;

					// The flag is set before the edits, so if any edit throws, later reads skip
					// the patching rather than retry it.
					_updatedPilotOperated = true;
					// The edits change PilotOperatedEncapsulated in place instead of building a
					// copy.
					Node3 carbonSteel = PilotOperatedEncapsulated[ApiValveMaterial.CarbonSteel];
					carbonSteel.B3[Po5B] = Tuple.Create(1480, true);
					// The row is fetched with a newly constructed TemperatureRange(-20, 100). The
					// lookup therefore depends on that range matching the one the row was added
					// with.
					NodeA4 carbonSteelSet = carbonSteel.A3[new TemperatureRange(-20, 100)];
					// Po3S and Po5S are set to 1305 and 3080 in the -20 to 100 band only; the
					// other bands keep the values that were built.
					carbonSteelSet[Po3S] = Tuple.Create(1305, true);
					carbonSteelSet[Po5S] = Tuple.Create(3080, true);

					// The austenitic, nickel-copper and alloy 20 materials get 1440 for Po5B,
					// against 1480 for carbon steel.
					PilotOperatedEncapsulated[ApiValveMaterial.Austenitic].B3[Po5B] = Tuple.Create(1440, true);
					PilotOperatedEncapsulated[ApiValveMaterial.NickelCopper].B3[Po5B] = Tuple.Create(1440, true);
					PilotOperatedEncapsulated[ApiValveMaterial.Alloy20].B3[Po5B] = Tuple.Create(1440, true);

					// Removes combinations from individual materials: Po3S and Po5S from
					// austenitic, and Po3B from nickel-copper. No removals are made for carbon
					// steel or alloy 20.
					PilotOperatedEncapsulated[ApiValveMaterial.Austenitic].Remove(Po3S);
					PilotOperatedEncapsulated[ApiValveMaterial.Austenitic].Remove(Po5S);
					PilotOperatedEncapsulated[ApiValveMaterial.NickelCopper].Remove(Po3B);

					// The first read returns the patched PilotOperatedEncapsulated directly.
					return PilotOperatedEncapsulated;
				}
			}
		}


		#endregion

	}
}
