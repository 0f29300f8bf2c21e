/*
 * Gives the UI library family data from the active Revit document and lets it place family
 * symbols. Both public methods queue their work through RevitTask.RunAsync, so Revit API calls run
 * in Revit's context, and the caller gets a task back. GetFamilies collects every Family element
 * and converts it with ConvertFamily; each resulting symbol view model refers back to its family.
 * PlaceFamilySymbol takes one of those symbol view models, turns its string Id back into an
 * ElementId and starts interactive placement.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Autodesk.Revit.DB;

using Revit.Async;

using UI.Lib.Services;
using UI.Lib.ViewModels;

namespace Revit.Addin.Services
{
    public class FamilyService : IFamilyService
    {
        public Task<IEnumerable<FamilyViewModel>> GetFamilies()
        {
            return RevitTask.RunAsync((app) => 
            {
                // ToList runs the query inside the Revit context; a lazy query would only be
                // enumerated later, by the caller, outside that context.
                return new FilteredElementCollector(app.ActiveUIDocument.Document)
                    .OfClass(typeof(Family))
                    .OfType<Family>()
                    .Select((family) => ConvertFamily(family))
                    .ToList()
                    .AsEnumerable();
            });
        }

        public Task PlaceFamilySymbol(FamilySymbolViewModel familySymbolViewModel)
        {
            return RevitTask.RunAsync((app) =>
            {
                var symbolId = familySymbolViewModel.Id;

                // Ids come from ElementId.ToString, for example "1234". A non-numeric Id, or one
                // that no longer resolves to a FamilySymbol, does nothing, and the task still
                // completes.
                if (int.TryParse(symbolId, out int familySymbolId))
                {
                    var familySymbolElementId = new ElementId(familySymbolId);
                    
                    if (app.ActiveUIDocument.Document.GetElement(familySymbolElementId) is FamilySymbol familySymbol)
                    {
                        app.ActiveUIDocument.PromptForFamilyInstancePlacement(familySymbol);
                    }
                }
               
            });
        }


        private FamilyViewModel ConvertFamily(Family family)
        {
            var document = family.Document;

            var familyViewModel = new FamilyViewModel()
            {
                Name = family.Name,
                Id = family.Id.ToString()
            };
            
            familyViewModel.Symbols = family.GetFamilySymbolIds()
                .Select((id) => 
                {
                    var element = document.GetElement(id);

                    return new FamilySymbolViewModel()
                    {
                        Id = id.ToString(),
                        Name = element.Name,
                        Family = familyViewModel
                    };
                })
                .ToArray();
            
            return familyViewModel;
        }
    }
}
