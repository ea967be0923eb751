/*
 * Supplies the L and M orifice data for the 7th-edition tables. Each nested builder overrides
 * Node1Builder properties that give, for each valve material, a list of valve-and-flange entries,
 * rows of set-pressure limits keyed by temperature range, and conventional and bellows
 * backpressure limits whose lengths match that list. Every expression-bodied property builds a new
 * array or NodeA3Values on each read, so a caller can change what it receives without affecting
 * later reads. The L builder also declares its valve-and-flange entries as static fields, many
 * derived from an earlier entry. It patches the pilot-operated table in place the first time
 * PilotOperated is read.
 */
using System;
using System.Linq;
using BelneLia.EquipmentAnalysis.Infrastructure;
using BelneLia.EquipmentAnalysis.Resources;

namespace BelneLia.EquipmentAnalysis.Engine
{
    /// <summary>
    /// Class containing constant tables outlined by API 520 7th Edition.
    /// </summary>
    public partial class ApiTables7thEd : ApiTables
    {
        #region Lists of Nodes

        /// <summary>
        /// 7th Edition L orifice table constructor
        /// </summary>
        internal partial class LBuilder : Node1Builder
        {
            /// <summary>
            /// Austenitic set-pressure rows for L, one per temperature range, with five (limit,
            /// flag) entries per row. Adjacent ranges meet at consecutive whole numbers (-76 then
            /// -75, 100 then 101), so a temperature of 450 uses the 101–450 row and 451 uses the
            /// next row. The second entry is (275, false) in every row, while the first falls from
            /// 275 to 20 as temperature rises.
            /// </summary>
            protected override NodeA3Values SlAusteniticSetPressureLimits =>
                new NodeA3Values
                {
                    { new TemperatureRange(-450, -76), new[] { Tuple.Create(275, true), Tuple.Create(275, false), Tuple.Create(535, false), Tuple.Create(535, false), Tuple.Create(700, false) } },
                    { new TemperatureRange(-75, 100),  new[] { Tuple.Create(275, true), Tuple.Create(275, false), Tuple.Create(720, true), Tuple.Create(1000, false), Tuple.Create(1500, false) } },
                    { new TemperatureRange(101, 450),  new[] { Tuple.Create(180, true), Tuple.Create(275, false), Tuple.Create(495, true), Tuple.Create(990, true), Tuple.Create(1485, true) } },
                    { new TemperatureRange(451, 800),  new[] { Tuple.Create(80, true), Tuple.Create(275, false), Tuple.Create(420, true), Tuple.Create(845, true), Tuple.Create(1265, true) } },
                    { new TemperatureRange(801, 1000), new[] { Tuple.Create(20, true), Tuple.Create(275, false), Tuple.Create(365, true), Tuple.Create(725, true), Tuple.Create(1090, true) } },
                };

            /// <summary>
            /// Conventional austenitic backpressure limits for L: five identical (275, true)
            /// entries, the same count as each set-pressure row above.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits =>
                new[]
                {
                    Tuple.Create(275, true),
                    Tuple.Create(275, true),
                    Tuple.Create(275, true),
                    Tuple.Create(275, true),
                    Tuple.Create(275, true)
                };

            /// <summary>
            /// Bellows austenitic backpressure limits are plain integers with no flag, five of them
            /// to line up with the five-entry rows above.
            /// </summary>
            protected override int[] BellowsAusteniticBackpressureLimits => new[] { 100, 100, 170, 170, 170 };

            /// <summary>
            /// Nickel-copper valve list for L, in the order Sl1 to Sl5. Its five entries match the
            /// width of every row in SlNiCuSetPressureLimits and the length of both NiCu
            /// backpressure arrays.
            /// </summary>
            protected override ValveAndFlange[] SlNiCuVafs =>
                new[]
                {
                    Sl1,
                    Sl2,
                    Sl3,
                    Sl4,
                    Sl5
                };

