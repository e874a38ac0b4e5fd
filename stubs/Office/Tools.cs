// Stand-in for the VSTO runtime (Microsoft.Office.Tools, Microsoft.Office.Tools.Ribbon): the add-in base, the factories
// and the ribbon controls. The host (example/ or a test) raises the ribbon's events through the Perform... methods.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools
{
    /// <summary>
    /// VSTO's Factory is an interface that the runtime supplies, but this stub is a plain class
    /// that creates its one RibbonFactory along with itself. Ribbons made through two Factory
    /// objects therefore never meet in GetRibbon.
    /// </summary>
    public class Factory
    {
        private readonly RibbonFactory ribbonFactory = new RibbonFactory();

        public RibbonFactory GetRibbonFactory()
        {
            return this.ribbonFactory;
        }
    }

    /// <summary>The add-in as the Office host sees it: started once, its ribbons created by reflection as VSTO does.</summary>
    public class AddInBase : IDisposable
    {
        private readonly Factory factory;
        private readonly IServiceProvider serviceProvider;

        protected AddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            this.factory = factory;
            this.serviceProvider = serviceProvider;
        }

        public event EventHandler Startup;

        public event EventHandler Shutdown;

        /// <summary>The ribbons that <see cref="RunStartup"/> created.</summary>
        public IList<RibbonBase> Ribbons { get; private set; }

        /// <summary>What the host does when it loads the add-in: initialize, create the ribbons, raise Startup.</summary>
        public void RunStartup()
        {
            this.Initialize();
            this.Ribbons = this.GetType().Assembly.GetTypes()
                .Where(t => typeof(RibbonBase).IsAssignableFrom(t) && !t.IsAbstract)
                .Select(t => (RibbonBase)Activator.CreateInstance(t, true)).ToList();
            this.FinishInitialization();
        }

        /// <summary>What the host does when it unloads the add-in.</summary>
        public void RunShutdown()
        {
            this.OnShutdown();
        }

        /// <summary>Releases what the add-in holds, as VSTO does when it unloads the add-in: the host item it got from
        /// <see cref="GetHostItem{T}"/>. Later calls through it throw; VSTO's documentation says not to call this.</summary>
        public void Dispose()
        {
            var application = this.serviceProvider.GetService(typeof(Microsoft.Office.Interop.PowerPoint.Application)) as Microsoft.Office.Interop.PowerPoint.Application;
            if (application != null)
            {
                application.Release();
            }
        }

        protected virtual void Initialize()
        {
        }

        protected virtual void FinishInitialization()
        {
        }

        protected virtual void OnStartup()
        {
            var handler = this.Startup;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        protected virtual void OnShutdown()
        {
            var handler = this.Shutdown;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// This stub ignores primaryCookie and returns whatever the service provider holds for the
        /// type. VSTO instead asks the host item provider for the object by both type and cookie.
        /// </summary>
        protected T GetHostItem<T>(Type type, string primaryCookie)
        {
            return (T)this.serviceProvider.GetService(type);
        }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public class RibbonControlEventArgs : EventArgs
    {
    }

    public class RibbonUIEventArgs : EventArgs
    {
    }

    public class RibbonFactory
    {
        /// <summary>
        /// VSTO's RibbonFactory is an interface with no such list. Here every RibbonBase
        /// constructor adds itself, even repeats, and GetRibbon returns the last match of its type
        /// or null.
        /// </summary>
        internal readonly List<RibbonBase> Ribbons = new List<RibbonBase>();

        public RibbonTab CreateRibbonTab() { return new RibbonTab(); }

        public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }

        public RibbonButton CreateRibbonButton() { return new RibbonButton(); }

        public RibbonGallery CreateRibbonGallery() { return new RibbonGallery(); }

        public RibbonLabel CreateRibbonLabel() { return new RibbonLabel(); }

        public RibbonBox CreateRibbonBox() { return new RibbonBox(); }

        public RibbonMenu CreateRibbonMenu() { return new RibbonMenu(); }

        public RibbonSeparator CreateRibbonSeparator() { return new RibbonSeparator(); }

        public RibbonDialogLauncher CreateRibbonDialogLauncher() { return new RibbonDialogLauncher(); }

        public RibbonDropDownItem CreateRibbonDropDownItem() { return new RibbonDropDownItem(); }
    }

    public class RibbonBase : Component
    {
        protected RibbonBase(RibbonFactory factory)
        {
            this.Factory = factory;
            this.Tabs = new List<RibbonTab>();
            factory.Ribbons.Add(this);
        }

        public event RibbonUIEventHandler Load;

        public RibbonFactory Factory { get; private set; }

        public IList<RibbonTab> Tabs { get; private set; }

        public string Name { get; set; }

        public string RibbonType { get; set; }

        /// <summary>Raised by the host when the ribbon's UI loads.</summary>
        public void PerformLoad()
        {
            var handler = this.Load;
            if (handler != null)
            {
                handler(this, new RibbonUIEventArgs());
            }
        }
    }

    public class RibbonCollectionBase
    {
        private readonly RibbonFactory factory;

        protected RibbonCollectionBase(RibbonFactory factory)
        {
            this.factory = factory;
        }

        protected T GetRibbon<T>() where T : RibbonBase
        {
            return this.factory.Ribbons.OfType<T>().LastOrDefault();
        }
    }

    public class RibbonComponent : Component
    {
        public string Name { get; set; }
    }

    public class RibbonControl : RibbonComponent
    {
        public RibbonControl()
        {
            this.Visible = true;
        }

        public string Label { get; set; }

        public bool Visible { get; set; }

        protected void Raise(RibbonControlEventHandler handler)
        {
            if (handler != null)
            {
                handler(this, new RibbonControlEventArgs());
            }
        }
    }

    public class RibbonTab : RibbonComponent
    {
        public RibbonTab()
        {
            this.Groups = new List<RibbonGroup>();
        }

        public string Label { get; set; }

        public IList<RibbonGroup> Groups { get; private set; }
    }

    public class RibbonGroup : RibbonControl
    {
        public RibbonGroup()
        {
            this.Items = new List<RibbonControl>();
        }

        public event RibbonControlEventHandler DialogLauncherClick;

        public IList<RibbonControl> Items { get; private set; }

        public RibbonDialogLauncher DialogLauncher { get; set; }

        public void PerformDialogLauncherClick()
        {
            this.Raise(this.DialogLauncherClick);
        }
    }

    public class RibbonDialogLauncher : RibbonComponent
    {
    }

    public class RibbonBox : RibbonControl
    {
        public RibbonBox()
        {
            this.Items = new List<RibbonControl>();
        }

        public IList<RibbonControl> Items { get; private set; }
    }

    public class RibbonMenu : RibbonBox
    {
    }

    public class RibbonSeparator : RibbonControl
    {
    }

    public class RibbonLabel : RibbonControl
    {
    }

    public class RibbonButton : RibbonControl
    {
        public event RibbonControlEventHandler Click;

        public void PerformClick()
        {
            this.Raise(this.Click);
        }
    }

    public class RibbonGallery : RibbonButton
    {
        public RibbonGallery()
        {
            this.Items = new List<RibbonDropDownItem>();
        }

        public event RibbonControlEventHandler ItemsLoading;

        public IList<RibbonDropDownItem> Items { get; private set; }

        public RibbonDropDownItem SelectedItem { get; set; }

        public void PerformItemsLoading()
        {
            this.Raise(this.ItemsLoading);
        }
    }

    public class RibbonDropDownItem : RibbonComponent
    {
        public string Label { get; set; }

        public Image Image { get; set; }

        public string ScreenTip { get; set; }

        public string SuperTip { get; set; }
    }
}
