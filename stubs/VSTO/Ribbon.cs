// Stand-in for Microsoft.Office.Tools.Ribbon (VSTO runtime): RibbonFactory and RibbonCollectionBase as Globals.cs names them.
namespace Microsoft.Office.Tools.Ribbon
{
    public interface RibbonFactory
    {
    }

    public abstract class RibbonCollectionBase
    {
        protected RibbonCollectionBase(RibbonFactory factory)
        {
            Factory = factory;
        }

        protected RibbonFactory Factory { get; }
    }
}
