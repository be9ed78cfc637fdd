/*
 * Lists the kinds of item the code can tell apart.
 */
namespace OutlookCryptoCore
{
    public enum ItemType
    {
        /// <summary>
        /// Value 0, so an unset ItemType defaults to Unknown.
        /// </summary>
        Unknown,
        MailItem,
        MeetingItem,
        AppointmentItem,
    }
}
