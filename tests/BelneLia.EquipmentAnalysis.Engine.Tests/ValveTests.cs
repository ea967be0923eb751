/*
 * Checks search by area range and what a single found valve reports. A valve reports its ranges'
 * limits for a given temperature, its overall temperature bounds and its area. The tests also
 * cover the value equality of valves and constraints. With no relieving temperature given, the
 * shared J valve keeps all of its temperature ranges, so the per-temperature lookups can be traced
 * against Constraints.
 */
using System.Linq;
using BelneLia.EquipmentAnalysis.Engine;
using BelneLia.EquipmentAnalysis.Infrastructure;
using BelneLia.EquipmentAnalysis.Resources;
using Xunit;
using static BelneLia.EquipmentAnalysis.Engine.Tests.SearchTests;

namespace BelneLia.EquipmentAnalysis.Engine.Tests
{
    public class ValveTests
    {
        /// <summary>
        /// Single() requires exactly one 3 inch, class 300 conventional carbon-steel J valve.
        /// Leaving out the temperature keeps every range of that valve.
        /// </summary>
        private static ApiValveAndFlange Find7thJ300() =>
            new ApiTables7thEd().FindOrifices(designation: ApiDesignation.J, psvType: PsvType.Conventional,
                valveMaterial: ApiValveMaterial.CarbonSteel, inletSize: 3, inletFlange: 300).Single();

        [Fact]
        public void AreaSearchFindsTheDesignationsWhoseAreaLiesInTheRange()
        {
            var tables = new ApiTables7thEd();

            // Area limits pick designations instead of one letter. 1 to 5 in2 gives J to N, at
            // least 16 in2 gives R and T, and at most 0.196 in2 gives D and E.
            var valves = tables.FindOrifices(minArea: new Area(1, Units.in2), maxArea: new Area(5, Units.in2),
                psvType: PsvType.Conventional, valveMaterial: ApiValveMaterial.CarbonSteel).ToList();

            Assert.Equal(new[] { ApiDesignation.J, ApiDesignation.K, ApiDesignation.L, ApiDesignation.M, ApiDesignation.N },
                valves.Select(v => v.Designation).Distinct());
            Assert.All(valves, v => Assert.Equal(PsvType.Conventional, v.PsvType));
            Assert.All(valves, v => Assert.Equal(ApiValveMaterial.CarbonSteel, v.ValveMaterial));
            Assert.Equal(new[] { ApiDesignation.R, ApiDesignation.T },
                tables.FindOrifices(minArea: new Area(16, Units.in2)).Select(v => v.Designation).Distinct());
            Assert.Equal(new[] { ApiDesignation.D, ApiDesignation.E },
                tables.FindOrifices(maxArea: new Area(0.196, Units.in2)).Select(v => v.Designation).Distinct());
        }

        [Fact]
        public void FoundValveGivesTheLimitsOfTheRangeHoldingTheTemperature()
        {
            var valve = Find7thJ300();
            var constraints = valve.Constraints;

            // The three ranges allow 740, 620 and 410. 100 F falls in the first range, 450 F in
            // the second and 800 F in the third. Assert.Same shows the valve returns the
            // constraint's own Pressure object. The minimum and maximum temperatures come from the
            // first and last ranges.
            Assert.Equal(new[] { 740, 620, 410 }, constraints.Select(c => c.MaxSetP));
            Assert.Same(constraints[0].MaxSetPressure, valve.MaxSetPressure(F(100)));
            Assert.Same(constraints[1].MaxSetPressure, valve.MaxSetPressure(F(450)));
            Assert.Same(constraints[2].OutletPressureLimit, valve.OutletPressureLimit(F(800)));
            Assert.True(valve.IsMaxSetPressureASMEFlangeLimit(F(800)));
            Assert.Same(constraints[0].MinTemperature, valve.MinTemperature());
            Assert.Same(constraints[2].MaxTemperature, valve.MaxTemperature());
            Assert.Same(ApiValveAndFlange.Areas[ApiDesignation.J], valve.Area);
        }

        [Fact]
        public void OutsideItsRangesAValveGivesNoLimits()
        {
            var valve = Find7thJ300();
            // Absolute(0) is zero psia. It serves as the yardstick for "no limit".
            var empty = Pressure.Absolute(0, Units.psi);

            // 801 F is above the last range and -21 F is below the first, so the pressure limits
            // are no greater than zero. The ASME-flag query answers null, not false.
            Assert.True(valve.MaxSetPressure(F(801)) <= empty);
            Assert.True(valve.OutletPressureLimit(F(-21)) <= empty);
            Assert.Null(valve.IsMaxSetPressureASMEFlangeLimit(F(801)));
        }

        [Fact]
        public void ValvesAndConstraintsCompareByValue()
        {
            var other = new ApiTables7thEd().FindOrifices(designation: ApiDesignation.J, psvType: PsvType.Conventional,
                valveMaterial: ApiValveMaterial.CarbonSteel, inletFlange: 600).Single();

            // Two separate searches give equal valves, so == compares by value. Comparing with
            // null works on either side.
            Assert.True(Find7thJ300() == Find7thJ300());
            Assert.True(Find7thJ300() != other);
            ApiValveAndFlange none = null;
            Assert.True(none == null);
            Assert.True(other != none);
            // Constraint equality ignores the trailing bool arguments. Those arguments are
            // optional and may be left out, but the fourth number counts, as 285 against 286
            // shows.
            Assert.True(new ApiOrificeConstraints(101, 450, 620, 285, true, true) == new ApiOrificeConstraints(101, 450, 620, 285, false, false));
            Assert.Equal((object)new ApiOrificeConstraints(101, 450, 620, 285), new ApiOrificeConstraints(101, 450, 620, 285, false));
            Assert.NotEqual(new ApiOrificeConstraints(101, 450, 620, 285), new ApiOrificeConstraints(101, 450, 620, 286));
        }
    }
}
