/*
 * Tests two things. The first is how the API tables map a relieving temperature to spring
 * materials. The second is the legacy orifice designation call. The legacy call answers true or
 * false, and on a match it fills the Legacy* size and rating properties. The legacy members are
 * marked obsolete, so their warning is turned off for this file.
 */
using System;
using BelneLia.EquipmentAnalysis.Engine;
using BelneLia.EquipmentAnalysis.Infrastructure;
using BelneLia.EquipmentAnalysis.Resources;
using Xunit;

#pragma warning disable CS0612 // the legacy members are marked obsolete

namespace BelneLia.EquipmentAnalysis.Engine.Tests
{
    public class ApiTablesTests
    {
        /// <summary>
        /// The cast lets Assert.Equal compare each result element by element with the expected
        /// arrays.
        /// </summary>
        private static ApiSpringMaterial[] Springs(double temperature) =>
            (ApiSpringMaterial[])ApiTables.ApiSpringMaterials(new Temperature(temperature, Units.F));

        [Fact]
        public void SpringMaterialsFollowTheRelievingTemperature()
        {
            // Each pair of values sits on the two sides of a bound. Up to -451 F gives nothing,
            // -450 to -76 gives Stainless316, -75 to 450 gives the two mid-range springs, 451 to
            // 1000 gives Inconel718, and 1001 gives nothing.
            Assert.Empty(Springs(-451));
            Assert.Equal(new[] { ApiSpringMaterial.Stainless316 }, Springs(-450));
            Assert.Equal(new[] { ApiSpringMaterial.Stainless316 }, Springs(-76));
            Assert.Equal(new[] { ApiSpringMaterial.S629_632, ApiSpringMaterial.M50_17_4PH }, Springs(-75));
            Assert.Equal(new[] { ApiSpringMaterial.S629_632, ApiSpringMaterial.M50_17_4PH }, Springs(450));
            Assert.Equal(new[] { ApiSpringMaterial.Inconel718 }, Springs(451));
            Assert.Equal(new[] { ApiSpringMaterial.Inconel718 }, Springs(1000));
            Assert.Empty(Springs(1001));
        }

        [Fact]
        public void LegacyDesignateSetsTheFirstMatch()
        {
            var tables = new ApiTables7thEd();

            // The expected values are those of the first row that matches: a 3 by 4 inch valve
            // rated 300 at the inlet and 150 at the outlet.
            Assert.True(tables.LegacyOrificeDesignate(500, 300, "J", 50, PsvType.Conventional, ApiValveMaterial.CarbonSteel, false));

            Assert.Equal(new RationalNumber(3), tables.LegacyValveInSize);
            Assert.Equal(new RationalNumber(4), tables.LegacyValveOutSize);
            Assert.Equal(300, tables.LegacyValveInRating);
            Assert.Equal(150, tables.LegacyValveOutRating);
        }

        [Fact]
        public void LegacyDesignateAnswersFalseWhenNothingMatchesAndThrowsOnAnUnknownLetter()
        {
            var tables = new ApiTables5thEd();

            // A value that no row meets answers false. A letter outside the designations throws
            // ArgumentException instead.
            Assert.False(tables.LegacyOrificeDesignate(5000, 300, "J", 50, PsvType.Conventional, ApiValveMaterial.CarbonSteel, false));
            Assert.Throws<ArgumentException>(() =>
                tables.LegacyOrificeDesignate(500, 300, "X", 50, PsvType.Conventional, ApiValveMaterial.CarbonSteel, false));
        }
    }
}
