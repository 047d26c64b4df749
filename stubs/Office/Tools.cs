// Stand-in for the VSTO runtime (Microsoft.Office.Tools, Microsoft.VisualStudio.Tools.Applications.Runtime):
// the add-in's base class, its factory, and the loading that Excel does through VSTO.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.VisualStudio.Tools.Applications.Runtime;

namespace Microsoft.Office.Tools
{
    public abstract class AddInBase : IEntryPoint
    {
        private readonly Microsoft.Office.Tools.Excel.ApplicationFactory factory;

        protected AddInBase(Microsoft.Office.Tools.Excel.ApplicationFactory factory)
        {
            this.factory = factory;
        }

        protected virtual void Initialize()
        {
        }

        /// <summary>
        /// The host's own object, here the Excel application.
        /// </summary>
        protected T GetHostItem<T>(Type type, string name)
        {
            return (T)(object)factory.Application;
        }

        void IEntryPoint.Initialize()
        {
            Initialize();
        }
    }
}

namespace Microsoft.Office.Tools.Excel
{
    public class ApplicationFactory
    {
        private readonly RibbonFactory ribbonFactory = new RibbonFactory();

        public ApplicationFactory(Microsoft.Office.Interop.Excel.Application application)
        {
            Application = application;
        }

        internal Microsoft.Office.Interop.Excel.Application Application { get; private set; }

        public RibbonFactory GetRibbonFactory()
        {
            return ribbonFactory;
        }
    }
}

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    public interface IEntryPoint
    {
        void Initialize();
    }

    /// <summary>
    /// What VSTO does when Excel loads the add-in: makes its entry point with an ApplicationFactory
    /// over the application and initialises it, then makes each ribbon class of the add-in and
    /// raises its Load.
    /// </summary>
    public static class AddInLoader
    {
        public static List<RibbonBase> Load(Assembly addIn, Microsoft.Office.Interop.Excel.Application application)
        {
            var factory = new Microsoft.Office.Tools.Excel.ApplicationFactory(application);
            Type entry = addIn.GetTypes().First(t => typeof(IEntryPoint).IsAssignableFrom(t) && !t.IsAbstract);
            ((IEntryPoint)Activator.CreateInstance(entry, factory)).Initialize();

            List<RibbonBase> ribbons = addIn.GetTypes().Where(t => t.IsSubclassOf(typeof(RibbonBase)))
                .Select(t => (RibbonBase)Activator.CreateInstance(t)).ToList();
            ribbons.ForEach(r => r.OnLoad());
            return ribbons;
        }
    }
}
