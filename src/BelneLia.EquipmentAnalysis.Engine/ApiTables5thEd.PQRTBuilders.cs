/*
 * Supplies fixed rating data for the Q, R, T and P valve series builders. Each builder declares
 * its valve-and-flange combinations as static values, most built from an earlier one. It then
 * overrides properties that give, per valve material, the combinations in use, set-pressure limits
 * banded by temperature, and conventional and bellows backpressure limits. Within a material, the
 * nth entry of every limit row and array lines up with the nth combination, so their counts must
 * stay equal. Q and R also write a few extra limits into the shared pilot-operated table once, on
 * its first read, before returning it.
 */
using System;
using BelneLia.EquipmentAnalysis.Infrastructure;
using BelneLia.EquipmentAnalysis.Resources;

namespace BelneLia.EquipmentAnalysis.Engine;

public partial class ApiTables5thEd : ApiTables
{
	#region "Q Series"
	/// <summary>
	/// Q series builder; every limit property builds a new array or NodeA3Values on each read, so a
	/// caller that changes one result does not affect later reads.
	/// </summary>
	internal class QBuilder(ApiTables parent) : Node1Builder(parent, false)
	{
		/// <summary>
		/// Root combination that the other Q values start from; QBuilder.Sl1 is also reused as
		/// RBuilder.Sl1.
		/// </summary>
		internal static readonly ValveAndFlange Sl1 = new ValveAndFlange(6, 8, 150, 150, RationalNumber.MixedNumber(9, 7, 16), RationalNumber.MixedNumber(9, 1, 2));
		/// <summary>
		/// Static readonly fields run their initializers in textual order, so a value derived from
		/// another must be declared below it, or it would receive null.
		/// </summary>
		internal static readonly ValveAndFlange Sl2 = new ValveAndFlange(Sl1, null, null, 300);
		/// <summary>
		/// Same arguments as Sl2 plus a trailing true; both sit in the carbon-steel list as
		/// separate columns.
		/// </summary>
		internal static readonly ValveAndFlange Sl2Lw = new ValveAndFlange(Sl1, null, null, 300, null, null, null, true);
		internal static readonly ValveAndFlange Sl3 = new ValveAndFlange(Sl2, null, null, 600);

		/// <summary>
		/// Order fixes the column order of every carbon-steel limit below, and of austenitic, NiCu
		/// and Alloy 20, which reuse this list: Sl1, Sl2Lw, Sl2, Sl3.
		/// </summary>
		protected override ValveAndFlange[] SlCarbonSteelVafs => new ValveAndFlange[] { Sl1, Sl2Lw, Sl2, Sl3 };

		protected override NodeA3Values SlCarbonSteelSetPressureLimits
		{
			get
			{
				NodeA3Values nodeA3Values = new NodeA3Values();
				// Four tuples, one per combination in SlCarbonSteelVafs; the bands use
				// whole-number bounds that meet without a gap (450, then 451).
				nodeA3Values.Add(new TemperatureRange(-20, 450), Tuple.Create(165, true), Tuple.Create(165, true), Tuple.Create(300, true), Tuple.Create(600, true));
				// Above 450 only the first column drops, 165 to 80; Sl2Lw, Sl2 and Sl3 keep 165,
				// 300 and 600.
				nodeA3Values.Add(new TemperatureRange(451, 800), Tuple.Create(80, true), Tuple.Create(165, true), Tuple.Create(300, true), Tuple.Create(600, true));
				return nodeA3Values;
			}
		}

		protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits =>
			new Tuple<int, bool>[] { Tuple.Create(115, true), Tuple.Create(115, true), Tuple.Create(115, true), Tuple.Create(115, true) };

		/// <summary>
		/// Bellows limits are plain ints, one per carbon-steel combination: 70 for Sl1 and Sl2Lw,
		/// 115 for Sl2 and Sl3.
		/// </summary>
		protected override int[] BellowsCarbonSteelBackpressureLimits => new int[] { 70, 70, 115, 115 };

