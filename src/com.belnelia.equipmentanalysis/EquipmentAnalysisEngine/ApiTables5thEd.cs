using System;
using BelneLia.EquipmentAnalysis.Resources;

namespace BelneLia.EquipmentAnalysis.Engine
{
    public partial class ApiTables5thEd : ApiTables
    {
        #region Node 1 Pressure Limit Builders

        #region Type J Pressure Limit Builder

        internal partial class JBuilder : Node1Builder
        {
            internal static readonly ValveAndFlange Sl1 = new ValveAndFlange(
                orificeDiameter: 2,
                nozzleThroat: 3,
                vaflangeSetPressure: 150,
                vaflangeBackPressure: 150,
                inletFlangeRating: RationalNumber.MixedNumber(5, 3, 8),
                outletFlangeRating: RationalNumber.MixedNumber(4, 7, 8),
                isLowDesign: false
            );
            internal static readonly ValveAndFlange Sl2 = new ValveAndFlange(
                baseInfo: Sl1,
                orificeDiameter: null,
                nozzleThroat: null,
                vaflangeSetPressure: 300,
                vaflangeBackPressure: null,
                inletFlangeRating: null,
                outletFlangeRating: null,
                isLowDesign: true
            );
            internal static readonly ValveAndFlange Sl3 = new ValveAndFlange(
                baseInfo: Sl2,
                orificeDiameter: 3,
                nozzleThroat: 4,
                vaflangeSetPressure: null,
                vaflangeBackPressure: null,
                inletFlangeRating: RationalNumber.MixedNumber(7, 1, 4),
                outletFlangeRating: RationalNumber.MixedNumber(7, 1, 8),
                isLowDesign: false
            );
            internal static readonly ValveAndFlange Sl4 = new ValveAndFlange(
                baseInfo: Sl3,
                orificeDiameter: null,
                nozzleThroat: null,
                vaflangeSetPressure: 600,
                vaflangeBackPressure: null,
                inletFlangeRating: null,
                outletFlangeRating: null,
                isLowDesign: null
            );
            internal static readonly ValveAndFlange Sl5 = new ValveAndFlange(
                baseInfo: Sl4,
                orificeDiameter: null,
                nozzleThroat: null,
                vaflangeSetPressure: 900,
                vaflangeBackPressure: null,
                inletFlangeRating: null,
                outletFlangeRating: null,
                isLowDesign: null
            );
            internal static readonly ValveAndFlange Sl6 = new ValveAndFlange(
                baseInfo: Sl5,
                orificeDiameter: null,
                nozzleThroat: null,
                vaflangeSetPressure: 1500,
                vaflangeBackPressure: 300,
                inletFlangeRating: null,
                outletFlangeRating: null,
                isLowDesign: null
            );
            internal static readonly ValveAndFlange Po1S = Sl1;
            internal static readonly ValveAndFlange Po2S = new ValveAndFlange(
                baseInfo: Sl2,
                orificeDiameter: null,
                nozzleThroat: null,
                vaflangeSetPressure: null,
                vaflangeBackPressure: null,
                inletFlangeRating: null,
                outletFlangeRating: null,
                isLowDesign: false
            );
            internal static readonly ValveAndFlange Po3S = new ValveAndFlange(
                baseInfo: Po2S,
                orificeDiameter: null,
                nozzleThroat: null,
                vaflangeSetPressure: 600,
                vaflangeBackPressure: null,
                inletFlangeRating: null,
                outletFlangeRating: null,
                isLowDesign: null
            );
            internal static readonly ValveAndFlange Po4S = new ValveAndFlange(
                baseInfo: Po3S,
                orificeDiameter: null,
                nozzleThroat: null,
                vaflangeSetPressure: 900,
                vaflangeBackPressure: 300,
                inletFlangeRating: RationalNumber.MixedNumber(6, 9, 16),
                outletFlangeRating: RationalNumber.MixedNumber(6, 3, 4),
                isLowDesign: null
            );
            internal static readonly ValveAndFlange Po5S = new ValveAndFlange(
                baseInfo: Po4S,
                orificeDiameter: null,
                nozzleThroat: null,
                vaflangeSetPressure: 1500,
                vaflangeBackPressure: null,
                inletFlangeRating: null,
                outletFlangeRating: null,
                isLowDesign: null
            );
            internal static readonly ValveAndFlange Po6S = new ValveAndFlange(
                baseInfo: Po5S,
                orificeDiameter: null,
                nozzleThroat: null,
                vaflangeSetPressure: 2500,
                vaflangeBackPressure: null,
                inletFlangeRating: 7,
                outletFlangeRating: null,
                isLowDesign: null
            );
            internal static readonly ValveAndFlange Po1B = new ValveAndFlange(
                orificeDiameter: 3,
                nozzleThroat: 4,
                vaflangeSetPressure: 150,
                vaflangeBackPressure: 150,
                inletFlangeRating: RationalNumber.MixedNumber(6, 1, 8),
                outletFlangeRating: RationalNumber.MixedNumber(6, 3, 4),
                isLowDesign: false
            );
            internal static readonly ValveAndFlange Po2B = new ValveAndFlange(
                baseInfo: Po1B,
                orificeDiameter: null,
                nozzleThroat: null,
                vaflangeSetPressure: 300,
                vaflangeBackPressure: null,
                inletFlangeRating: null,
                outletFlangeRating: null,
                isLowDesign: null
            );
            internal static readonly ValveAndFlange Po3B = new ValveAndFlange(
                baseInfo: Po2B,
                orificeDiameter: null,
                nozzleThroat: null,
                vaflangeSetPressure: 600,
                vaflangeBackPressure: null,
                inletFlangeRating: RationalNumber.MixedNumber(6, 3, 8),
                outletFlangeRating: null,
                isLowDesign: null
            );
            internal static readonly ValveAndFlange Po4B = new ValveAndFlange(
                baseInfo: Po3B,
                orificeDiameter: null,
                nozzleThroat: null,
                vaflangeSetPressure: 900,
                vaflangeBackPressure: 300,
                inletFlangeRating: RationalNumber.MixedNumber(7, 1, 2),
                outletFlangeRating: RationalNumber.MixedNumber(7, 1, 8),
                isLowDesign: null
            );
            internal static readonly ValveAndFlange Po5B = new ValveAndFlange(
                baseInfo: Po4B,
                orificeDiameter: null,
                nozzleThroat: null,
                vaflangeSetPressure: 1500,
                vaflangeBackPressure: null,
                inletFlangeRating: null,
                outletFlangeRating: null,
                isLowDesign: null
            );
        }
        #endregion

