using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using MyApp.Services;
using Xunit;

namespace Tests
{
    public class MyAppTests
    {
        [Fact]
        public async Task MockServiceGivesLinkedFamiliesAndPrintsPlacement()
        {
            var service = new MockFamilyService();
            var families = (await service.GetFamilies()).ToArray();

            Assert.InRange(families.Length, 5, 19);
            foreach (var family in families)
            {
                Assert.InRange(family.Symbols.Length, 1, 9);
                Assert.All(family.Symbols, symbol => Assert.Same(family, symbol.Family));
            }
            var ids = families.SelectMany(family => family.Symbols).Select(symbol => symbol.Id).ToArray();
            Assert.Equal(ids.Length, ids.Distinct().Count());

            var output = new StringWriter();
            Console.SetOut(output);
            await service.PlaceFamilySymbol(families[0].Symbols[0]);
            Assert.Contains("placing family symbol " + families[0].Symbols[0].Name, output.ToString());
        }
    }
}
