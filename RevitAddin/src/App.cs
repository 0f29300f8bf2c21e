/*
 * Registers the add-in with Revit. Startup initializes RevitTask and then adds a "FamilyManager"
 * ribbon panel. That panel holds one push button, which runs FamilyManagerCommand from this
 * assembly. Shutdown does no work.
 */
using System.Reflection;
using Autodesk.Revit.UI;
using Revit.Async;
using Revit.Addin.Commands;

namespace Revit.Addin
{
    public class App : IExternalApplication
    {
        public Result OnShutdown(UIControlledApplication application)
        {
            return Result.Succeeded;
        }

        public Result OnStartup(UIControlledApplication application)
        {
            // This runs before the ribbon is built, so RevitTask.RunAsync calls made from the
            // button's command find RevitTask already initialized.
            RevitTask.Initialize(application);

            InitializeRibbonUI(application);

            return Result.Succeeded;
        }

        private void InitializeRibbonUI(UIControlledApplication application)
        {
            var buttonData = new PushButtonData
            (
                "family_manager",
                "Family Manager",
                Assembly.GetExecutingAssembly().FullName,
                typeof(FamilyManagerCommand).FullName
            );

            var panel = application.CreateRibbonPanel("FamilyManager");
            panel.AddItem(buttonData);
        }
    }
}