        #region Type K Pressure Limit Builder

        internal class KBuilder : Node1Builder
        {
            public KBuilder(ApiTables parent) : base(parent, false) { }

            internal static readonly ValveAndFlange Sl1 = new ValveAndFlange(
                orificeDiameter: 3,
                nozzleThroat: 4,
                vaflangeSetPressure: 150,
                vaflangeBackPressure: 150,
                inletFlangeRating: RationalNumber.MixedNumber(6, 1, 8),
                outletFlangeRating: RationalNumber.MixedNumber(6, 3, 8),
                isLowDesign: false
            );
            internal static readonly ValveAndFlange Sl2 = new ValveAndFlange(
                baseInfo: Sl1,
                orificeDiameter: null,
                nozzleThroat: null,
                vaflangeSetPressure: 300,
                vaflangeBackPressure: null,
                inletFlangeRating: null,
                outletFlangeRating: null,
                isLowDesign: null
            );
            internal static readonly ValveAndFlange Sl2lw = new ValveAndFlange(
                baseInfo: Sl1,
                orificeDiameter: null,
                nozzleThroat: null,
                vaflangeSetPressure: 300,
                vaflangeBackPressure: null,
                inletFlangeRating: null,
                outletFlangeRating: null,
                isLowDesign: true
            );
            internal static readonly ValveAndFlange Sl3 = new ValveAndFlange(
                baseInfo: Sl2,
                orificeDiameter: null,
                nozzleThroat: null,
                vaflangeSetPressure: 600,
                vaflangeBackPressure: null,
                inletFlangeRating: RationalNumber.MixedNumber(7, 1, 4),
                outletFlangeRating: RationalNumber.MixedNumber(7, 1, 8),
                isLowDesign: null
            );
            internal static readonly ValveAndFlange Sl4 = new ValveAndFlange(
                orificeDiameter: 3,
                nozzleThroat: 6,
                vaflangeSetPressure: 900,
                vaflangeBackPressure: 150,
                inletFlangeRating: RationalNumber.MixedNumber(7, 13, 16),
                outletFlangeRating: RationalNumber.MixedNumber(8, 1, 2),
                isLowDesign: false
            );
            internal static readonly ValveAndFlange Sl5 = new ValveAndFlange(
                baseInfo: Sl4,
                orificeDiameter: null,
                nozzleThroat: null,
                vaflangeSetPressure: 1500,
                vaflangeBackPressure: 300,
                inletFlangeRating: RationalNumber.MixedNumber(7, 3, 4),
                outletFlangeRating: null,
                isLowDesign: null
            );
            internal static readonly ValveAndFlange Po1 = Sl1;
            internal static readonly ValveAndFlange Po2 = Sl2;
            internal static readonly ValveAndFlange Po3 = new ValveAndFlange(
                baseInfo: Po2,
                orificeDiameter: null,
                nozzleThroat: null,
                vaflangeSetPressure: 600,
                vaflangeBackPressure: null,
                inletFlangeRating: RationalNumber.MixedNumber(6, 3, 8),
                outletFlangeRating: null,
                isLowDesign: null
            );
            internal static readonly ValveAndFlange Po4 = new ValveAndFlange(
                baseInfo: Po3,
                orificeDiameter: null,
                nozzleThroat: null,
                vaflangeSetPressure: 900,
                vaflangeBackPressure: 300,
                inletFlangeRating: RationalNumber.MixedNumber(7, 1, 2),
                outletFlangeRating: RationalNumber.MixedNumber(7, 1, 8),
                isLowDesign: null
            );
            internal static readonly ValveAndFlange Po5 = new ValveAndFlange(
                baseInfo: Po4,
                orificeDiameter: null,
                nozzleThroat: null,
                vaflangeSetPressure: 1500,
                vaflangeBackPressure: null,
                inletFlangeRating: null,
                outletFlangeRating: null,
                isLowDesign: null
            );

