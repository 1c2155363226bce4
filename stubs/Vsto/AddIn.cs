// Stand-in for the VSTO runtime, which only Office can load: the add-in base class and what it is
// built from, with the members the add-in calls and Start/GetService/Stop for the stand-in host.
namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    using System;

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int index)
        {
        }
    }
}

namespace Microsoft.Office.Tools
{
    using System;

    public interface ICachedDataProvider
    {
        bool IsCacheInitialized { get; }

        void FillCachedData(object hostItem);

        void StartCaching(object hostItem, string memberName);

        void StopCaching(object hostItem, string memberName);

        bool IsCached(object hostItem, string memberName);

        bool NeedsFill(object hostItem, string memberName);
    }

    /// <summary>
    /// Outlook shows no task panes here, so the collection stays empty.
    /// </summary>
    public class CustomTaskPaneCollection : IDisposable
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void Dispose()
        {
        }
    }
}

namespace Microsoft.Office.Tools.Outlook
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Office.Tools.Ribbon;

    public class Factory
    {
        private readonly RibbonFactory ribbonFactory = new RibbonFactory();

        public RibbonFactory GetRibbonFactory()
        {
            return ribbonFactory;
        }

        public CustomTaskPaneCollection CreateCustomTaskPaneCollection(object hostContext, object container, string primaryCookie, string identifier, object containerComponent)
        {
            return new CustomTaskPaneCollection();
        }
    }

    public interface IFormRegion
    {
    }

    public class FormRegionBase : IFormRegion
    {
    }

    public class FormRegionCollectionBase : List<IFormRegion>
    {
        public FormRegionCollectionBase()
        {
        }

        public FormRegionCollectionBase(IEnumerable<IFormRegion> formRegions)
            : base(formRegions)
        {
        }
    }

    public abstract class OutlookAddInBase
    {
        private readonly Factory factory;
        private readonly IServiceProvider serviceProvider;

        protected OutlookAddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            this.factory = factory;
            this.serviceProvider = serviceProvider;
        }

        public event EventHandler Startup;

        public event EventHandler Shutdown;

        /// <summary>
        /// No document cache exists for an Outlook add-in.
        /// </summary>
        protected object DataHost
        {
            get { return null; }
        }

        /// <summary>
        /// Runs the steps Outlook runs when it loads the add-in: it makes each ribbon of the add-in's
        /// assembly once, before Startup, and returns them.
        /// </summary>
        public IList<RibbonBase> Start()
        {
            Initialize();
            InitializeDataBindings();
            foreach (Type type in GetType().Assembly.GetTypes())
            {
                if (type.IsSubclassOf(typeof(RibbonBase)))
                    Activator.CreateInstance(type);
            }
            FinishInitialization();
            return factory.GetRibbonFactory().Ribbons;
        }

        public object GetService(Guid serviceGuid)
        {
            return RequestService(serviceGuid);
        }

        public void Stop()
        {
            OnShutdown();
        }

        public IList<IFormRegion> GetFormRegions()
        {
            return new List<IFormRegion>();
        }

        protected virtual void Initialize()
        {
        }

        protected virtual void InitializeDataBindings()
        {
        }

        protected virtual void FinishInitialization()
        {
        }

        protected virtual object RequestService(Guid serviceGuid)
        {
            return null;
        }

        protected void OnStartup()
        {
            Startup?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnShutdown()
        {
            Shutdown?.Invoke(this, EventArgs.Empty);
        }

        protected T GetHostItem<T>(Type type, string primaryCookie)
        {
            // The primaryCookie is ignored: the host item is fetched from the service provider by
            // type alone, whereas the VSTO runtime identifies the host item by its cookie.
            return (T)serviceProvider.GetService(type);
        }

        protected void BeginInit()
        {
        }

        protected void EndInit()
        {
        }
    }
}
