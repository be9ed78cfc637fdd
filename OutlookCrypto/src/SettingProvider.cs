namespace OutlookCrypto
{
    /// <summary>
    /// 設定画面の表示
    /// </summary>
    public static class SettingProvider
    {
        /// <summary>
        /// 設定画面をモーダルで開く(page 0:最初のタブ 1:受信タブ)
        /// </summary>
        public static void ShowDialog(int page)
        {
            using (var form = new FormSetting(page))
            {
                form.ShowDialog();
            }
        }
    }
}
