/*
 * Runs FindOrifices on the 7th and 5th edition tables with combinations of filters. Each filter is
 * a named argument, and the filters a test leaves out are not applied. The tests check which
 * valves come back and in what order, using inlet flange classes, sizes and the MaxSetP of each
 * range. Pressures are built through Pressure.Gauge, which adds 14.696 psi. That makes gauge and
 * absolute limits comparable.
 */
using System;
using System.Linq;
using BelneLia.EquipmentAnalysis.Engine;
using BelneLia.EquipmentAnalysis.Infrastructure;
using BelneLia.EquipmentAnalysis.Resources;
using Xunit;

namespace BelneLia.EquipmentAnalysis.Engine.Tests
{
    public class SearchTests
    {
        /// <summary>
        /// This is internal so that ValveTests can use it through a using static import.
        /// </summary>
        internal static Temperature F(double value) => new Temperature(value, Units.F);

        /// <summary>
        /// The unit is not used by Gauge. So Psig(620) is 634.696 psia.
        /// </summary>
        private static Pressure Psig(double value) => Pressure.Gauge(value, Units.psi);

        /// <summary>
        /// This fixes the valve type to Conventional. It reduces the answer to the inlet flange
        /// classes, in the order FindOrifices returns them.
        /// </summary>
        private static int[] InletFlanges(ApiTables tables, double temperature, Pressure setPressure, double backpressure,
            ApiDesignation designation = ApiDesignation.J, ApiValveMaterial material = ApiValveMaterial.CarbonSteel) =>
            tables.FindOrifices(designation: designation, psvType: PsvType.Conventional,
                    valveMaterial: material, reliefTemperature: F(temperature),
                    setPressure: setPressure, backpressure: Psig(backpressure))
                .Select(v => v.InletFlange).ToArray();

        /// <summary>
        /// At 300 F, the two editions differ only for the 300 and 900 classes: 620 against 615, and
        /// 1855 against 1845.
        /// </summary>
        [Theory]
        [InlineData(7, new[] { 620, 1235, 1855, 2700 })]
        [InlineData(5, new[] { 615, 1235, 1845, 2700 })]
        public void SearchFindsTheValvesThatMeetTheConditions(int edition, int[] maxSetPressures)
        {
            ApiTables tables = edition == 7 ? new ApiTables7thEd() : new ApiTables5thEd();

            var valves = tables.FindOrifices(designation: ApiDesignation.J, psvType: PsvType.Conventional,
                valveMaterial: ApiValveMaterial.CarbonSteel, setPressure: Psig(500), reliefTemperature: F(300),
                backpressure: Psig(50)).ToList();

            Assert.Equal(new[] { 300, 600, 900, 1500 }, valves.Select(v => v.InletFlange));
            Assert.All(valves, v => Assert.Equal(new RationalNumber(3), v.InletSize));
            // With a relieving temperature given, each valve carries just the one constraint whose
            // range holds it, so Single() does not throw here.
            Assert.Equal(maxSetPressures, valves.Select(v => v.Constraints.Single().MaxSetP));
        }

        [Fact]
        public void EveryDesignationTypeAndMaterialAnswersOnBothEditions()
        {
            foreach (var tables in new ApiTables[] { new ApiTables7thEd(), new ApiTables5thEd() })
            {
                // A null designation means no designation filter. The loops below then expect
                // every combination to give valves on both editions, except pilot-operated
                // chrome-moly, which gives none.
                Assert.NotEmpty(tables.FindOrifices(designation: null));
                foreach (var material in Enum.GetValues<ApiValveMaterial>())
                    Assert.NotEmpty(tables.FindOrifices(designation: null, valveMaterial: material));

                foreach (var designation in Enum.GetValues<ApiDesignation>())
                    foreach (var psvType in Enum.GetValues<PsvType>())
                        foreach (var material in Enum.GetValues<ApiValveMaterial>())
                        {
                            var valves = tables.FindOrifices(designation: designation, psvType: psvType, valveMaterial: material);
                            if (psvType == PsvType.PilotOperated && material == ApiValveMaterial.ChromeMoly)
                                Assert.Empty(valves);
                            else
                                Assert.NotEmpty(valves);
                        }
            }
        }

        [Fact]
        public void RelievingTemperatureSelectsTheRangeHalfADegreeBeyondItsBounds()
        {
            var tables = new ApiTables7thEd();

            // -20.5 F gives no R nickel-copper valve. 800.5 F still selects the range whose MaxT
            // is 800.
            Assert.Empty(tables.FindOrifices(designation: ApiDesignation.R, psvType: PsvType.Conventional,
                valveMaterial: ApiValveMaterial.NickelCopper, reliefTemperature: F(-20.5)));
            var valves = tables.FindOrifices(designation: ApiDesignation.R, psvType: PsvType.Conventional,
                valveMaterial: ApiValveMaterial.NickelCopper, reliefTemperature: F(800.5)).ToList();
            Assert.NotEmpty(valves);
            Assert.All(valves, v => Assert.Equal(800, v.Constraints.Single().MaxT));
        }