            protected override ValveAndFlange[] SlCarbonSteelVafs
            {
                get
                {
                    return new ValveAndFlange[]
                    {
                        Sl1, Sl2lw, Sl2, Sl3, Sl4, Sl5
                    };
                }
            }

            protected override NodeA3Values SlCarbonSteelSetPressureLimits
            {
                get
                {
                    var values = new NodeA3Values();
                    values.Add(
                        range: new TemperatureRange(-20, 100),
                        limits: new[]
                        {
                                Tuple.Create(285, true),
                                Tuple.Create(285, true),
                                Tuple.Create(740, true),
                                Tuple.Create(1480, true),
                                Tuple.Create(2220, true),
                                Tuple.Create(2220, true),
                        });
                    values.Add(
                        range: new TemperatureRange(101, 450),
                        limits: new[]
                        {
                                Tuple.Create(185, true),
                                Tuple.Create(285, true),
                                Tuple.Create(615, true),
                                Tuple.Create(1235, true),
                                Tuple.Create(1845, true),
                                Tuple.Create(2220, true),
                        });
                    values.Add(
                        range: new TemperatureRange(451, 800),
                        limits: new[]
                        {
                                Tuple.Create(80, true),
                                Tuple.Create(285, true),
                                Tuple.Create(410, true),
                                Tuple.Create(825, true),
                                Tuple.Create(1235, true),
                                Tuple.Create(2060, true),
                        });
                    return values;
                }
            }
            protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                            Tuple.Create(600, true),
                    };
                }
            }
            protected override int[] BellowsCarbonSteelBackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            150,
                            150,
                            150,
                            200,
                            200,
                            200,
                    };
                }
            }

            protected override ValveAndFlange[] SlChromeMolyVafs
            {
                get
                {
                    return new ValveAndFlange[]
                    {
                        Sl2, Sl3, Sl4, Sl5
                    };
                }
            }
            protected override NodeA3Values SlChromeMolySetPressureLimits
            {
                get
                {
                    var values = new NodeA3Values();
                    values.Add(
                        range: new TemperatureRange(ChromeMolyMinTemperature, 800),
                        limits: new[]
                        {
                                Tuple.Create(510, true),
                                Tuple.Create(1015, true),
                                Tuple.Create(1525, true),
                                Tuple.Create(2220, true),
                        });
                    values.Add(
                        range: new TemperatureRange(801, 1000),
                        limits: new[]
                        {
                                Tuple.Create(215, true),
                                Tuple.Create(430, true),
                                Tuple.Create(650, true),
                                Tuple.Create(1080, true),
                        });
                    return values;
                }
            }
            protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                            Tuple.Create(600, true),
                    };
                }
            }
            protected override int[] BellowsChromeMolyBackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            150,
                            200,
                            200,
                            200
                    };
                }
            }

            protected override ValveAndFlange[] SlAusteniticVafs
            {
                get { return SlCarbonSteelVafs; }
            }
            protected override NodeA3Values SlAusteniticSetPressureLimits
            {
                get
                {
                    var values = new NodeA3Values();
                    values.Add(
                        range: new TemperatureRange(-450, -76),
                        limits: new[]
                        {
                                Tuple.Create(275, true),
                                Tuple.Create(275, true),
                                Tuple.Create(525, true),
                                Tuple.Create(600, true),
                                Tuple.Create(600, true),
                                Tuple.Create(750, true),
                        });
                    values.Add(
                        range: new TemperatureRange(-75, 100),
                        limits: new[]
                        {
                                Tuple.Create(275, true),
                                Tuple.Create(275, true),
                                Tuple.Create(720, true),
                                Tuple.Create(1440, true),
                                Tuple.Create(2360, true),
                                Tuple.Create(2220, true),
                        });
                    values.Add(
                        range: new TemperatureRange(101, 450),
                        limits: new[]
                        {
                                Tuple.Create(180, true),
                                Tuple.Create(180, true),
                                Tuple.Create(495, true),
                                Tuple.Create(975, true),
                                Tuple.Create(1485, true),
                                Tuple.Create(2480, true),
                        });
                    values.Add(
                        range: new TemperatureRange(451, 800),
                        limits: new[]
                        {
                                Tuple.Create(80, true),
                                Tuple.Create(80, true),
                                Tuple.Create(420, true),
                                Tuple.Create(845, true),
                                Tuple.Create(1265, true),
                                Tuple.Create(2110, true),
                        });
                    values.Add(
                        range: new TemperatureRange(801, 1000),
                        limits: new[]
                        {
                                Tuple.Create(20, true),
                                Tuple.Create(20, true),
                                Tuple.Create(350, true),
                                Tuple.Create(700, true),
                                Tuple.Create(1050, true),
                                Tuple.Create(1750, true),
                        });
                    return values;
                }
            }
            protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            Tuple.Create(275, true),
                            Tuple.Create(275, true),
                            Tuple.Create(275, true),
                            Tuple.Create(275, true),
                            Tuple.Create(275, true),
                            Tuple.Create(600, true),
                    };
                }
            }
            protected override int[] BellowsAusteniticBackpressureLimits

            {
                get
                {
                    return new[]
                    {
                            150,
                            150,
                            150,
                            200,
                            200,
                            200,
                    };
                }
            }

            protected override ValveAndFlange[] SlNiCuVafs
            {
                get
                {
                    return new ValveAndFlange[]
                    {
                        Sl1, Sl2lw, Sl2, Sl3
                    };
                }
            }
            protected override NodeA3Values SlNiCuSetPressureLimits
            {
                get
                {
                    var values = new NodeA3Values();
                    values.Add(
                        range: new TemperatureRange(-20, 600),
                        limits: new[]
                        {
                                Tuple.Create(140, true),
                                Tuple.Create(140, true),
                                Tuple.Create(260, true),
                                Tuple.Create(720, true),
                        });
                    return values;
                }
            }
            protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            Tuple.Create(140, true),
                            Tuple.Create(140, true),
                            Tuple.Create(140, true),
                            Tuple.Create(140, true),
                    };
                }
            }
            protected override int[] BellowsNiCuBackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            140,
                            140,
                            140,
                            140,
                    };
                }
            }

            protected override ValveAndFlange[] SlAlloy20Vafs
            {
                get { return SlCarbonSteelVafs; }
            }
            protected override NodeA3Values SlAlloy20SetPressureLimits
            {
                get
                {
                    var values = new NodeA3Values();
                    values.Add(
                        range: new TemperatureRange(-20, 100),
                        limits: new[]
                        {
                                Tuple.Create(230, true),
                                Tuple.Create(230, true),
                                Tuple.Create(600, true),
                                Tuple.Create(1200, true),
                                Tuple.Create(1800, true),
                                Tuple.Create(3000, true),
                        });
                    values.Add(
                        range: new TemperatureRange(101, 300),
                        limits: new[]
                        {
                                Tuple.Create(180, true),
                                Tuple.Create(180, true),
                                Tuple.Create(465, true),
                                Tuple.Create(930, true),
                                Tuple.Create(1395, true),
                                Tuple.Create(2330, true),
                        });
                    return values;
                }
            }
            protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            Tuple.Create(230, true),
                            Tuple.Create(230, true),
                            Tuple.Create(230, true),
                            Tuple.Create(230, true),
                            Tuple.Create(230, true),
                            Tuple.Create(600, true),
                    };
                }
            }
            protected override int[] BellowsAlloy20BackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            150,
                            150,
                            150,
                            200,
                            200,
                            200,
                    };
                }
            }

            internal override ValveAndFlange[] PoValveAndFlanges
            {
                get
                {
                    return new ValveAndFlange[]
                    {
                        Po1, Po2, Po3, Po4, Po5
                    };
                }
            }
            internal override int[] PoSetIndices
            {
                get
                {
                    return new[]
                    {
                            // Po1
                            0,
                            // Po2
                            1,
                            // Po3
                            2,
                            // Po4
                            3,
                            // Po5
                            4
                    };
                }
            }
            internal override int[] PoBackIndices
            {
                get
                {
                    return new[]
                    {
                            // Po1
                            0,
                            // Po2
                            0,
                            // Po3
                            0,
                            // Po4
                            1,
                            // Po5
                            1
                    };
                }
            }
        }
        #endregion

        #region Type L Pressure Limit Builder

        internal partial class LBuilder : Node1Builder
        {
            private bool _updatedPilotOperated = false;

            public LBuilder(ApiTables parent) : base(parent, false) { }

            protected override ValveAndFlange[] SlCarbonSteelVafs
            {
                get
                {
                    return new ValveAndFlange[]
                    {
                        Sl1, Sl2, Sl3, Sl4, Sl5, Sl6
                    };
                }
            }
            protected override NodeA3Values SlCarbonSteelSetPressureLimits
            {
                get
                {
                    var values = new NodeA3Values();
                    values.Add(
                        range: new TemperatureRange(-20, 100),
                        limits: new[]
                        {
                                Tuple.Create(285, true),
                                Tuple.Create(285, true),
                                Tuple.Create(740, true),
                                Tuple.Create(1000, true),
                                Tuple.Create(1500, true),
                                Tuple.Create(0, true),
                        });
                    values.Add(
                        range: new TemperatureRange(101, 450),
                        limits: new[]
                        {
                                Tuple.Create(185, true),
                                Tuple.Create(285, true),
                                Tuple.Create(615, true),
                                Tuple.Create(1000, true),
                                Tuple.Create(1500, true),
                                Tuple.Create(0, true),
                        });
                    values.Add(
                        range: new TemperatureRange(451, 800),
                        limits: new[]
                        {
                                Tuple.Create(80, true),
                                Tuple.Create(285, true),
                                Tuple.Create(410, true),
                                Tuple.Create(825, true),
                                Tuple.Create(1235, true),
                                Tuple.Create(1500, true),
                        });
                    return values;
                }
            }
            protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                    };
                }
            }
            protected override int[] BellowsCarbonSteelBackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            100,
                            100,
                            170,
                            170,
                            170,
                            170,
                    };
                }
            }

            protected override ValveAndFlange[] SlChromeMolyVafs
            {
                get
                {
                    return new ValveAndFlange[]
                    {
                        Sl3, Sl4, Sl5, Sl6
                    };
                }
            }
            protected override NodeA3Values SlChromeMolySetPressureLimits
            {
                get
                {
                    var values = new NodeA3Values();
                    values.Add(
                        range: new TemperatureRange(ChromeMolyMinTemperature, 800),
                        limits: new[]
                        {
                                Tuple.Create(510, true),
                                Tuple.Create(1000, true),
                                Tuple.Create(1500, true),
                                Tuple.Create(1500, true),
                        });
                    values.Add(
                        range: new TemperatureRange(801, 1000),
                        limits: new[]
                        {
                                Tuple.Create(215, true),
                                Tuple.Create(430, true),
                                Tuple.Create(650, true),
                                Tuple.Create(1080, true),
                        });
                    return values;
                }
            }
            protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                            Tuple.Create(285, true),
                    };
                }
            }
            protected override int[] BellowsChromeMolyBackpressureLimits
            {
                get
                {
                    return new[]
                    {
                            170,
                            170,
                            170,
                            170,
                    };
                }
            }

            protected override ValveAndFlange[] SlAusteniticVafs
            {
                get
                {
                    return new ValveAndFlange[]
                    {
                        Sl1, Sl2, Sl3, Sl4, Sl5
                    };
                }
            }
        }
        #endregion

        #endregion
    }
}
