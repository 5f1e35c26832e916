using Microsoft.Office.Tools.Ribbon;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookSMS
{
    /// <summary>
    /// The add-in as Outlook loads it: Outlook hands in its Application, then asks for the ribbon.
    /// </summary>
    public class ThisAddIn
    {
        public Outlook.Application Application;

        public ThisAddIn(Outlook.Application application)
        {
            Application = application;
            Globals.ThisAddIn = this;
        }

        public OfficeRibbon[] CreateRibbonObjects()
        {
            return new OfficeRibbon[] { new Ribbon1() };
        }
    }
}
