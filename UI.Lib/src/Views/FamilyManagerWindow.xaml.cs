using System.Windows;
using System.Windows.Input;
using UI.Lib.Services;
using UI.Lib.ViewModels;

namespace UI.Lib.Views
{
    public partial class FamilyManagerWindow : Window
    {
        private readonly IFamilyService familyService;

        public FamilyManagerWindow(IFamilyService familyService)
        {
            this.familyService = familyService;
            InitializeComponent();
        }

        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            FamilyTree.ItemsSource = await familyService.GetFamilies();
        }

        private async void FamilyTree_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if ((e.OriginalSource as FrameworkElement)?.DataContext is FamilySymbolViewModel symbol)
            {
                await familyService.PlaceFamilySymbol(symbol);
            }
        }
    }
}
