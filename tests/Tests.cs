using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using MyApp.Services;
using Revit.Addin;
using Revit.Addin.Commands;
using Revit.Addin.Services;
using UI.Lib.ViewModels;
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
            var symbols = families.SelectMany(family => family.Symbols).ToArray();

            Assert.InRange(families.Length, 5, 19);
            Assert.All(families, family => Assert.InRange(family.Symbols.Length, 1, 9));
            Assert.All(symbols, symbol => Assert.Contains(symbol, symbol.Family.Symbols));
            Assert.Equal(symbols.Length, symbols.Select(symbol => symbol.Id).Distinct().Count());

            var output = new StringWriter();
            Console.SetOut(output);
            await service.PlaceFamilySymbol(symbols[0]);
            Assert.Contains("placing family symbol " + symbols[0].Name, output.ToString());
        }
    }

    public class AddinTests
    {
        [Fact]
        public void StartupAddsButtonThatResolvesToCommand()
        {
            var panel = Assert.Single(Start(null).Panels);
            var button = Assert.Single(panel.Items);
            Assert.Equal("FamilyManager Family Manager", panel.Name + " " + button.Text);
            Assert.Equal(typeof(FamilyManagerCommand), Assembly.Load(button.AssemblyName).GetType(button.ClassName));
        }

        [Fact]
        public async Task GetFamiliesReadsFamiliesWithTheirSymbolsWhenCalled()
        {
            var document = new Document();
            var door = document.Add(new Family { Name = "Door" });
            document.Add(new FamilySymbol { Name = "Single", Family = door });
            document.Add(new FamilySymbol { Name = "Fixed", Family = document.Add(new Family { Name = "Window" }) });
            document.Add(new FamilySymbol { Name = "Double", Family = door });
            Start(new UIDocument(document));

            var families = await new FamilyService().GetFamilies();
            document.Add(new Family { Name = "Late" });

            Assert.Equal(new[] { "Door: Single Double", "Window: Fixed" }, families.Select(family => family.Name + ":" + string.Concat(family.Symbols.Select(symbol => " " + symbol.Name))));
            Assert.All(families, family => Assert.All(family.Symbols, symbol => Assert.Same(family, symbol.Family)));
        }

        [Fact]
        public async Task PlaceFamilySymbolPromptsOnlyForASymbol()
        {
            var document = new Document();
            var symbol = document.Add(new FamilySymbol { Family = document.Add(new Family()) });
            var uiDocument = new UIDocument(document);
            Start(uiDocument);
            var service = new FamilyService();
            var family = (await service.GetFamilies()).Single();

            await service.PlaceFamilySymbol(new FamilySymbolViewModel { Id = "door" });
            await service.PlaceFamilySymbol(new FamilySymbolViewModel { Id = family.Id });
            await service.PlaceFamilySymbol(family.Symbols.Single());
            Assert.Same(symbol, Assert.Single(uiDocument.Placed));
        }

        private static UIControlledApplication Start(UIDocument uiDocument)
        {
            var application = new UIControlledApplication(new UIApplication { ActiveUIDocument = uiDocument });
            Assert.Equal(Result.Succeeded, new App().OnStartup(application));
            return application;
        }
    }
}
