// Stand-in for the VSTO runtime factories (Microsoft.Office.Tools.Factory, Microsoft.Office.Tools.Outlook.Factory)
// plus HostFactory, the one concrete factory the host program creates and hands to ThisAddIn.
namespace Microsoft.Office.Tools
{
    public interface Factory
    {
        Microsoft.Office.Tools.Ribbon.RibbonFactory GetRibbonFactory();
    }
}

namespace Microsoft.Office.Tools.Outlook
{
    public interface Factory : Microsoft.Office.Tools.Factory
    {
    }

    public sealed class HostFactory : Factory
    {
        private readonly Microsoft.Office.Tools.Ribbon.RibbonFactory ribbonFactory = new HostRibbonFactory();

        public Microsoft.Office.Tools.Ribbon.RibbonFactory GetRibbonFactory()
        {
            return ribbonFactory;
        }

        private sealed class HostRibbonFactory : Microsoft.Office.Tools.Ribbon.RibbonFactory
        {
        }
    }
}
