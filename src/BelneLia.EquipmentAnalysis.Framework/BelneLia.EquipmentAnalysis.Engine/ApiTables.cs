using System;
using BelneLia.EquipmentAnalysis.Resources;

namespace BelneLia.EquipmentAnalysis.Engine
{
    #region Api tables for 7th Edition.

    public partial class ApiTables7thEd : ApiTables
    {
        #region J-JKEL

        internal partial class JBuilder : Node1Builder
        {
            internal static readonly ApiTables.ValveAndFlange
                                                    Sl1 = new ValveAndFlange(2, 3, 150, 150, RationalNumber.MixedNumber(5, 3, 8), RationalNumber.MixedNumber(4, 7, 8), false),
                                                    Sl2 = new ValveAndFlange(Sl1, pVaHomo: 300, pAbHomo: true),
                                                    Sl3 = new ValveAndFlange(3, 4, 300, 150, RationalNumber.MixedNumber(7, 1, 4), RationalNumber.MixedNumber(7, 1, 8), false),
                                                    Sl4 = new ValveAndFlange(Sl3, pVaHomo: 600),
                                                    Sl5 = new ValveAndFlange(Sl4, pVaHomo: 900),
                                                    Sl6 = new ValveAndFlange(Sl5, pVaHomo: 1500, pOrifHomo:300);


            internal static readonly ApiTables.ValveAndFlange
                                                    Po1S = Sl1,
                                                    Po2S = new ValveAndFlange(Sl2,
                                                                              pAbHomo: false),
                                                    Po3S = new ValveAndFlange(Po2S, pVaHomo: 600),
                                                    Po4S = new ValveAndFlange(Po3S, pVaHomo: 900, pOrifHomo: 300, pVcMinimum: RationalNumber.MixedNumber(6, 9, 16), pVcMaximum: RationalNumber.MixedNumber(6, 3, 4)),
                                                    Po5S = new ValveAndFlange(Po4S, pVaHomo: 1500),
                                                    Po6S = new ValveAndFlange(Po5S, pVaHomo: 2500, pVcMinimum: 7);
            internal static readonly ApiTables.ValveAndFlange
                                                    Po1B = new ValveAndFlange(3, 4, 150, 150, RationalNumber.MixedNumber(6, 1, 8), RationalNumber.MixedNumber(6, 3, 8), false),
                                                    Po2B = new ValveAndFlange(Po1B, pVaHomo: 300),
                                                    Po3B = new ValveAndFlange(Po2B, pVaHomo: 600, pVcMinimum: RationalNumber.MixedNumber(6, 3, 8)),
                                                    Po4B = new ValveAndFlange(Po3B, pVaHomo: 900, pOrifHomo: 300, pVcMinimum: RationalNumber.MixedNumber(7, 1, 2), pVcMaximum: RationalNumber.MixedNumber(7, 1, 8)),
                                                    Po5B = new ValveAndFlange(Po4B, pVaHomo: 1500);

        }

        #endregion

        #region K-KKNL

        internal class KBuilder : Node1Builder
        {
            public KBuilder(ApiTables parent) : base(parent, true) { }

