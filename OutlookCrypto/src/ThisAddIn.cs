using Office = Microsoft.Office.Core;

namespace OutlookCrypto
{
    public partial class ThisAddIn
    {
        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            // 送信時の暗号化処理を登録
            this.Application.ItemSend += SendEventHandler.Handler;
        }

        /// <summary>ホストが Ribbon XML とコールバックの取得に使う</summary>
        public Office.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return new Ribbon();
        }

        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
        }
    }
}
