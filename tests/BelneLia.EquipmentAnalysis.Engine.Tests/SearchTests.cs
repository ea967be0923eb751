using System.Linq;
using BelneLia.EquipmentAnalysis.Engine;
using BelneLia.EquipmentAnalysis.Infrastructure;
using Xunit;

namespace BelneLia.EquipmentAnalysis.Engine.Tests
{
    public class SearchTests
    {
        [Fact]
        public void BothEditionsFindJValves()
        {
            foreach (var tables in new ApiTables[] { new ApiTables7thEd(), new ApiTables5thEd() })
            {
                var valves = tables.FindOrifices(designation: ApiDesignation.J).ToList();

                Assert.NotEmpty(valves);
                Assert.All(valves, v => Assert.Equal(ApiDesignation.J, v.Designation));
            }
        }
    }
}
