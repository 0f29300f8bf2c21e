namespace UI.Lib.ViewModels
{
    public class FamilySymbolViewModel
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public FamilyViewModel Family { get; set; }
    }
}