		/// <summary>
		/// Only two combinations for chrome-moly, so its set-pressure rows and both backpressure
		/// arrays hold two entries each.
		/// </summary>
		protected override ValveAndFlange[] SlChromeMolyVafs => new ValveAndFlange[] { Sl2, Sl3 };
		protected override NodeA3Values SlChromeMolySetPressureLimits
		{
			get
			{
				NodeA3Values nodeA3Values = new NodeA3Values();
				// ChromeMolyMinTemperature is the lower bound instead of a literal, and this band
				// meets the next at 800/801.
				nodeA3Values.Add(new TemperatureRange(ChromeMolyMinTemperature, 800), Tuple.Create(165, true), Tuple.Create(600, true));
				nodeA3Values.Add(new TemperatureRange(801, 1000), Tuple.Create(165, true), Tuple.Create(430, true));
				return nodeA3Values;
			}
		}
		protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits =>
			new Tuple<int, bool>[] { Tuple.Create(115, true), Tuple.Create(115, true) };

		protected override int[] BellowsChromeMolyBackpressureLimits => new int[] { 115, 115 };

		/// <summary>
		/// Reuses the carbon-steel list, so the austenitic rows below need four columns in the same
		/// order.
		/// </summary>
		protected override ValveAndFlange[] SlAusteniticVafs => SlCarbonSteelVafs;

		protected override NodeA3Values SlAusteniticSetPressureLimits
		{
			get
			{
				NodeA3Values nodeA3Values = new NodeA3Values();
				// Austenitic bands run from -450 to 1000 in four contiguous steps; this cold band
				// lowers Sl2 to 250 and Sl3 to 300.
				nodeA3Values.Add(new TemperatureRange(-450, -76), Tuple.Create(165, true), Tuple.Create(165, true), Tuple.Create(250, true), Tuple.Create(300, true));
				nodeA3Values.Add(new TemperatureRange(-75, 450), Tuple.Create(165, true), Tuple.Create(165, true), Tuple.Create(300, true), Tuple.Create(600, true));
				nodeA3Values.Add(new TemperatureRange(451, 800), Tuple.Create(80, true), Tuple.Create(80, true), Tuple.Create(300, true), Tuple.Create(600, true));
				// From 801 to 1000 the first two columns fall to 20, while Sl2 and Sl3 stay at 300
				// and 600.
				nodeA3Values.Add(new TemperatureRange(801, 1000), Tuple.Create(20, true), Tuple.Create(20, true), Tuple.Create(300, true), Tuple.Create(600, true));
				return nodeA3Values;
			}
		}

		protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits =>
			new Tuple<int, bool>[] { Tuple.Create(115, true), Tuple.Create(115, true), Tuple.Create(115, true), Tuple.Create(115, true) };

		protected override int[] BellowsAusteniticBackpressureLimits => new int[] { 70, 70, 115, 115 };

		protected override ValveAndFlange[] SlNiCuVafs => SlCarbonSteelVafs;

		protected override NodeA3Values SlNiCuSetPressureLimits
		{
			get
			{
				NodeA3Values nodeA3Values = new NodeA3Values();
				// NiCu has a single band, -20 to 600, with its own values (140, 140, 360, 720).
				nodeA3Values.Add(new TemperatureRange(-20, 600), Tuple.Create(140, true), Tuple.Create(140, true), Tuple.Create(360, true), Tuple.Create(720, true));
				return nodeA3Values;
			}
		}

		protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits =>
			new Tuple<int, bool>[] { Tuple.Create(115, true), Tuple.Create(115, true), Tuple.Create(115, true), Tuple.Create(115, true) };

		protected override int[] BellowsNiCuBackpressureLimits => new int[] { 70, 70, 115, 115 };

		protected override ValveAndFlange[] SlAlloy20Vafs => SlCarbonSteelVafs;