        [Fact]
        public void SetAndBackPressureLimitsIncludeTheirValue()
        {
            var tables = new ApiTables7thEd();

            // The 300 class allows 620 psig. Its limit is 634.696 psia, and that value passes in
            // both forms, so the bound is inclusive. 621 psig and 635 psia drop that class. For
            // backpressure, 285 keeps every class, 286 leaves only 1500, and 601 leaves none.
            Assert.Equal(new[] { 300, 600, 900, 1500 }, InletFlanges(tables, 300, Psig(620), 0));
            Assert.Equal(new[] { 600, 900, 1500 }, InletFlanges(tables, 300, Psig(621), 0));
            Assert.Equal(new[] { 300, 600, 900, 1500 }, InletFlanges(tables, 300, Pressure.Absolute(634.696, Units.psi), 0));
            Assert.Equal(new[] { 600, 900, 1500 }, InletFlanges(tables, 300, Pressure.Absolute(635, Units.psi), 0));
            Assert.Equal(new[] { 300, 600, 900, 1500 }, InletFlanges(tables, 300, Psig(500), 285));
            Assert.Equal(new[] { 1500 }, InletFlanges(tables, 300, Psig(500), 286));
            Assert.Empty(InletFlanges(tables, 300, Psig(500), 601));
        }

        [Fact]
        public void FifthEditionLimitsDoNotRiseWithTheTemperatureOrFallWithTheFlangeClass()
        {
            var tables = new ApiTables5thEd();

            // With the 5th edition, P at 50 F and 100 psig keeps only 150 to 600. K austenitic
            // passes 2200 psig at 50 F only in class 1500, and 2300 psig at 300 F finds nothing.
            Assert.Equal(new[] { 150, 300, 600 }, InletFlanges(tables, 50, Psig(100), 0, ApiDesignation.P));
            Assert.Equal(new[] { 1500 }, InletFlanges(tables, 50, Psig(2200), 0, ApiDesignation.K, ApiValveMaterial.Austenitic));
            Assert.Empty(InletFlanges(tables, 300, Psig(2300), 0, ApiDesignation.K, ApiValveMaterial.Austenitic));
        }

        [Fact]
        public void SizeFlangeAndLightweightFiltersNarrowTheAnswer()
        {
            var tables = new ApiTables7thEd();

            // Whole-number sizes are given as ints and come back as RationalNumber values.
            var valve = Assert.Single(tables.FindOrifices(designation: ApiDesignation.J, psvType: PsvType.Conventional,
                valveMaterial: ApiValveMaterial.CarbonSteel, inletSize: 3, outletSize: 4, inletFlange: 1500, outletFlange: 300));
            Assert.Equal(1500, valve.InletFlange);
            // Lightweight valves are left out unless allowLightweight is true. With it, one
            // lightweight J valve appears, and it has a 2 inch inlet.
            Assert.DoesNotContain(tables.FindOrifices(designation: ApiDesignation.J), v => v.IsLightWeight);
            var lightweight = Assert.Single(tables.FindOrifices(designation: ApiDesignation.J, psvType: PsvType.Conventional,
                valveMaterial: ApiValveMaterial.CarbonSteel, allowLightweight: true), v => v.IsLightWeight);
            Assert.Equal(new RationalNumber(2), lightweight.InletSize);
        }

        [Fact]
        public void NickelCopperPilotOperatedValvesAreKeptToInletFlangesUpTo900()
        {
            var tables = new ApiTables7thEd();

            // For pilot-operated K valves, carbon steel reaches class 1500, but nickel-copper
            // stops at 900. In the 900 row, the first range allows 1800.
            var carbonSteel = tables.FindOrifices(designation: ApiDesignation.K, psvType: PsvType.PilotOperated,
                valveMaterial: ApiValveMaterial.CarbonSteel).Select(v => v.InletFlange);
            var nickelCopper = tables.FindOrifices(designation: ApiDesignation.K, psvType: PsvType.PilotOperated,
                valveMaterial: ApiValveMaterial.NickelCopper).ToList();

            Assert.Equal(new[] { 150, 300, 600, 900, 1500 }, carbonSteel);
            Assert.Equal(new[] { 150, 300, 600, 900 }, nickelCopper.Select(v => v.InletFlange));
            Assert.Equal(1800, nickelCopper.Last().Constraints.First().MaxSetP);
        }

        [Fact]
        public void PilotOperatedOverrideReplacesTheTableValue()
        {
            // For this 2 by 3 inch, 2500 by 300 pilot-operated J valve, the set pressure limit is
            // 4620. It is flagged as not being the ASME flange limit.
            var valve = Assert.Single(new ApiTables7thEd().FindOrifices(designation: ApiDesignation.J,
                psvType: PsvType.PilotOperated, valveMaterial: ApiValveMaterial.CarbonSteel, reliefTemperature: F(100),
                inletSize: 2, outletSize: 3, inletFlange: 2500, outletFlange: 300));

            var constraint = Assert.Single(valve.Constraints);
            Assert.Equal(4620, constraint.MaxSetP);
            Assert.False(constraint.IsSetPressureLimitASMEFlangeLimit);

            Assert.Equal(new RationalNumber(1), new ApiTables5thEd().FindOrifices(designation: ApiDesignation.G,
                psvType: PsvType.PilotOperated, valveMaterial: ApiValveMaterial.NickelCopper).First().InletSize);
        }
    }
}