            /// <summary>
            /// Nickel-copper set-pressure rows start at -20 rather than the austenitic -450 and
            /// stop at 900. Each row holds five entries, one for each valve in SlNiCuVafs.
            /// </summary>
            protected override NodeA3Values SlNiCuSetPressureLimits =>
                new NodeA3Values
                {
                    { new TemperatureRange(-20, 100),   new[] { Tuple.Create(230, true), Tuple.Create(230, false), Tuple.Create(600, true), Tuple.Create(1200, true), Tuple.Create(1800, true) } },
                    { new TemperatureRange(101, 450),   new[] { Tuple.Create(175, true), Tuple.Create(230, false), Tuple.Create(475, true), Tuple.Create(945, true), Tuple.Create(1420, true) } },
                    { new TemperatureRange(451, 800),   new[] { Tuple.Create(80, true), Tuple.Create(230, false), Tuple.Create(460, true), Tuple.Create(915, true), Tuple.Create(1375, true) } },
                    { new TemperatureRange(801, 900),   new[] { Tuple.Create(50, true), Tuple.Create(230, false), Tuple.Create(275, true), Tuple.Create(550, true), Tuple.Create(825, true) } },
                };

            /// <summary>
            /// Every NiCu conventional backpressure entry is (230, true), which equals the constant
            /// second column of the set-pressure rows.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits =>
                new[]
                {
                    Tuple.Create(230, true),
                    Tuple.Create(230, true),
                    Tuple.Create(230, true),
                    Tuple.Create(230, true),
                    Tuple.Create(230, true)
                };

            protected override int[] BellowsNiCuBackpressureLimits => new[] { 100, 100, 170, 170, 170 };

            /// <summary>
            /// Alloy 20 reuses the carbon-steel valve list, so the Alloy 20 tables below must be as
            /// wide as SlCarbonSteelVafs. Here they have six entries each.
            /// </summary>
            protected override ValveAndFlange[] SlAlloy20Vafs => SlCarbonSteelVafs;

            /// <summary>
            /// Alloy 20 has only two temperature rows, -20–100 and 101–300, each with six entries.
            /// The last entry is (1500, false) in both rows.
            /// </summary>
            protected override NodeA3Values SlAlloy20SetPressureLimits =>
                new NodeA3Values
                {
                    { new TemperatureRange(-20, 100),   new[] { Tuple.Create(230, true), Tuple.Create(230, false), Tuple.Create(600, true), Tuple.Create(1200, true), Tuple.Create(1500, false), Tuple.Create(1500, false) } },
                    { new TemperatureRange(101, 300),   new[] { Tuple.Create(180, true), Tuple.Create(180, false), Tuple.Create(465, true), Tuple.Create(930, true), Tuple.Create(1395, true), Tuple.Create(1500, false) } }
                };

            /// <summary>
            /// Six (230, true) entries, matching the six-entry Alloy 20 set-pressure rows.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits =>
                new[]
                {
                    Tuple.Create(230, true),
                    Tuple.Create(230, true),
                    Tuple.Create(230, true),
                    Tuple.Create(230, true),
                    Tuple.Create(230, true),
                    Tuple.Create(230, true)
                };
            
            /// <summary>
            /// Six bellows limits for Alloy 20: 100 for the first two positions and 170 for the
            /// remaining four.
            /// </summary>
            protected override int[] BellowsAlloy20BackpressureLimits => new[] { 100, 100, 170, 170, 170, 170 };

            #region Nodes for 5. Pilot Operated Pressure Relief Valves

            /// <summary>
            /// Ten pilot-operated entries, first the five S variants and then the five B variants.
            /// PoSetIndices and PoBackIndices are read position by position against this array.
            /// </summary>
            internal override ValveAndFlange[] PoValveAndFlanges =>
                new[]
                {
                    Po1S,
                    Po2S,
                    Po3S,
                    Po4S,
                    Po5S,
                    Po1B,
                    Po2B,
                    Po3B,
                    Po4B,
                    Po5B
                };

            /// <summary>
            /// The set index repeats 0–4 for the S half and again for the B half. For example,
            /// position 8 (Po4B) gets set index 3.
            /// </summary>
            internal override int[] PoSetIndices => new[] { 0, 1, 2, 3, 4, 0, 1, 2, 3, 4 };
            