		protected override NodeA3Values SlAlloy20SetPressureLimits
		{
			get
			{
				NodeA3Values nodeA3Values = new NodeA3Values();
				// Alloy 20 also has one band, -20 to 300, with the same values as the carbon-steel
				// -20 to 450 band.
				nodeA3Values.Add(new TemperatureRange(-20, 300), Tuple.Create(165, true), Tuple.Create(165, true), Tuple.Create(300, true), Tuple.Create(600, true));
				return nodeA3Values;
			}
		}

		protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits =>
			new Tuple<int, bool>[] { Tuple.Create(115, true), Tuple.Create(115, true), Tuple.Create(115, true), Tuple.Create(115, true) };

		protected override int[] BellowsAlloy20BackpressureLimits => new int[] { 70, 70, 115, 115 };

		/// <summary>
		/// Po1 and Po2 are the same instances as Sl1 and Sl2, not copies.
		/// </summary>
		internal static readonly ValveAndFlange Po1 = Sl1;
		internal static readonly ValveAndFlange Po2 = Sl2;
		internal static readonly ValveAndFlange Po3S = new ValveAndFlange(Po2, null, null, 600, null, RationalNumber.MixedNumber(9, 11, 16));
		/// <summary>
		/// Built from Po3S, with 300 in the fifth argument and a new seventh argument.
		/// </summary>
		internal static readonly ValveAndFlange Po3B = new ValveAndFlange(Po3S, null, null, null, 300, null, RationalNumber.MixedNumber(10, 7, 16));

		internal override ValveAndFlange[] PoValveAndFlanges => new ValveAndFlange[] { Po1, Po2, Po3S, Po3B };

		/// <summary>
		/// Maps each combination in PoValveAndFlanges to a set-pressure index: Po3S and Po3B both
		/// map to 2.
		/// </summary>
		internal override int[] PoSetIndices => new int[] { 0, 1, 2, 2 };

		/// <summary>
		/// Maps each combination to a backpressure index; only Po3B, at position 3, uses index 1,
		/// which tells it apart from Po3S.
		/// </summary>
		internal override int[] PoBackIndices => new int[] { 0, 0, 0, 1 };
		/// <summary>
		/// Per-instance guard so the pilot-operated writes below happen once per builder.
		/// </summary>
		private bool _updatedPilotOperated;
		internal override Node2 PilotOperated
		{
			get
			{
				// After the first read, Q hands off to base.PilotOperated rather than returning
				// PilotOperatedEncapsulated directly.
				if (_updatedPilotOperated)
				{
					return base.PilotOperated;
				}
				// Set before the assignments, so they are attempted only on the first read.
				_updatedPilotOperated = true;
				// Writes a Po3S limit into one temperature band per material: carbon steel -20 to
				// 100 gets 1330; austenitic gets 1285 in both -450 to -21 and -20 to 100.
				PilotOperatedEncapsulated[ApiValveMaterial.CarbonSteel].A3[new TemperatureRange(-20, 100)][Po3S] = Tuple.Create(1330, true);
				PilotOperatedEncapsulated[ApiValveMaterial.Austenitic].A3[new TemperatureRange(-450, -21)][Po3S] = Tuple.Create(1285, true);
				PilotOperatedEncapsulated[ApiValveMaterial.Austenitic].A3[new TemperatureRange(-20, 100)][Po3S] = Tuple.Create(1285, true);
				return PilotOperatedEncapsulated;
			}
		}
	}
	#endregion
	#region "R Series"
	/// <summary>
	/// R series builder with the same layout as Q but its own combinations and lower limits.
	/// </summary>
	internal class RBuilder(ApiTables parent) : Node1Builder(parent, false)
	{
		/// <summary>
		/// Shared with the Q series, which initializes QBuilder's statics on first use.
		/// </summary>
		internal static readonly ValveAndFlange Sl1 = QBuilder.Sl1;
		/// <summary>
		/// Built like QBuilder.Sl2Lw: 300 in the fourth argument and a trailing true.
		/// </summary>
		internal static readonly ValveAndFlange Sl2 = new ValveAndFlange(Sl1, null, null, 300, null, null, null, true);
		/// <summary>
		/// Sets the third argument to 10 and a new seventh argument, and passes a trailing false.
		/// </summary>
		internal static readonly ValveAndFlange Sl3 = new ValveAndFlange(Sl2, null, 10, null, null, null, RationalNumber.MixedNumber(10, 1, 2), false);
		internal static readonly ValveAndFlange Sl4 = new ValveAndFlange(Sl3, null, null, 600);