            protected override ApiTables.ValveAndFlange[] SlCarbonSteelVafs
            {
                get
                {
                    return new ApiTables.ValveAndFlange[]
                           {
                               Sl1,
                               Sl2Lw,
                               Sl2,
                               Sl3,
                               Sl4,
                               Sl5
                           };
                }
            }
            protected override ApiTables.NodeA3Values SlCarbonSteelSetPressureLimits
            {
                get
                {
                    NodeA3Values retval = new NodeA3Values();
                    retval.Add(new TemperatureRange(-20, 100)    , new[]{ ApiTables.T(285, true), ApiTables.T(285, false), ApiTables.T(740, true), ApiTables.T(1480, true), ApiTables.T(2220, true), ApiTables.T(2220, false)});
                    retval.Add(new TemperatureRange(101, 450)    , new[] { ApiTables.T(185, true), ApiTables.T(285, false), ApiTables.T(620, true), ApiTables.T(1235, true), ApiTables.T(1855, true), ApiTables.T(2220, false) });
                    retval.Add(new TemperatureRange(451, 800)    , new[] { ApiTables.T(80, true), ApiTables.T(285, false), ApiTables.T(410, true), ApiTables.T(825, true), ApiTables.T(1235, true), ApiTables.T(2055, true) });
                    return retval;
                }
            }
            protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits
            {
                get
                {
                    return new[] { ApiTables.T(285, true),  ApiTables.T(285, true), ApiTables.T(285, true), ApiTables.T(285, true), ApiTables.T(285, true), ApiTables.T(600, false) };
                }
            }
            protected override int[] BellowsCarbonSteelBackpressureLimits
            {
                get { return new[] { 150, 150, 150, 200, 200, 200 }; }
            }
            protected override ApiTables.ValveAndFlange[] SlChromeMolyVafs
            {
                get
                {
                    return new ApiTables.ValveAndFlange[]
                           {
                               Sl2,
                               Sl3,
                               Sl4,
                               Sl5,
                           };
                }
            }
            protected override ApiTables.NodeA3Values SlChromeMolySetPressureLimits
            {
                get
                {
                    NodeA3Values retval = new NodeA3Values();
                    retval.Add(new TemperatureRange(ChromeMolyMinTemperature, 800), new[] { ApiTables.T(510, true), ApiTables.T(1015, true), ApiTables.T(1525, true), ApiTables.T(2220, false) });
                    retval.Add(new TemperatureRange(801, 1000), new[] { ApiTables.T(215, true), ApiTables.T(430, true), ApiTables.T(650, true), ApiTables.T(1080, true) });
                    return retval;
                }
            }
            protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits
            {
                get
                {
                    return new[] { ApiTables.T(290, true),  ApiTables.T(290, true), ApiTables.T(290, true), ApiTables.T(600, false) };
                }
            }
            protected override int[] BellowsChromeMolyBackpressureLimits
            {
                get { return new[] { 150, 200, 200, 200 }; }
            }
            protected override ApiTables.ValveAndFlange[] SlAusteniticVafs
            {
                get
                {
                    return SlCarbonSteelVafs;
                }
            }
            protected override ApiTables.NodeA3Values SlAusteniticSetPressureLimits
            {
                get
                {
                    NodeA3Values retval = new NodeA3Values();
                    retval.Add(new TemperatureRange(-450, -76) ,new[] { ApiTables.T(275, true), ApiTables.T(275, false), ApiTables.T(525, false), ApiTables.T(600, false), ApiTables.T(600, false), ApiTables.T(750, false) });
                    retval.Add(new TemperatureRange(-75, 100)  ,new[] { ApiTables.T(275, true), ApiTables.T(275, false), ApiTables.T(720, true), ApiTables.T(1440, true), ApiTables.T(2160, true), ApiTables.T(2220, false) });
                    retval.Add(new TemperatureRange(101, 450)  ,new[] { ApiTables.T(180, true), ApiTables.T(275, false), ApiTables.T(495, true), ApiTables.T(990, true), ApiTables.T(1485, true), ApiTables.T(2220, false) });
                    retval.Add(new TemperatureRange(451, 800)  ,new[] { ApiTables.T(80, true), ApiTables.T(275, false), ApiTables.T(420, true), ApiTables.T(845, true), ApiTables.T(1265, true), ApiTables.T(2110, true) });
                    retval.Add(new TemperatureRange(801, 1000) ,new[] { ApiTables.T(20, true), ApiTables.T(275, false), ApiTables.T(365, true), ApiTables.T(725, true), ApiTables.T(1090, true), ApiTables.T(1820, true) }); 
                    return retval;
                }
            }
            protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits
            {
                get
                {
                    return new[] {       ApiTables.T(275, true), ApiTables.T(275, true), ApiTables.T(275, true), ApiTables.T(275, true), ApiTables.T(275, true), ApiTables.T(600, false)};
                }
            }
            protected override int[] BellowsAusteniticBackpressureLimits
            {
                get { return new[] { 150, 150, 150, 200, 200, 200 }; }
            }
            protected override ApiTables.ValveAndFlange[] SlNiCuVafs
            {
                get
                {
                    return new ApiTables.ValveAndFlange[]
                           {
                               Sl1,
                               Sl2Lw,
                               Sl2,
                               Sl3,
                               Sl4
                           };
                }
            }
            protected override ApiTables.NodeA3Values SlNiCuSetPressureLimits
            {
                get
                {
                    NodeA3Values retval = new NodeA3Values();
                    retval.Add(new TemperatureRange(-20, 100)  , new[] { ApiTables.T(230, true) , ApiTables.T(230, false) , ApiTables.T(600, true) , ApiTables.T(1200, true) , ApiTables.T(1800, true) });
                    retval.Add(new TemperatureRange(101, 450)  , new[] { ApiTables.T(175, true) , ApiTables.T(230, false) , ApiTables.T(475, true) , ApiTables.T(945, true) , ApiTables.T(1420, true) });
                    retval.Add(new TemperatureRange(451, 800)  , new[] { ApiTables.T(80, true) , ApiTables.T(230, false) , ApiTables.T(460, true) , ApiTables.T(915, true) , ApiTables.T(1375, true) });
                    retval.Add(new TemperatureRange(801, 900)  , new[] { ApiTables.T(50, true) , ApiTables.T(230, false) , ApiTables.T(275, true) , ApiTables.T(550, true) , ApiTables.T(825, true) });
                    return retval;
                }
            }
            protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits
            {
                get
                {
                    return new[] {ApiTables.T(230, true),  ApiTables.T(230, true), ApiTables.T(230, true), ApiTables.T(230, true), ApiTables.T(230, true)};
                }
            }
            protected override int[] BellowsNiCuBackpressureLimits
            {
                get { return new[] { 150, 150, 150, 200, 200 }; }
            }
            protected override ApiTables.ValveAndFlange[] SlAlloy20Vafs
            {
                get
                {
                    return SlCarbonSteelVafs;
                }
            }
            protected override ApiTables.NodeA3Values SlAlloy20SetPressureLimits
            {
                get
                {
                    NodeA3Values retval = new NodeA3Values();
                    retval.Add(new TemperatureRange(-20, 100) , new[] { ApiTables.T(230, true) , ApiTables.T(230, false) , ApiTables.T(600, true) , ApiTables.T(1200, true) , ApiTables.T(1800, true), ApiTables.T(2220, false) });
                    retval.Add(new TemperatureRange(101, 300) , new[] { ApiTables.T(180, true) , ApiTables.T(180, false) , ApiTables.T(465, true) , ApiTables.T(930, true) ,  ApiTables.T(1395, true), ApiTables.T(2220, false) });
                    return retval;
                }
            }
            protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits
            {
                get
                {
                    return new[] { ApiTables.T(230, true),  ApiTables.T(230, true), ApiTables.T(230, true), ApiTables.T(230, true), ApiTables.T(230, true), ApiTables.T(600, true)};
                }
            }
            protected override int[] BellowsAlloy20BackpressureLimits
            {
                get { return new[] { 150, 150, 150, 200, 200, 200 }; }
            }