            /// <summary>
            /// The back index is 0 for the first three entries of each half and 1 for the last two.
            /// For example, Po4B at position 8 gets back index 1, and Po2S at position 1 gets 0.
            /// </summary>
            internal override int[] PoBackIndices => new[] { 0, 0, 0, 1, 1, 0, 0, 0, 1, 1 };

            /// <summary>
            /// Table Node_4_(S_Metric and L)
            /// </summary>
            internal override Node2 PilotOperated
            {
                get
                {
                    // After the first read, the already patched table is returned unchanged, so
                    // the edits below are applied at most once per builder.
                    if (_updatedPilotOperated)
                    {
                        return PilotOperatedEncapsulated;
                    }

                    // The flag is set before any edit. If one of the lookups below throws, later
                    // reads return the partly edited table and do not retry.
                    _updatedPilotOperated = true;
                    
                    // A fresh TemperatureRange is used as the lookup key, so a row is found only
                    // if a stored range compares equal to this one.
                    var lowRange = new TemperatureRange(-450, -21);
                    // The A3 row is indexed by the ValveAndFlange fields Po3S and Po5S declared
                    // below, and assigning to it changes PilotOperatedEncapsulated in place.
                    var austeniticLowA4 = PilotOperatedEncapsulated[ApiValveMaterial.Austenitic].A3[lowRange];
                    austeniticLowA4[Po3S] = Tuple.Create(1375, false);
                    austeniticLowA4[Po5S] = Tuple.Create(3530, false);

                    // The -20–100 range is shared by all four materials edited below.
                    var ambientRange = new TemperatureRange(-20, 100);
                    var carbonSteelA4 = PilotOperatedEncapsulated[ApiValveMaterial.CarbonSteel].A3[ambientRange];
                    carbonSteelA4[Po3S] = Tuple.Create(1425, false);
                    carbonSteelA4[Po5S] = Tuple.Create(3630, false);
                    
                    // Austenitic receives the same Po3S and Po5S values here as in the -450 to -21
                    // row above: 1375 and 3530.
                    var austeniticA4 = PilotOperatedEncapsulated[ApiValveMaterial.Austenitic].A3[ambientRange];
                    austeniticA4[Po3S] = Tuple.Create(1375, false);
                    austeniticA4[Po5S] = Tuple.Create(3530, false);
                    // Nickel-copper changes only Po3S. Its Po5S entry keeps whatever value
                    // PilotOperatedEncapsulated already held.
                    var niCuA4 = PilotOperatedEncapsulated[ApiValveMaterial.NickelCopper].A3[ambientRange];
                    niCuA4[Po3S] = Tuple.Create(1150, false);
                    // Alloy 20 receives lower values than carbon steel: 1150 against 1425 for
                    // Po3S, and 2940 against 3630 for Po5S.
                    var alloy20A4 = PilotOperatedEncapsulated[ApiValveMaterial.Alloy20].A3[ambientRange];
                    alloy20A4[Po3S] = Tuple.Create(1150, false);
                    alloy20A4[Po5S] = Tuple.Create(2940, false);

                    // Returns the same object that was just edited, not a copy.
                    return PilotOperatedEncapsulated;
                }
            }

            #endregion

            #region Valves and Flanges from 2. Orifice Sizing

            /// <summary>
            /// Static readonly fields initialise in textual order within a class. Because Sl2 is
            /// built from Sl1, Sl4 from Sl3, and so on, moving a field above the one it reads would
            /// pass an uninitialised null. Sl1 itself is built from KBuilder.Sl1 and sets only its
            /// outlet center-to-face value.
            /// </summary>
            internal static readonly ValveAndFlange Sl1 = new ValveAndFlange(
                other: KBuilder.Sl1,
                inletSize: null,
                inletFlange: null,
                outletFlange: null,
                outletSize: null,
                outletCenterToFace: RationalNumber.MixedNumber(6, 1, 2),
                isLightWeight: null);
            
