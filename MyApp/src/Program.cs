using System;
using System.Windows;
using MyApp.Services;
using UI.Lib.Views;

namespace MyApp
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            new Application().Run(new FamilyManagerWindow(new MockFamilyService()));
        }
    }
}
