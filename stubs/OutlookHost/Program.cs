// Stand-in for Outlook as the add-in's host: opens the XML store, creates ThisAddIn with it, shows the
// add-in's ribbon (tab, groups, menus, buttons) in a window, raises the ribbon's Load, and raises a
// button's Click when it is clicked. It does Outlook's part and no more.
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using OutlookSMS;

namespace OutlookHost
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            string store = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "store.xml");
            ThisAddIn addIn = new ThisAddIn(new Microsoft.Office.Interop.Outlook.Application(store));
            Form window = new Form { Text = "Outlook (stand-in) - " + store, Width = 900, Height = 200 };
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            OfficeRibbon[] ribbons = addIn.CreateRibbonObjects();
            // Every ribbon's tabs are shown whatever its RibbonType. A tab whose ControlId is of
            // the Office type still gets its own page here. Outlook, by contrast, shows a ribbon
            // only for the window type it names and merges such tabs into its built-in ones.
            foreach (OfficeRibbon ribbon in ribbons)
            {
                foreach (RibbonTab tab in ribbon.Tabs)
                {
                    TabPage page = new TabPage(tab.Label) { Name = tab.Name };
                    foreach (RibbonGroup group in tab.Groups)
                    {
                        ToolStrip strip = new ToolStrip { Dock = DockStyle.Top, Name = group.Name };
                        foreach (RibbonControl control in group.Items) strip.Items.Add(Item(control));
                        strip.Items.Add(new ToolStripLabel(group.Label));
                        page.Controls.Add(strip);
                    }
                    tabs.TabPages.Add(page);
                }
            }
            window.Controls.Add(tabs);
            foreach (OfficeRibbon ribbon in ribbons) ribbon.PerformLoad();
            Application.Run(window);
        }

        private static ToolStripItem Item(RibbonControl control)
        {
            RibbonMenu menu = control as RibbonMenu;
            if (menu != null)
            {
                ToolStripDropDownButton drop = new ToolStripDropDownButton(menu.Label, menu.ShowImage ? menu.Image : null) { Name = menu.Name };
                foreach (RibbonControl child in menu.Items) drop.DropDownItems.Add(Item(child));
                return drop;
            }
            RibbonButton button = (RibbonButton)control;
            ToolStripMenuItem item = new ToolStripMenuItem(button.Label, button.ShowImage ? button.Image : null) { Name = button.Name };
            item.Click += delegate { button.PerformClick(); };
            return item;
        }
    }
}