            internal override ValveAndFlange[] PoValveAndFlanges
            {
                get
                {
                    return new[]
                                {
                                    Po1, Po2, Po3, Po4, Po5
                                };
                }
            }
            internal override int[] PoSetIndices
            {
                get
                {
                    return new[] { 0, 1, 2, 3, 4 };
                }
            }
            internal override int[] PoBackIndices
            {
                get
                {
                    return new[] { 0, 0, 0, 1, 1 };
                }
            }
            internal static readonly ApiTables.ValveAndFlange
                                                    Sl1 = new ValveAndFlange(3, 4, 150, 150, RationalNumber.MixedNumber(6, 1, 8), RationalNumber.MixedNumber(6, 3, 8), false),
                                                    Sl2 = new ValveAndFlange(Sl1, pVaHomo: 300),
                                                    Sl2Lw = new ValveAndFlange(Sl2, pAbHomo: true),

                                                    Sl3 = new ValveAndFlange(Sl2, pVaHomo: 600, pVcMinimum: RationalNumber.MixedNumber(7, 1,4), pVcMaximum: RationalNumber.MixedNumber(7, 1, 8)),
                                                    Sl4 = new ValveAndFlange(3, 6, 900, 150, RationalNumber.MixedNumber(7, 13, 16), RationalNumber.MixedNumber(8, 1, 2), false),
                                                    Sl5 = new ValveAndFlange(Sl4, pVaHomo: 1500, pOrifHomo: 300, pVcMinimum: RationalNumber.MixedNumber(7, 3, 4));

