// Stand-in for the Revit API and Revit.Async, which only the host supplies: it records what the host would do.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        internal readonly int value;

        public ElementId(int value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            return value.ToString();
        }
    }

    public class Element
    {
        public ElementId Id { get; internal set; }

        public string Name { get; set; }

        public Document Document { get; internal set; }
    }

    public class Family : Element
    {
        public ICollection<ElementId> GetFamilySymbolIds()
        {
            return Document.Elements.OfType<FamilySymbol>().Where(symbol => symbol.Family == this).Select(symbol => symbol.Id).ToList();
        }
    }

    public class FamilySymbol : Element
    {
        public Family Family { get; set; }
    }

    public class Document
    {
        internal readonly List<Element> Elements = new List<Element>();

        public T Add<T>(T element) where T : Element
        {
            element.Id = new ElementId(Elements.Count + 1);
            element.Document = this;
            Elements.Add(element);
            return element;
        }

        public Element GetElement(ElementId id)
        {
            return Elements.Find(element => element.Id.value == id.value);
        }
    }

    public class FilteredElementCollector
    {
        private readonly Document document;

        public FilteredElementCollector(Document document)
        {
            this.document = document;
        }

        public IEnumerable<Element> OfClass(Type type)
        {
            return document.Elements.Where(type.IsInstanceOfType);
        }
    }

    public class ElementSet
    {
    }
}

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode
    {
        Manual
    }

    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionMode mode)
        {
        }
    }
}

namespace Autodesk.Revit.UI
{
    public enum Result
    {
        Succeeded
    }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public class ExternalCommandData
    {
    }

    public class UIApplication
    {
        public UIDocument ActiveUIDocument { get; set; }
    }

    public class UIDocument
    {
        public readonly List<FamilySymbol> Placed = new List<FamilySymbol>();

        public UIDocument(Document document)
        {
            Document = document;
        }

        public Document Document { get; }

        public void PromptForFamilyInstancePlacement(FamilySymbol familySymbol)
        {
            Placed.Add(familySymbol);
        }
    }

    public class UIControlledApplication
    {
        internal readonly UIApplication Application;

        public readonly List<RibbonPanel> Panels = new List<RibbonPanel>();

        public UIControlledApplication(UIApplication application)
        {
            Application = application;
        }

        public RibbonPanel CreateRibbonPanel(string name)
        {
            var panel = new RibbonPanel { Name = name };
            Panels.Add(panel);
            return panel;
        }
    }

    public class RibbonPanel
    {
        public readonly List<PushButtonData> Items = new List<PushButtonData>();

        public string Name { get; set; }

        public void AddItem(PushButtonData item)
        {
            Items.Add(item);
        }
    }

    public class PushButtonData
    {
        public PushButtonData(string name, string text, string assemblyName, string className)
        {
            Text = text;
            AssemblyName = assemblyName;
            ClassName = className;
        }

        public string Text { get; }

        public string AssemblyName { get; }

        public string ClassName { get; }
    }
}

namespace Revit.Async
{
    public static class RevitTask
    {
        private static UIApplication application;

        public static void Initialize(UIControlledApplication controlledApplication)
        {
            application = controlledApplication.Application;
        }

        public static Task<T> RunAsync<T>(Func<UIApplication, T> function)
        {
            var task = new Task<T>(() => function(application));
            task.RunSynchronously();
            return task;
        }

        public static Task RunAsync(Action<UIApplication> action)
        {
            var task = new Task(() => action(application));
            task.RunSynchronously();
            return task;
        }
    }
}
