namespace UI.Lib.ViewModels
{
    public class FamilyViewModel
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public FamilySymbolViewModel[] Symbols { get; set; }
    }
}