		protected override ValveAndFlange[] SlCarbonSteelVafs => new ValveAndFlange[] { Sl1, Sl2, Sl3, Sl4 };

		protected override NodeA3Values SlCarbonSteelSetPressureLimits
		{
			get
			{
				NodeA3Values nodeA3Values = new NodeA3Values();
				// Columns follow Sl1, Sl2, Sl3, Sl4: 100, 100, 230, 300 from -20 to 450.
				nodeA3Values.Add(new TemperatureRange(-20, 450), Tuple.Create(100, true), Tuple.Create(100, true), Tuple.Create(230, true), Tuple.Create(300, true));
				nodeA3Values.Add(new TemperatureRange(451, 800), Tuple.Create(80, true), Tuple.Create(100, true), Tuple.Create(230, true), Tuple.Create(300, true));
				return nodeA3Values;
			}
		}

		protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits =>
			new Tuple<int, bool>[] { Tuple.Create(60, true), Tuple.Create(60, true), Tuple.Create(100, true), Tuple.Create(100, true) };

		protected override int[] BellowsCarbonSteelBackpressureLimits => new int[] { 60, 60, 100, 100 };

		/// <summary>
		/// Chrome-moly uses Sl2 and Sl4, so its rows and arrays hold two entries: 100 and 300 set,
		/// 60 and 100 back.
		/// </summary>
		protected override ValveAndFlange[] SlChromeMolyVafs => new ValveAndFlange[] { Sl2, Sl4 };

		protected override NodeA3Values SlChromeMolySetPressureLimits
		{
			get
			{
				NodeA3Values nodeA3Values = new NodeA3Values();
				// One chrome-moly band from ChromeMolyMinTemperature up to 1000.
				nodeA3Values.Add(new TemperatureRange(ChromeMolyMinTemperature, 1000), Tuple.Create(100, true), Tuple.Create(300, true));
				return nodeA3Values;
			}
		}

		protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits =>
			new Tuple<int, bool>[] { Tuple.Create(60, true), Tuple.Create(100, true) };

		protected override int[] BellowsChromeMolyBackpressureLimits => new int[] { 60, 100 };

		protected override ValveAndFlange[] SlAusteniticVafs => SlCarbonSteelVafs;

		protected override NodeA3Values SlAusteniticSetPressureLimits
		{
			get
			{
				NodeA3Values nodeA3Values = new NodeA3Values();
				// In the coldest band all four austenitic limits are lower: 55, 55, 150, 200.
				nodeA3Values.Add(new TemperatureRange(-450, -76), Tuple.Create(55, true), Tuple.Create(55, true), Tuple.Create(150, true), Tuple.Create(200, true));
				nodeA3Values.Add(new TemperatureRange(-75, 450), Tuple.Create(100, true), Tuple.Create(100, true), Tuple.Create(230, true), Tuple.Create(300, true));
				nodeA3Values.Add(new TemperatureRange(451, 800), Tuple.Create(80, true), Tuple.Create(80, true), Tuple.Create(230, true), Tuple.Create(300, true));
				nodeA3Values.Add(new TemperatureRange(801, 1000), Tuple.Create(20, true), Tuple.Create(20, true), Tuple.Create(230, true), Tuple.Create(300, true));
				return nodeA3Values;
			}
		}

