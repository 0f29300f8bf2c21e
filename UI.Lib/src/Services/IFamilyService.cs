using System.Collections.Generic;
using System.Threading.Tasks;
using UI.Lib.ViewModels;

namespace UI.Lib.Services
{
    public interface IFamilyService
    {
        Task<IEnumerable<FamilyViewModel>> GetFamilies();

        Task PlaceFamilySymbol(FamilySymbolViewModel familySymbolViewModel);
    }
}
