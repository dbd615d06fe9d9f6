// Stand-in for the VSTO runtime the add-ins are written against: AddInBase with the life cycle the host drives, the factories, the data-cache and host-item services, StartupObjectAttribute.
using System;
using System.ComponentModel;
using Microsoft.Office.Core;
using Microsoft.VisualStudio.Tools.Applications.Runtime;

namespace Microsoft.VisualStudio.Tools.Applications.Runtime {
    /// <summary>Marks the add-in class the host starts; the number orders several entry points in one assembly. Each piece of a partial class may carry it.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class StartupObjectAttribute : Attribute {
        public StartupObjectAttribute(int index) { Index = index; }
        public int Index { get; }
    }

    /// <summary>The document's data cache; an application add-in has no document, so the host offers none.</summary>
    public interface ICachedDataProvider {
        bool IsCacheInitialized { get; }
        void FillCachedData(object hostItem);
        void StartCaching(object hostItem, string memberName);
        void StopCaching(object hostItem, string memberName);
        bool IsCached(object hostItem, string memberName);
        bool NeedsFill(object hostItem, string memberName);
    }
}

namespace Microsoft.Office.Tools {
    /// <summary>Gives the add-in the host's objects by type and cookie ("Application").</summary>
    public interface IHostItemProvider {
        object GetHostObject(Type primaryType, string primaryCookie);
    }

    /// <summary>
    /// Base of an application-level add-in. The host constructs the subclass with (factory, serviceProvider), then calls
    /// Initialize, InitializeDataBindings, FinishInitialization (the generated code calls OnStartup, which raises Startup),
    /// CreateRibbonExtensibilityObject and RequestComAddInAutomationService; OnShutdown raises Shutdown when the host closes.
    /// </summary>
    public abstract class AddInBase : Component, ISupportInitialize {
        readonly IServiceProvider serviceProvider;

        protected AddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier) {
            this.Factory = factory;
            this.serviceProvider = serviceProvider;
            this.PrimaryCookie = primaryCookie;
            this.Identifier = identifier;
        }

        public event EventHandler Startup;
        public event EventHandler Shutdown;

        public Factory Factory { get; }
        public string PrimaryCookie { get; }
        public string Identifier { get; }
        public CustomTaskPaneCollection CustomTaskPanes { get; set; }

        protected ICachedDataProvider DataHost {
            get { return serviceProvider == null ? null : serviceProvider.GetService(typeof(ICachedDataProvider)) as ICachedDataProvider; }
        }

        protected T GetHostItem<T>(Type primaryType, string primaryCookie) {
            IHostItemProvider provider = serviceProvider == null ? null : serviceProvider.GetService(typeof(IHostItemProvider)) as IHostItemProvider;
            if (provider == null) throw new InvalidOperationException("The host offers no " + primaryCookie);
            return (T)provider.GetHostObject(primaryType, primaryCookie);
        }

        protected virtual void Initialize() { }
        protected virtual void InitializeDataBindings() { }
        protected virtual void FinishInitialization() { }
        protected virtual void OnStartup() { Startup?.Invoke(this, EventArgs.Empty); }
        protected virtual void OnShutdown() { Shutdown?.Invoke(this, EventArgs.Empty); }
        protected virtual IRibbonExtensibility CreateRibbonExtensibilityObject() { return null; }
        protected virtual object RequestComAddInAutomationService() { return null; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Microsoft.Office.Tools.Ribbon {
    /// <summary>Creates ribbon designer objects; the add-ins build their ribbons from XML and ask it for nothing.</summary>
    public interface RibbonFactory { }

    /// <summary>Base of the generated ThisRibbonCollection (Globals.Ribbons): the ribbons made by the designer, of which these add-ins have none.</summary>
    public abstract class RibbonCollectionBase {
        protected RibbonCollectionBase(RibbonFactory factory) { Factory = factory; }
        protected RibbonFactory Factory { get; }
    }
}

namespace Microsoft.Office.Tools.Excel {
    /// <summary>The factory an Excel add-in gets.</summary>
    public interface ApplicationFactory : Microsoft.Office.Tools.Factory { }
}