		/// <summary>
		/// Austenitic, then NiCu, then Alloy 20 backpressure limits chain back to carbon steel, so
		/// a change to the carbon-steel arrays changes all four materials.
		/// </summary>
		protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits => ConventionalCarbonSteelBackpressureLimits;

		protected override int[] BellowsAusteniticBackpressureLimits => BellowsCarbonSteelBackpressureLimits;


		/// <summary>
		/// Combination lists chain the same way: Alloy 20 to NiCu to austenitic to carbon steel.
		/// </summary>
		protected override ValveAndFlange[] SlNiCuVafs => SlAusteniticVafs;

		protected override NodeA3Values SlNiCuSetPressureLimits
		{
			get
			{
				NodeA3Values nodeA3Values = new NodeA3Values();
				nodeA3Values.Add(new TemperatureRange(-20, 600), Tuple.Create(100, true), Tuple.Create(100, true), Tuple.Create(230, true), Tuple.Create(300, true));
				return nodeA3Values;
			}
		}

		protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits => ConventionalAusteniticBackpressureLimits;

		protected override int[] BellowsNiCuBackpressureLimits => BellowsAusteniticBackpressureLimits;

		protected override ValveAndFlange[] SlAlloy20Vafs => SlNiCuVafs;

		protected override NodeA3Values SlAlloy20SetPressureLimits
		{
			get
			{
				NodeA3Values nodeA3Values = new NodeA3Values();
				nodeA3Values.Add(new TemperatureRange(-20, 300), Tuple.Create(100, true), Tuple.Create(100, true), Tuple.Create(230, true), Tuple.Create(300, true));
				return nodeA3Values;
			}
		}

		protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits => ConventionalNiCuBackpressureLimits;

		protected override int[] BellowsAlloy20BackpressureLimits => BellowsNiCuBackpressureLimits;

		internal static readonly ValveAndFlange Po1 = Sl1;
		/// <summary>
		/// Starts from Sl2 and passes only a trailing false, giving a pilot-operated value distinct
		/// from Sl2.
		/// </summary>
		internal static readonly ValveAndFlange Po2 = new ValveAndFlange(Sl2, null, null, null, null, null, null, false);
		internal static readonly ValveAndFlange Po3 = new ValveAndFlange(Po2, null, null, 600, null, RationalNumber.MixedNumber(9, 11, 16));

		/// <summary>
		/// Three pilot-operated combinations; each has its own set index (0, 1, 2) and all share
		/// backpressure index 0.
		/// </summary>
		internal override ValveAndFlange[] PoValveAndFlanges => [Po1, Po2, Po3];

		internal override int[] PoSetIndices => new int[] { 0, 1, 2 };

		internal override int[] PoBackIndices => new int[] { 0, 0, 0 };

		private bool _updatedPilotOperated;
		/// <summary>
		/// Unlike Q, later reads return PilotOperatedEncapsulated directly instead of
		/// base.PilotOperated.
		/// </summary>
		internal override Node2 PilotOperated
		{
			get
			{
				if (_updatedPilotOperated)
				{
					return PilotOperatedEncapsulated;
				}
				_updatedPilotOperated = true;
				// One range variable is reused for two bands, -20 to 100 and then 101 to 500, each
				// getting Po3 limits of 915 for carbon steel and 885 for austenitic.
				TemperatureRange t = new TemperatureRange(-20, 100);
				PilotOperatedEncapsulated[ApiValveMaterial.CarbonSteel].A3[t][Po3] = Tuple.Create(915, true);
				PilotOperatedEncapsulated[ApiValveMaterial.Austenitic].A3[t][Po3] = Tuple.Create(885, true);
				t = new TemperatureRange(101, 500);
				PilotOperatedEncapsulated[ApiValveMaterial.CarbonSteel].A3[t][Po3] = Tuple.Create(915, true);
				PilotOperatedEncapsulated[ApiValveMaterial.Austenitic].A3[t][Po3] = Tuple.Create(885, true);
				// Austenitic alone also gets 885 in the -450 to -21 band.
				PilotOperatedEncapsulated[ApiValveMaterial.Austenitic].A3[new TemperatureRange(-450, -21)][Po3] = Tuple.Create(885, true);
				return PilotOperatedEncapsulated;
			}
		}
	}
	#endregion
	#region "T Series"
	internal partial class TBuilder(ApiTables parent) : Node1Builder(parent, false)
	{
		/// <summary>
		/// Per-instance guard of the same kind as Q's and R's _updatedPilotOperated.
		/// </summary>
		private bool _updatedPilotOperated;

