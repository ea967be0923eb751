/*
 * Supplies fifth-edition H and J table data: HBuilder declares static valve-and-flange entries
 * named Sl and Po, and JBuilder overrides base-class hooks to give, per valve material, which Sl
 * entries apply plus the set-pressure and backpressure limits for them. Each limit row pairs a
 * temperature range with one value per entry of the matching entry array, in the same order, so
 * array lengths and row widths must agree. The pilot-operated table comes from
 * PilotOperatedEncapsulated and is patched in place once, on its first read.
 */
namespace BelneLia.EquipmentAnalysis.Engine
{
	using Infrastructure;
	using Resources;
	using System;

	public partial class ApiTables5thEd : ApiTables
	{
		internal partial class HBuilder : Node1Builder
		{
			/// <summary>
			/// Each later entry is built from an earlier one passed as the first argument, so
			/// declaration order matters: static initializers run top to bottom, and moving an
			/// entry above the one it builds on would hand it a field that is not yet initialized.
			/// </summary>
			internal static readonly ValveAndFlange Sl1 = new ValveAndFlange(RationalNumber.MixedNumber(1, 1, 2), 3, 150, 150, RationalNumber.MixedNumber(5, 1, 8), RationalNumber.MixedNumber(4, 7, 8));
			internal static readonly ValveAndFlange Sl2 = new ValveAndFlange(Sl1, null, null, 300, null, null, null, true);
			internal static readonly ValveAndFlange Sl2Hw = new ValveAndFlange(Sl2, isLightWeight: false);
			internal static readonly ValveAndFlange Sl3 = new ValveAndFlange(Sl2, 2, null, null, null, null, null, isLightWeight: false);
			internal static readonly ValveAndFlange Sl4 = new ValveAndFlange(Sl3, null, null, 600, null, RationalNumber.MixedNumber(6, 1, 16), RationalNumber.MixedNumber(6, 3, 8));
			internal static readonly ValveAndFlange Sl5 = new ValveAndFlange(Sl4, null, null, 900);
			internal static readonly ValveAndFlange Sl6 = new ValveAndFlange(Sl5, null, null, 1500);
			/// <summary>
			/// Po1S and Po2S reuse Sl1 and Sl2 instead of constructing new entries.
			/// </summary>
			internal static readonly ValveAndFlange Po1S = Sl1;
			internal static readonly ValveAndFlange Po2S = Sl2;
			internal static readonly ValveAndFlange Po3S = new ValveAndFlange(Po2S, null, null, 600);
			internal static readonly ValveAndFlange Po4S = new ValveAndFlange(Po3S, null, null, 900, 300, RationalNumber.MixedNumber(6, 3, 8), RationalNumber.MixedNumber(6, 3, 4));
			internal static readonly ValveAndFlange Po5S = new ValveAndFlange(Po4S, null, null, 1500);
			internal static readonly ValveAndFlange Po6S = new ValveAndFlange(Po5S, null, null, 2500);
			/// <summary>
			/// The B entries start from Po1S or Po4S with the second argument set to 2, as Sl3 does
			/// from Sl2.
			/// </summary>
			internal static readonly ValveAndFlange Po1B = new ValveAndFlange(Po1S, 2, null, null, null, RationalNumber.MixedNumber(5, 3, 8));
			internal static readonly ValveAndFlange Po2B = new ValveAndFlange(Po1B, null, null, 300);
			internal static readonly ValveAndFlange Po3B = new ValveAndFlange(Po1B, null, null, 600);
			internal static readonly ValveAndFlange Po4B = new ValveAndFlange(Po4S, 2, null, null, null, RationalNumber.MixedNumber(6, 9, 16));
			internal static readonly ValveAndFlange Po5B = new ValveAndFlange(Po4B, null, null, 1500);
			internal static readonly ValveAndFlange Po6B = new ValveAndFlange(Po5B, null, null, 2500, null, 7);
		}
		internal partial class JBuilder : Node1Builder
		{
			/// <summary>
			/// Set on the first read of PilotOperated so its in-place patches are applied only once
			/// per builder.
			/// </summary>
			private bool _updatedPilotOperated;
			public JBuilder(ApiTables parent)
				: base(parent, isNiCuPilotVafListRestricted: false)
			{
			}
			/// <summary>
			/// Six carbon-steel entries; each set-pressure row and both backpressure arrays give
			/// one value per entry in this order, e.g. the 101–450 row maps Sl4 to 1235.
			/// </summary>
			protected override ValveAndFlange[] SlCarbonSteelVafs => new ValveAndFlange[6] { Sl1, Sl2, Sl3, Sl4, Sl5, Sl6 };
			/// <summary>
			/// Builds a new table on every read, so a caller that changes the result does not
			/// affect later reads.
			/// </summary>
			protected override NodeA3Values SlCarbonSteelSetPressureLimits
			{
				get
				{
					NodeA3Values nodeA3Values = new NodeA3Values();
					nodeA3Values.Add(new TemperatureRange(-20, 100), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(740, true), Tuple.Create(1480, true), Tuple.Create(2220, true), Tuple.Create(2700, true));
					nodeA3Values.Add(new TemperatureRange(101, 450), Tuple.Create(185, true), Tuple.Create(285, true), Tuple.Create(615, true), Tuple.Create(1235, true), Tuple.Create(1845, true), Tuple.Create(2700, true));
					nodeA3Values.Add(new TemperatureRange(451, 800), Tuple.Create(80, true), Tuple.Create(285, true), Tuple.Create(410, true), Tuple.Create(825, true), Tuple.Create(1235, true), Tuple.Create(2060, true));
					return nodeA3Values;
				}
			}
			protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits => new Tuple<int, bool>[6] {
				Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(600, true)
			};
			protected override int[] BellowsCarbonSteelBackpressureLimits => new int[6] { 230, 230, 230, 230, 230, 230 };
			/// <summary>
			/// Chrome-moly uses only Sl3 to Sl6, so its rows and backpressure arrays hold four
			/// values each, e.g. the 801–1000 row maps Sl6 to 1080.
			/// </summary>
			protected override ValveAndFlange[] SlChromeMolyVafs => new ValveAndFlange[4] { Sl3, Sl4, Sl5, Sl6 };
			protected override NodeA3Values SlChromeMolySetPressureLimits
			{
				get
				{
					NodeA3Values nodeA3Values = new NodeA3Values();
					// The lower bound comes from ChromeMolyMinTemperature rather than a literal,
					// unlike the other materials' first rows.
					nodeA3Values.Add(new TemperatureRange(ChromeMolyMinTemperature, 800), Tuple.Create(510, true), Tuple.Create(1015, true), Tuple.Create(1525, true), Tuple.Create(2540, true));
					nodeA3Values.Add(new TemperatureRange(801, 1000), Tuple.Create(215, true), Tuple.Create(430, true), Tuple.Create(650, true), Tuple.Create(1080, true));
					return nodeA3Values;
				}
			}
			protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits => new Tuple<int, bool>[4] {
				Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(600, true)
			};
			protected override int[] BellowsChromeMolyBackpressureLimits => new int[4] { 230, 230, 230, 230 };
			/// <summary>
			/// Austenitic reuses the carbon-steel entries, so its rows and backpressure arrays keep
			/// six values each.
			/// </summary>
			protected override ValveAndFlange[] SlAusteniticVafs => SlCarbonSteelVafs;
			protected override NodeA3Values SlAusteniticSetPressureLimits
			{
				get
				{
					NodeA3Values nodeA3Values = new NodeA3Values();
					// The five austenitic rows cover -450 to 1000 with integer bounds that adjoin
					// without gaps, e.g. -76 then -75, and 450 then 451.
					nodeA3Values.Add(new TemperatureRange(-450, -76), Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(500, true), Tuple.Create(625, true), Tuple.Create(800, true), Tuple.Create(800, true));
					nodeA3Values.Add(new TemperatureRange(-75, 100), Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(720, true), Tuple.Create(1440, true), Tuple.Create(2160, true), Tuple.Create(2700, true));
					nodeA3Values.Add(new TemperatureRange(101, 450), Tuple.Create(180, true), Tuple.Create(180, true), Tuple.Create(495, true), Tuple.Create(975, true), Tuple.Create(1485, true), Tuple.Create(2480, true));
					nodeA3Values.Add(new TemperatureRange(451, 800), Tuple.Create(80, true), Tuple.Create(80, true), Tuple.Create(420, true), Tuple.Create(845, true), Tuple.Create(1265, true), Tuple.Create(2110, true));
					nodeA3Values.Add(new TemperatureRange(801, 1000), Tuple.Create(20, true), Tuple.Create(20, true), Tuple.Create(350, true), Tuple.Create(700, true), Tuple.Create(1050, true), Tuple.Create(1750, true));
					return nodeA3Values;
				}
			}
			protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits => new Tuple<int, bool>[6] {
				Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(600, true)
			};
			protected override int[] BellowsAusteniticBackpressureLimits => new int[6] { 230, 230, 230, 230, 230, 230 };
			/// <summary>
			/// Nickel-copper uses Sl1 to Sl4 and a single row from -20 to 600, so four values
			/// everywhere.
			/// </summary>
			protected override ValveAndFlange[] SlNiCuVafs => new ValveAndFlange[4] { Sl1, Sl2, Sl3, Sl4 };
			protected override NodeA3Values SlNiCuSetPressureLimits
			{
				get
				{
					NodeA3Values nodeA3Values = new NodeA3Values();
					nodeA3Values.Add(new TemperatureRange(-20, 600), Tuple.Create(140, true), Tuple.Create(140, true), Tuple.Create(360, true), Tuple.Create(720, true));
					return nodeA3Values;
				}
			}
			protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits => new Tuple<int, bool>[4] {
				Tuple.Create(140, true), Tuple.Create(140, true), Tuple.Create(140, true), Tuple.Create(140, true)
			};
			protected override int[] BellowsNiCuBackpressureLimits => new int[4] { 140, 140, 140, 140 };
			/// <summary>
			/// Alloy 20 reuses the carbon-steel entries, so six values per row, but its rows stop
			/// at 300.
			/// </summary>
			protected override ValveAndFlange[] SlAlloy20Vafs => SlCarbonSteelVafs;
			protected override NodeA3Values SlAlloy20SetPressureLimits
			{
				get
				{
					NodeA3Values nodeA3Values = new NodeA3Values();
					nodeA3Values.Add(new TemperatureRange(-20, 100), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(600, true), Tuple.Create(1200, true), Tuple.Create(1800, true), Tuple.Create(3000, true));
					nodeA3Values.Add(new TemperatureRange(101, 300), Tuple.Create(180, true), Tuple.Create(180, true), Tuple.Create(465, true), Tuple.Create(930, true), Tuple.Create(1395, true), Tuple.Create(2330, true));
					return nodeA3Values;
				}
			}
			protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits => new Tuple<int, bool>[6] {
				Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(600, true)
			};
			protected override int[] BellowsAlloy20BackpressureLimits => new int[6] { 230, 230, 230, 230, 230, 230 };
			/// <summary>
			/// Eleven pilot-operated entries; PoSetIndices and PoBackIndices are parallel, so
			/// position i of each describes entry i, e.g. position 9 is Po4B with set index 3 and
			/// back index 1.
			/// </summary>
			internal override ValveAndFlange[] PoValveAndFlanges => new ValveAndFlange[11] { Po1S, Po2S, Po3S, Po4S, Po5S, Po6S, Po1B, Po2B, Po3B, Po4B, Po5B };
			/// <summary>
			/// The B entries repeat the S sequence 0 to 4, since Po1B–Po5B line up with Po1S–Po5S.
			/// </summary>
			internal override int[] PoSetIndices => new int[11] { 0, 1, 2, 3, 4, 5, 0, 1, 2, 3, 4 };
			internal override int[] PoBackIndices => new int[11] { 0, 0, 0, 1, 1, 1, 0, 0, 0, 1, 1 };
			internal override Node2 PilotOperated
			{
				get
				{
					// Later reads return the table as already patched.
					if (_updatedPilotOperated)
					{
						return PilotOperatedEncapsulated;
					}
					// The flag must be set before patching: the austenitic step below reads
					// PilotOperated itself, and without the flag that read would run this patching
					// code again recursively; with it, the inner read returns
					// PilotOperatedEncapsulated at once.
					_updatedPilotOperated = true;
					NodeA3 nodeA3 = PilotOperatedEncapsulated[ApiValveMaterial.CarbonSteel].A3;
					NodeA4 nodeA4 = nodeA3[new TemperatureRange(-20, 100)];
					// Carbon-steel Po5S and Po6S get 3650 in the -20 to 100 range; in 101 to 500
					// only Po6S does.
					nodeA4[Po5S] = Tuple.Create(3650, true);
					nodeA4[Po6S] = Tuple.Create(3650, true);
					nodeA3[new TemperatureRange(101, 500)][Po6S] = Tuple.Create(3650, true);
					// Austenitic Po5S and Po6S get 3550 in both ranges up to 100, and only Po6S in
					// 101 to 500.
					nodeA3 = PilotOperated[ApiValveMaterial.Austenitic].A3;
					nodeA4 = nodeA3[new TemperatureRange(-450, -21)];
					nodeA4[Po5S] = Tuple.Create(3550, true);
					nodeA4[Po6S] = Tuple.Create(3550, true);
					nodeA4 = nodeA3[new TemperatureRange(-20, 100)];
					nodeA4[Po5S] = Tuple.Create(3550, true);
					nodeA4[Po6S] = Tuple.Create(3550, true);
					nodeA3[new TemperatureRange(101, 500)][Po6S] = Tuple.Create(3550, true);
					// Returns the same table object the patches were written into.
					return PilotOperatedEncapsulated;
				}
			}
		}
	}
}
