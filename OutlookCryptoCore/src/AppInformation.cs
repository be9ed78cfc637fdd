namespace OutlookCryptoCore
{
    /// <summary>
    /// エディション情報(ServerHostingCheckerだけが設定する)
    /// </summary>
    public static class AppInformation
    {
        public static bool IsPro { get; internal set; }
        public static bool IsTrial { get; internal set; }
        public static double Charge { get; internal set; }
    }
}
