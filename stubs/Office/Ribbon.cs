// Stand-in for the VSTO ribbon types (Microsoft.Office.Tools.Ribbon, Microsoft.Office.Core): plain
// objects that hold what the add-in sets, tell the host of each change, and raise the events that
// Excel raises.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize { RibbonControlSizeRegular, RibbonControlSizeLarge }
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

    public enum RibbonControlIdType { Custom, Office }

    public class RibbonControlId
    {
        public RibbonControlIdType ControlIdType { get; set; }
    }

    /// <summary>
    /// A tab, group, button or label: Changed is raised when the add-in changes what it shows.
    /// </summary>
    public abstract class RibbonControl
    {
        private string label;
        private bool visible = true, enabled = true;

        public string Name { get; set; }

        public string Label
        {
            get { return label; }
            set { label = value; OnChanged(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; OnChanged(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; OnChanged(); }
        }

        public event EventHandler Changed;

        protected void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Empty in this stub, like ResumeLayout and PerformLayout after it, so layout is never
        /// held back; in VSTO these suspend and resume the control's layout logic.
        /// </summary>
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

    public class RibbonTab : RibbonControl
    {
        public RibbonTab()
        {
            ControlId = new RibbonControlId();
            Groups = new List<RibbonGroup>();
        }

        public RibbonControlId ControlId { get; private set; }

        public List<RibbonGroup> Groups { get; private set; }
    }

    public class RibbonGroup : RibbonControl
    {
        public RibbonGroup()
        {
            Items = new List<RibbonControl>();
        }

        public List<RibbonControl> Items { get; private set; }
    }

    public class RibbonLabel : RibbonControl
    {
    }

    public class RibbonButton : RibbonControl
    {
        private Image image;

        /// <summary>
        /// ControlSize, Description, ScreenTip and ShowImage are only stored and raise no Changed
        /// in this stub, so the host shows a new ShowImage only after some other change; in VSTO
        /// setting them updates the ribbon.
        /// </summary>
        public Microsoft.Office.Core.RibbonControlSize ControlSize { get; set; }

        public string Description { get; set; }

        public string ScreenTip { get; set; }

        public bool ShowImage { get; set; }

        public Image Image
        {
            get { return image; }
            set { image = value; OnChanged(); }
        }

        public event RibbonControlEventHandler Click;

        /// <summary>
        /// What Excel does when the user presses the button.
        /// </summary>
        public void PerformClick()
        {
            Click?.Invoke(this, new RibbonControlEventArgs());
        }
    }

    public class RibbonFactory
    {
        internal readonly List<RibbonBase> Ribbons = new List<RibbonBase>();

        public RibbonTab CreateRibbonTab()
        {
            return new RibbonTab();
        }

        public RibbonGroup CreateRibbonGroup()
        {
            return new RibbonGroup();
        }

        public RibbonButton CreateRibbonButton()
        {
            return new RibbonButton();
        }

        public RibbonLabel CreateRibbonLabel()
        {
            return new RibbonLabel();
        }
    }

    public class RibbonBase : Component
    {
        public RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
            Tabs = new List<RibbonTab>();
            factory.Ribbons.Add(this);
        }

        public RibbonFactory Factory { get; private set; }

        public List<RibbonTab> Tabs { get; private set; }

        public string Name { get; set; }

        public string RibbonType { get; set; }

        public event RibbonUIEventHandler Load;

        public event EventHandler Close;

        /// <summary>
        /// Empty here too, as is ResumeLayout, unlike VSTO, where they suspend and resume layout.
        /// </summary>
        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool performLayout)
        {
        }

        /// <summary>
        /// What Excel does once the ribbon is made.
        /// </summary>
        public void OnLoad()
        {
            Load?.Invoke(this, new RibbonUIEventArgs());
        }

        /// <summary>
        /// What Excel does on exit.
        /// </summary>
        public void OnClose()
        {
            Close?.Invoke(this, EventArgs.Empty);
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
            return factory.Ribbons.OfType<T>().FirstOrDefault();
        }
    }
}