            internal static readonly ApiTables.ValveAndFlange
                                                    Po1 = Sl1,
                                                    Po2 = Sl2,
                                                    Po3 = new ValveAndFlange(Po2, pVaHomo: 600, pVcMinimum: RationalNumber.MixedNumber(6, 3, 8)),
                                                    Po4 = new ValveAndFlange(Po3, pVaHomo: 900, pOrifHomo: 300, pVcMinimum: RationalNumber.MixedNumber(7, 1, 2), pVcMaximum: RationalNumber.MixedNumber(7, 1, 8)),
                                                    Po5 = new ValveAndFlange(Po4, pVaHomo: 1500);
        }
        #endregion

        #region L-LKM

        internal partial class LBuilder : Node1Builder
        {
            private bool _updatedPilotOperated;

            public LBuilder(ApiTables parent) : base(parent, true) { }

            protected override ApiTables.ValveAndFlange[] SlCarbonSteelVafs
            {
                get
                {
                    return new[]
                           {
                               Sl1,
                               Sl2,
                               Sl3,
                               Sl4,
                               Sl5,
                               Sl6
                           };
                }
            }
            protected override ApiTables.NodeA3Values SlCarbonSteelSetPressureLimits
            {
                get
                {
                    NodeA3Values retval = new NodeA3Values();
                    retval.Add(new TemperatureRange(-20, 100)    , new[]{ ApiTables.T(285, true), ApiTables.T(285, false), ApiTables.T(740, true), ApiTables.T(1000, false), ApiTables.T(1500, false), ApiTables.T(1500, false)});
                    retval.Add(new TemperatureRange(101, 450)    , new[] { ApiTables.T(185, true), ApiTables.T(285, false), ApiTables.T(620, true) , ApiTables.T(1000, false), ApiTables.T(1500, false), ApiTables.T(1500, false) });
                    retval.Add(new TemperatureRange(451, 800)    , new[] { ApiTables.T(80, true), ApiTables.T(285, false), ApiTables.T(410, true), ApiTables.T(825, true), ApiTables.T(1235, true), ApiTables.T(1500, false) });
                    return retval;
                }
            }
            protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits
            {
                get
                {
                    return new[] { ApiTables.T(285, true),  ApiTables.T(285, true), ApiTables.T(285, true), ApiTables.T(285, true), ApiTables.T(285, true), ApiTables.T(285, true) };
                }
            }
            protected override int[] BellowsCarbonSteelBackpressureLimits
            {
                get { return new[] { 100, 100, 170, 170, 170, 170 }; }
            }
            protected override ApiTables.ValveAndFlange[] SlChromeMolyVafs
            {
                get
                {
                    return new[]
                           {
                               Sl3,
                               Sl4,
                               Sl5,
                               Sl6
                           };
                }
            }
            protected override ApiTables.NodeA3Values SlChromeMolySetPressureLimits
            {
                get
                {
                    NodeA3Values retval = new NodeA3Values();
                    retval.Add(new TemperatureRange(ChromeMolyMinTemperature, 800), new[] { ApiTables.T(510, true), ApiTables.T(1000, false), ApiTables.T(1500, false), ApiTables.T(1500, false) });
                    retval.Add(new TemperatureRange(801, 1000), new[] { ApiTables.T(215, true), ApiTables.T(430, true), ApiTables.T(650, true), ApiTables.T(1080, true) });
                    return retval;
                }
            }
            protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits
            {
                get
                {
                    return new[] { ApiTables.T(290, true),  ApiTables.T(290, true), ApiTables.T(290, true), ApiTables.T(290, true) };
                }
            }
            protected override int[] BellowsChromeMolyBackpressureLimits
            {
                get { return new[] { 170, 170, 170, 170 }; }
            }
            protected override ApiTables.ValveAndFlange[] SlAusteniticVafs
            {
                get
                {
                    return new[]
                           {
                               Sl1,
                               Sl2,
                               Sl3,
                               Sl4,
                               Sl5
                           };
                }
            }
        }

        #endregion
    }

    #endregion
}
