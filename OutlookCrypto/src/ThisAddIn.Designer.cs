using System.Collections.Generic;
using Microsoft.Office.Tools.Outlook;

namespace OutlookCrypto
{
    /// <summary>
    /// VSTO のデザイナー部分に相当。ホスト(Outlook)が Factory と Application を渡して生成し、
    /// OnStartup() を呼ぶ。1 プロセスに 1 つだけ(Globals は一度しか設定できない)。
    /// </summary>
    public partial class ThisAddIn
    {
        public ThisAddIn(Factory factory, Microsoft.Office.Interop.Outlook.Application application)
        {
            Globals.Factory = factory;
            this.Application = application;
            Globals.ThisAddIn = this;
            this.InternalStartup();
        }

        public Microsoft.Office.Interop.Outlook.Application Application { get; private set; }

        public event System.EventHandler Startup;

        /// <summary>ホストが起動時に呼ぶ(Startup イベント → ThisAddIn_Startup)</summary>
        public void OnStartup()
        {
            this.Startup?.Invoke(this, System.EventArgs.Empty);
        }

        internal IList<IFormRegion> GetFormRegions()
        {
            return new List<IFormRegion>();
        }
    }

    internal sealed partial class Globals
    {
        private static ThisAddIn _ThisAddIn;
    }

    internal sealed partial class ThisRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
    {
        internal ThisRibbonCollection(Microsoft.Office.Tools.Ribbon.RibbonFactory factory) :
                base(factory)
        {
        }
    }

    internal sealed partial class ThisFormRegionCollection : FormRegionCollectionBase
    {
        public ThisFormRegionCollection(IList<IFormRegion> list) :
                base(list)
        {
        }
    }
}