            /// <summary>
            /// Derived from Sl1 with a 300 inlet flange and isLightWeight set to true.
            /// </summary>
            internal static readonly ValveAndFlange Sl2 = new ValveAndFlange(
                other: Sl1,
                inletSize: null,
                outletSize: null,
                inletFlange: 300,
                outletFlange: null,
                inletCenterToFace: null,
                outletCenterToFace: null,
                isLightWeight: true);
            
            /// <summary>
            /// Sl3 starts a new chain with no source entry and gives every value explicitly: sizes
            /// 4 and 6, flanges 300 and 150, both center-to-face values, and not lightweight.
            /// </summary>
            internal static readonly ValveAndFlange Sl3 = new ValveAndFlange(
                inletSize: 4,
                outletSize: 6,
                inletFlange: 300,
                outletFlange: 150,
                inletCenterToFace: RationalNumber
                    .MixedNumber(7, 1, 16),
                outletCenterToFace: RationalNumber
                    .MixedNumber(7, 1, 8),
                isLightWeight: false);
            
            /// <summary>
            /// Derived from Sl3 with a 600 inlet flange and an outlet center-to-face of the plain
            /// integer 8.
            /// </summary>
            internal static readonly ValveAndFlange Sl4 = new ValveAndFlange(
                other: Sl3,
                inletSize: null,
                outletSize: null,
                inletFlange: 600,
                outletFlange: null,
                inletCenterToFace: null,
                outletCenterToFace: 8,
                isLightWeight: null);
            
            /// <summary>
            /// Derived from Sl4, raising the inlet flange to 900 and setting new center-to-face
            /// values on both sides.
            /// </summary>
            internal static readonly ValveAndFlange Sl5 = new ValveAndFlange(
                other: Sl4,
                inletSize: null,
                outletSize: null,
                inletFlange: 900,
                outletFlange: null,
                inletCenterToFace: RationalNumber
                    .MixedNumber(7, 3, 4),
                outletCenterToFace: RationalNumber
                    .MixedNumber(8, 3, 4),
                isLightWeight: null);
            
            /// <summary>
            /// Derived from Sl5 with a 1500 inlet flange and no other value given.
            /// </summary>
            internal static readonly ValveAndFlange Sl6 = new ValveAndFlange(
                other: Sl5,
                inletSize: null,
                outletSize: null,
                inletFlange: 1500,
                outletFlange: null,
                inletCenterToFace: null,
                outletCenterToFace: null,
                isLightWeight: null);
            
            /// <summary>
            /// The S pilot-operated entries Po1S to Po5S are each built from the matching KBuilder
            /// entry with every argument null.
            /// </summary>
            internal static readonly ValveAndFlange Po1S = new ValveAndFlange(
                other: KBuilder.Po1,
                inletSize: null,
                inletFlange: null,
                outletFlange: null,
                outletSize: null,
                outletCenterToFace: null,
                isLightWeight: null);
            
            internal static readonly ValveAndFlange Po2S = new ValveAndFlange(
                other: KBuilder.Po2,
                inletSize: null,
                outletSize: null,
                inletFlange: null,
                outletFlange: null,
                inletCenterToFace: null,
                outletCenterToFace: null,
                isLightWeight: null);
            
            internal static readonly ValveAndFlange Po3S = new ValveAndFlange(
                other: KBuilder.Po3,
                inletSize: null,
                outletSize: null,
                inletFlange: null,
                outletFlange: null,
                inletCenterToFace: null,
                outletCenterToFace: null,
                isLightWeight: null);
            
            internal static readonly ValveAndFlange Po4S = new ValveAndFlange(
                other: KBuilder.Po4,
                inletSize: null,
                outletSize: null,
                inletFlange: null,
                outletFlange: null,
                inletCenterToFace: null,
                outletCenterToFace: null,
                isLightWeight: null);
            
            internal static readonly ValveAndFlange Po5S = new ValveAndFlange(
                other: KBuilder.Po5,
                inletSize: null,
                outletSize: null,
                inletFlange: null,
                outletFlange: null,
                inletCenterToFace: null,
                outletCenterToFace: null,
                isLightWeight: null);
            
