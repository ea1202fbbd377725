// Stand-in for the Office add-in runtime (Microsoft.Office.Tools and Microsoft.Office.Tools.Ribbon),
// which no registry serves here. It keeps the real type and member names and holds only what the
// add-in's code uses, plus what a host uses to drive it: AddIn.Load and Unload (hand the add-in its
// Outlook Application, raise Startup and Shutdown, give each compose inspector the add-in's ribbons
// and raise their Load), RibbonReadOnlyCollection.Opened and OfficeRibbon.PerformClick (click a
// control by its label, as a person would). Layout calls do nothing: nothing is drawn.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Microsoft.Office.Tools.Ribbon;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Microsoft.Office.Tools
{
    public class AddIn
    {
        private Outlook.Application _host;

        public event EventHandler Startup;
        public event EventHandler Shutdown;

        protected virtual void Initialize()
        {
        }

        protected T GetHostItem<T>()
        {
            return (T)(object)_host;
        }

        protected virtual OfficeRibbon[] CreateRibbonObjects()
        {
            return new OfficeRibbon[0];
        }

        // The host's part: load the add-in into this Outlook.
        public void Load(Outlook.Application host)
        {
            _host = host;
            Initialize();
            host.NewInspector += inspector => RibbonReadOnlyCollection.Open(inspector, CreateRibbonObjects());
            Startup?.Invoke(this, EventArgs.Empty);
        }

        public void Unload()
        {
            Shutdown?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public enum RibbonControlIdType { Custom, Office }

    public class RibbonControlId
    {
        public RibbonControlIdType ControlIdType { get; set; }
        public string OfficeId { get; set; }
    }

    public class RibbonUIEventArgs : EventArgs
    {
    }

    public class RibbonControlEventArgs : EventArgs
    {
    }

    public class RibbonComponent : Component
    {
        public string Name { get; set; }
        public string Label { get; set; }

        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool performLayout)
        {
        }

        public void PerformLayout()
        {
        }
    }

    public class OfficeRibbon : RibbonComponent
    {
        public string RibbonType { get; set; }
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();

        public event EventHandler<RibbonUIEventArgs> Load;

        internal void OnLoad()
        {
            Load?.Invoke(this, new RibbonUIEventArgs());
        }

        // The host's part: a toggle button's label clicks it, a group's label clicks its dialog
        // launcher. False when no control shows that label.
        public bool PerformClick(string label)
        {
            foreach (RibbonTab tab in Tabs)
                foreach (RibbonGroup group in tab.Groups)
                {
                    if (group.Label == label && group.DialogLauncher != null)
                    {
                        group.OnDialogLauncherClick();
                        return true;
                    }
                    foreach (RibbonControl item in group.Items)
                        if (item.Label == label && item is RibbonToggleButton)
                        {
                            ((RibbonToggleButton)item).OnClick();
                            return true;
                        }
                }
            return false;
        }
    }

    public class RibbonTab : RibbonComponent
    {
        public RibbonControlId ControlId { get; } = new RibbonControlId();
        public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonComponent
    {
        public RibbonDialogLauncher DialogLauncher { get; set; }
        public List<RibbonControl> Items { get; } = new List<RibbonControl>();

        public event EventHandler<RibbonControlEventArgs> DialogLauncherClick;

        internal void OnDialogLauncherClick()
        {
            DialogLauncherClick?.Invoke(this, new RibbonControlEventArgs());
        }
    }

    public class RibbonDialogLauncher
    {
    }

    public class RibbonControl : RibbonComponent
    {
    }

    public class RibbonToggleButton : RibbonControl
    {
        public bool Checked { get; set; }
        public Image Image { get; set; }
        public bool ShowImage { get; set; }
        public string OfficeImageId { get; set; }

        public event EventHandler<RibbonControlEventArgs> Click;

        // A click flips Checked, then raises Click.
        internal void OnClick()
        {
            Checked = !Checked;
            Click?.Invoke(this, new RibbonControlEventArgs());
        }
    }

    public class RibbonReadOnlyCollection
    {
        private static readonly Dictionary<object, OfficeRibbon[]> _opened = new Dictionary<object, OfficeRibbon[]>();
        internal OfficeRibbon[] _ribbons = new OfficeRibbon[0];

        internal static void Open(Outlook.Inspector inspector, OfficeRibbon[] ribbons)
        {
            _opened[inspector] = ribbons;
            foreach (OfficeRibbon ribbon in ribbons)
                ribbon.OnLoad();
        }

        // The host's part: the ribbons that the add-in made for this inspector.
        public static OfficeRibbon[] Opened(Outlook.Inspector inspector)
        {
            return _opened[inspector];
        }

        protected T GetRibbon<T>() where T : OfficeRibbon
        {
            foreach (OfficeRibbon ribbon in _ribbons)
                if (ribbon is T)
                    return (T)ribbon;
            return null;
        }

        protected T GetRibbonContextCollection<T>(object context) where T : RibbonReadOnlyCollection, new()
        {
            return new T { _ribbons = _opened[context] };
        }
    }
}
