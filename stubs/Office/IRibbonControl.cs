// Stand-in for Microsoft.Office.Core.IRibbonControl (office.dll): the control passed to a ribbon callback.
// Context is what Outlook passes: the explorer's Selection, or an AttachmentSelection for the attachment menu.
namespace Microsoft.Office.Core
{
    public interface IRibbonControl
    {
        string Id { get; }
        dynamic Context { get; }
        string Tag { get; }
    }
}