            /// <summary>
            /// Po1B starts the B chain with full explicit values: sizes 4 and 6, both flanges 150,
            /// and not lightweight.
            /// </summary>
            internal static readonly ValveAndFlange Po1B = new ValveAndFlange(
                inletSize: 4,
                outletSize: 6,
                inletFlange: 150,
                outletFlange: 150,
                inletCenterToFace: RationalNumber
                    .MixedNumber(7, 3, 4),
                outletCenterToFace: RationalNumber.MixedNumber(8, 1, 4),
                isLightWeight: false);
            
            /// <summary>
            /// Po2B and Po3B each derive from the previous entry and only raise the inlet flange,
            /// to 300 and then 600.
            /// </summary>
            internal static readonly ValveAndFlange Po2B = new ValveAndFlange(
                other: Po1B,
                inletSize: null,
                outletSize: null,
                inletFlange: 300,
                outletFlange: null,
                inletCenterToFace: null,
                outletCenterToFace: null,
                isLightWeight: null);
            
            internal static readonly ValveAndFlange Po3B = new ValveAndFlange(
                other: Po2B,
                inletSize: null,
                outletSize: null,
                inletFlange: 600,
                outletFlange: null,
                inletCenterToFace: null,
                outletCenterToFace: null,
                isLightWeight: null);
            
            /// <summary>
            /// Po4B changes more than the other B entries: the inlet flange becomes 900, the outlet
            /// flange becomes 300, and both center-to-face values change. Po5B inherits these from
            /// it.
            /// </summary>
            internal static readonly ValveAndFlange Po4B = new ValveAndFlange(
                other: Po3B,
                inletSize: null,
                inletFlange: 900,
                outletFlange: 300,
                inletCenterToFace: RationalNumber
                    .MixedNumber(9, 13, 16),
                outletCenterToFace: RationalNumber
                    .MixedNumber(9, 3, 16),
                outletSize: null,
                isLightWeight: null);
            /// <summary>
            /// Derived from Po4B with a 1500 inlet flange.
            /// </summary>
            internal static readonly ValveAndFlange Po5B = new ValveAndFlange(
                other: Po4B,
                inletSize: null,
                outletSize: null,
                inletFlange: 1500,
                outletFlange: null,
                inletCenterToFace: null,
                outletCenterToFace: null,
                isLightWeight: null);

            #endregion
        }
        #endregion

        /// <summary>
        /// 7th Edition M orifice table constructor
        /// </summary>
        internal partial class MBuilder : Node1Builder
        {
            /// <summary>
            /// Passes the parent tables and a fixed true to the Node1Builder constructor.
            /// </summary>
            public MBuilder(ApiTables parent)
                : base(parent, true)
            {
            }

            /// <summary>
            /// M carbon-steel list of five entries, with Sl2Lw placed between Sl1 and Sl2. Each
            /// carbon-steel table below is five entries wide to match.
            /// </summary>
            protected override ValveAndFlange[] SlCarbonSteelVafs =>
                new[]
                {
                    Sl1,
                    Sl2Lw,
                    Sl2,
                    Sl3,
                    Sl4,
                };
            
            /// <summary>
            /// In M, the later columns are capped at (1100, false). Worked example: a temperature
            /// of 300 falls in the 101–450 row, so the third valve, Sl2, gets (620, true).
            /// </summary>
            protected override NodeA3Values SlCarbonSteelSetPressureLimits =>
                new NodeA3Values
                {
                    { new TemperatureRange(-20, 100),  new[] { Tuple.Create(285, true), Tuple.Create(285, false), Tuple.Create(740, true), Tuple.Create(1100, false), Tuple.Create(1100, false) } },
                    { new TemperatureRange(101, 450),  new[] { Tuple.Create(185, true), Tuple.Create(285, false), Tuple.Create(620, true), Tuple.Create(1100, false), Tuple.Create(1100, false) } },
                    { new TemperatureRange(451, 800),  new[] { Tuple.Create(80, true), Tuple.Create(285, false), Tuple.Create(410, true), Tuple.Create(825, true), Tuple.Create(1100, false) } }
                };