		/// <summary>
		/// Same column order as Q: Sl1, Sl2Lw, Sl2, Sl3. These unqualified names are looked up from
		/// TBuilder and its enclosing and base types, not from QBuilder, whose fields need the
		/// QBuilder prefix as RBuilder's Sl1 shows.
		/// </summary>
		protected override ValveAndFlange[] SlCarbonSteelVafs => new ValveAndFlange[] { Sl1, Sl2Lw, Sl2, Sl3 };
	}
	#endregion
	#region "P Series"

	internal partial class PBuilder : Node1Builder
	{
		/// <summary>
		/// P series combinations: five standard values built from a 4, 6, 150, 150 root, each
		/// derived from the one before.
		/// </summary>
		internal static readonly ValveAndFlange Sl1 = new ValveAndFlange(4, 6, 150, 150, RationalNumber.MixedNumber(7, 1, 8), 9);
		internal static readonly ValveAndFlange Sl2 = new ValveAndFlange(Sl1, null, null, 300, null, null, null, true);
		/// <summary>
		/// Sets the sixth and seventh arguments and switches the trailing flag back to false.
		/// </summary>
		internal static readonly ValveAndFlange Sl3 = new ValveAndFlange(Sl2, null, null, null, null, RationalNumber.MixedNumber(8, 7, 8), 10, false);
		internal static readonly ValveAndFlange Sl4 = new ValveAndFlange(Sl3, null, null, 600);
		internal static readonly ValveAndFlange Sl5 = new ValveAndFlange(Sl4, null, null, 900);
		/// <summary>
		/// Pilot-operated values start from their own root with the same first four arguments as
		/// Sl1 but different sixth and seventh arguments.
		/// </summary>
		internal static readonly ValveAndFlange Po1 = new ValveAndFlange(4, 6, 150, 150, RationalNumber.MixedNumber(7, 3, 4), RationalNumber.MixedNumber(8, 1, 4));
		internal static readonly ValveAndFlange Po2 = new ValveAndFlange(Po1, null, null, 300);
		internal static readonly ValveAndFlange Po3S = new ValveAndFlange(Po2, null, null, 600);
		/// <summary>
		/// The B variant of Po3S sets the fifth argument to 300 and new sixth and seventh
		/// arguments; Po4 is then built from Po3B, so it carries those values.
		/// </summary>
		internal static readonly ValveAndFlange Po3B = new ValveAndFlange(Po3S, null, null, null, 300, RationalNumber.MixedNumber(9, 13, 16), RationalNumber.MixedNumber(9, 3, 16));
		internal static readonly ValveAndFlange Po4 = new ValveAndFlange(Po3B, null, null, 900);
		internal static readonly ValveAndFlange Po5S = new ValveAndFlange(Po4, null, null, 1500);
		/// <summary>
		/// Po5B is built from Po5S, with 600 in the fifth argument and a new seventh argument,
		/// following the same S-then-B pattern.
		/// </summary>
		internal static readonly ValveAndFlange Po5B = new ValveAndFlange(Po5S, null, null, null, 600, null, RationalNumber.MixedNumber(10, 3, 8));
	}
	#endregion
}
