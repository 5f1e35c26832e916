// Stand-in for the VSTO ribbon types (Microsoft.Office.Tools.Ribbon) and Office's RibbonControlSize:
// the members OutlookSMS calls, plus PerformLoad and PerformClick so the host can raise Load and Click.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize { RibbonControlSizeRegular = 0, RibbonControlSizeLarge = 1 }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public enum RibbonControlIdType { Custom = 0, Office = 1 }

    public class RibbonControlId
    {
        public RibbonControlIdType ControlIdType { get; set; }
    }

    public class RibbonUIEventArgs : EventArgs { }

    public class RibbonControlEventArgs : EventArgs
    {
        public RibbonControlEventArgs(RibbonControl control) { Control = control; }
        public RibbonControl Control { get; private set; }
    }

    public class RibbonComponent : Component
    {
        public string Name { get; set; }
        public string Label { get; set; }
        /// <summary>
        /// In this stub these three methods have empty bodies, so nothing is suspended, resumed or
        /// laid out. The VSTO ribbon component uses them to suspend, resume and perform its layout
        /// logic.
        /// </summary>
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public class RibbonControl : RibbonComponent
    {
        public Image Image { get; set; }
        public bool ShowImage { get; set; }
    }

    public class RibbonButton : RibbonControl
    {
        public event EventHandler<RibbonControlEventArgs> Click;
        public void PerformClick()
        {
            if (Click != null) Click(this, new RibbonControlEventArgs(this));
        }
    }

    public class RibbonMenu : RibbonControl
    {
        public Microsoft.Office.Core.RibbonControlSize ControlSize { get; set; }
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonGroup : RibbonComponent
    {
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonTab : RibbonComponent
    {
        public RibbonControlId ControlId { get; } = new RibbonControlId();
        public IList<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class OfficeRibbon : RibbonComponent
    {
        public string RibbonType { get; set; }
        public IList<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public event EventHandler<RibbonUIEventArgs> Load;
        public void PerformLoad()
        {
            if (Load != null) Load(this, new RibbonUIEventArgs());
        }
    }
}