            /// <summary>
            /// Five (285, true) entries, equal to the constant second column of the carbon-steel
            /// rows.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits =>
                new[]
                {
                    Tuple.Create(285, true),
                    Tuple.Create(285, true),
                    Tuple.Create(285, true),
                    Tuple.Create(285, true),
                    Tuple.Create(285, true)
                };

            /// <summary>
            /// Bellows limits step from 80 for the first two valves to 160 for the last three.
            /// </summary>
            protected override int[] BellowsCarbonSteelBackpressureLimits => new[] { 80, 80, 160, 160, 160 };

            /// <summary>
            /// Chrome-moly covers only Sl2, Sl3 and Sl4, so its tables below are three entries
            /// wide.
            /// </summary>
            protected override ValveAndFlange[] SlChromeMolyVafs =>
                new[]
                {
                    Sl2,
                    Sl3,
                    Sl4
                };

            /// <summary>
            /// The lower bound of the first row comes from ChromeMolyMinTemperature rather than a
            /// literal. Above 800, all three limits drop, for example from 510 to 215 for Sl2.
            /// </summary>
            protected override NodeA3Values SlChromeMolySetPressureLimits =>
                new NodeA3Values
                {
                    { new TemperatureRange(ChromeMolyMinTemperature, 800), new[] { Tuple.Create(510, true), Tuple.Create(1000, false), Tuple.Create(1100, false) } },
                    { new TemperatureRange(801, 1000), new[] { Tuple.Create(215, true), Tuple.Create(430, true), Tuple.Create(650, true) } }
                };

            /// <summary>
            /// Three (290, true) entries, one for each chrome-moly valve.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits =>
                new[]
                {
                    Tuple.Create(290, true),
                    Tuple.Create(290, true),
                    Tuple.Create(290, true)
                };
            
            protected override int[] BellowsChromeMolyBackpressureLimits => new[] { 160, 160, 160 };

            /// <summary>
            /// The M austenitic list stops at Sl3, giving four entries, so the austenitic rows and
            /// backpressure arrays below are four wide.
            /// </summary>
            protected override ValveAndFlange[] SlAusteniticVafs =>
                new[]
                {
                    Sl1,
                    Sl2Lw,
                    Sl2,
                    Sl3,
                };

            /// <summary>
            /// Same temperature bands as the L austenitic table but one entry narrower. The coldest
            /// row ends at (600, false), and the -75–100 row ends at (1100, false).
            /// </summary>
            protected override NodeA3Values SlAusteniticSetPressureLimits =>
                new NodeA3Values
                {
                    { new TemperatureRange(-450, -76), new[] { Tuple.Create(275, true), Tuple.Create(275, false), Tuple.Create(525, false), Tuple.Create(600, false) } },
                    { new TemperatureRange(-75, 100),  new[] { Tuple.Create(275, true), Tuple.Create(275, false), Tuple.Create(720, true), Tuple.Create(1100, false) } },
                    { new TemperatureRange(101, 450),  new[] { Tuple.Create(180, true), Tuple.Create(275, false), Tuple.Create(495, true), Tuple.Create(990, true) } },
                    { new TemperatureRange(451, 800),  new[] { Tuple.Create(80, true), Tuple.Create(275, false), Tuple.Create(420, true), Tuple.Create(845, true) } },
                    { new TemperatureRange(801, 1000), new[] { Tuple.Create(20, true), Tuple.Create(275, false), Tuple.Create(365, true), Tuple.Create(725, true) } },
                };

            /// <summary>
            /// Four (275, true) entries, to match the four austenitic valves.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits =>
                new[]
                {
                    Tuple.Create(275, true),
                    Tuple.Create(275, true),
                    Tuple.Create(275, true),
                    Tuple.Create(275, true)
                };
            
            /// <summary>
            /// 80 for Sl1 and Sl2Lw, and 160 for Sl2 and Sl3.
            /// </summary>
            protected override int[] BellowsAusteniticBackpressureLimits => new[] { 80, 80, 160, 160 };

            /// <summary>
            /// The M nickel-copper list is the same as the carbon-steel list, so the NiCu tables
            /// below are five wide.
            /// </summary>
            protected override ValveAndFlange[] SlNiCuVafs =>
                new[]
                {
                    Sl1,
                    Sl2Lw,
                    Sl2,
                    Sl3,
                    Sl4
                };

