// Stand-in for Microsoft.Office.Tools.Outlook.IFormRegion and FormRegionCollectionBase (VSTO runtime), as Globals.cs names them.
using System.Collections.Generic;

namespace Microsoft.Office.Tools.Outlook
{
    public interface IFormRegion
    {
    }

    public abstract class FormRegionCollectionBase
    {
        protected FormRegionCollectionBase(IList<IFormRegion> list)
        {
            List = list;
        }

        protected IList<IFormRegion> List { get; }
    }
}
