/*
 * Generates a random number of placeholder families, each with random symbols that point back to
 * their family, and handles placement by printing the symbol name. Fill builds both levels, so
 * each symbol id joins the family and symbol indexes, such as "3,0".
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bogus.DataSets;
using MyApp.Extensions;
using UI.Lib.Services;
using UI.Lib.ViewModels;

namespace MyApp.Services
{
    public class MockFamilyService : IFamilyService
    {
        public Task<IEnumerable<FamilyViewModel>> GetFamilies()
        {
            var faker = new Lorem("en");
            var random = new Random(Environment.TickCount);
            // Next excludes its upper bound, giving 5 to 19 families.
            var count = random.Next(5, 20);
            var families = new FamilyViewModel[count].Fill(i =>
            {
                var family = new FamilyViewModel
                {
                    Id = i.ToString(),
                    Name = faker.Sentence(5, 0),
                };
                // Assigned after construction so each symbol can reference its family; each family
                // gets 1 to 9 symbols.
                family.Symbols = new FamilySymbolViewModel[random.Next(1, 10)]
                    .Fill(j => new FamilySymbolViewModel
                    {
                        Id = $"{i},{j}",
                        Name = faker.Sentence(5, 0),
                        Family = family
                    });
                return family;
            });
            return Task.FromResult((IEnumerable<FamilyViewModel>)families);
        }

        public Task PlaceFamilySymbol(FamilySymbolViewModel familySymbolViewModel)
        { 
            Console.WriteLine("placing family symbol " + familySymbolViewModel.Name);
            return Task.FromResult((object)null);
        }
    }
}
