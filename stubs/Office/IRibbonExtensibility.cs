// Stand-in for Microsoft.Office.Core.IRibbonExtensibility (office.dll): the host asks the add-in for its ribbon XML.
namespace Microsoft.Office.Core
{
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }
}
