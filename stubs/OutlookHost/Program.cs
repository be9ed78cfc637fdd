// Stands in for Outlook itself: creates the stand-in Application, loads the add-in as Outlook does
// (ThisAddIn with the VSTO factory, Startup, the ribbon object) and runs the main window.
using System;
using Microsoft.Office.Tools.Outlook;
using OutlookCrypto;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            var app = new Outlook.Application();
            var addIn = new ThisAddIn(new HostFactory(), app);
            addIn.OnStartup();
            System.Windows.Forms.Application.Run(new MainForm(app, addIn.CreateRibbonExtensibilityObject()));
        }
    }
}
