namespace OutlookCryptoCore
{
    public enum LastSendingConfirmTypes
    {
        LastConfirmNone,
        LastConfirmOnlyAttached,
        LastConfirmAlways,
    }
}