            /// <summary>
            /// Set-pressure rows are capped at (1100, false) up to 800. The 801–900 row keeps
            /// flagged values up to 825.
            /// </summary>
            protected override NodeA3Values SlNiCuSetPressureLimits =>
                new NodeA3Values
                {
                    { new TemperatureRange(-20, 100),   new[] { Tuple.Create(230, true), Tuple.Create(230, false), Tuple.Create(600, true), Tuple.Create(1100, false), Tuple.Create(1100, false) } },
                    { new TemperatureRange(101, 450),   new[] { Tuple.Create(175, true), Tuple.Create(230, false), Tuple.Create(475, true), Tuple.Create(945, true), Tuple.Create(1100, false) } },
                    { new TemperatureRange(451, 800),   new[] { Tuple.Create(80, true), Tuple.Create(230, false), Tuple.Create(460, true), Tuple.Create(915, true), Tuple.Create(1100, false) } },
                    { new TemperatureRange(801, 900),   new[] { Tuple.Create(50, true), Tuple.Create(230, false), Tuple.Create(275, true), Tuple.Create(550, true), Tuple.Create(825, true) } },
                };

            /// <summary>
            /// Five (230, true) entries for the five NiCu valves.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits =>
                new[]
                {
                    Tuple.Create(230, true),
                    Tuple.Create(230, true),
                    Tuple.Create(230, true),
                    Tuple.Create(230, true),
                    Tuple.Create(230, true)
                };

            /// <summary>
            /// Same 80/160 split as carbon steel, by position.
            /// </summary>
            protected override int[] BellowsNiCuBackpressureLimits => new[] { 80, 80, 160, 160, 160 };

            /// <summary>
            /// Alloy 20 reuses MBuilder's own carbon-steel list, so the Alloy 20 tables below are
            /// five wide, not six as in LBuilder.
            /// </summary>
            protected override ValveAndFlange[] SlAlloy20Vafs =>
                SlCarbonSteelVafs;

            /// <summary>
            /// Two rows, -20–100 and 101–300, each five entries wide and ending at (1100, false).
            /// </summary>
            protected override NodeA3Values SlAlloy20SetPressureLimits =>
                new NodeA3Values
                {
                    { new TemperatureRange(-20, 100),   new[] { Tuple.Create(230, true), Tuple.Create(230, false), Tuple.Create(600, true), Tuple.Create(1100, false), Tuple.Create(1100, false) } },
                    { new TemperatureRange(101, 300),   new[] { Tuple.Create(180, true), Tuple.Create(180, false), Tuple.Create(465, true), Tuple.Create(930, true), Tuple.Create(1100, false) } }
                };

            /// <summary>
            /// Five (230, true) entries, matching the five-entry Alloy 20 rows.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits =>
                new[]
                {
                    Tuple.Create(230, true),
                    Tuple.Create(230, true),
                    Tuple.Create(230, true),
                    Tuple.Create(230, true),
                    Tuple.Create(230, true)
                };

            /// <summary>
            /// Bellows limits for Alloy 20 follow the same 80/160 split as the other M materials.
            /// </summary>
            protected override int[] BellowsAlloy20BackpressureLimits => new[] { 80, 80, 160, 160, 160 };

            /// <summary>
            /// M has only one series of five pilot-operated entries, with no separate S and B
            /// halves.
            /// </summary>
            internal override ValveAndFlange[] PoValveAndFlanges =>
                new[]
                {
                    Po1,
                    Po2,
                    Po3,
                    Po4,
                    Po5
                };

            /// <summary>
            /// Set indices run 0–4, one per entry in PoValveAndFlanges.
            /// </summary>
            internal override int[] PoSetIndices =>
                new[]
                {
                    0, 1, 2, 3, 4
                };

            /// <summary>
            /// Back index 1 applies only to Po4 and Po5. For example, Po3 at position 2 gets 0.
            /// </summary>
            internal override int[] PoBackIndices =>
                new[]
                {
                    0, 0, 0, 1, 1
                };
        }
    }
}
