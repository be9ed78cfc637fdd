// Stand-in for Microsoft.Office.Core.IRibbonUI (office.dll): handed to the onLoad callback.
namespace Microsoft.Office.Core
{
    public interface IRibbonUI
    {
        void Invalidate();
        void InvalidateControl(string ControlID);
    }
}
