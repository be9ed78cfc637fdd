/*
 * Gathers data for outgoing Outlook items. It checks that a date is no more than a century ahead,
 * sorts a mail's recipient SMTP addresses into semicolon-joined To, Cc and Bcc strings, and, when
 * AppInformation.IsPro is false, appends a footer to mail bodies, meeting bodies or SMS text.
 */
using Microsoft.Office.Interop.Outlook;
using OutlookCryptoCore;
using System;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;


namespace OutlookCrypto
{
	internal static class SendSubFunction
	{
        public static bool IsValidDateTime(DateTime datetime)
        {
            // Any value up to 100 years past the current local time passes, past dates included.
            if (datetime > DateTime.Now.AddYears(100))
            {
                return false;
            }
            return true;
        }

		public static void GetEMailRecipients(MailItem mail, out string mailTo, out string mailCc, out string mailBcc)
		{
			// A list stays null when no recipient has that type; otherwise each address ends in a
			// semicolon, so two To recipients give "a@x;b@y;".
			mailTo = null;
			mailCc = null;
			mailBcc = null;

			Recipients recips = mail.Recipients;

			foreach (Recipient recip in recips)
			{
				string address, name;
				EMailAddressHelper.GetSMTPEMailAddress(recip.AddressEntry, out address, out name);

				switch (recip.Type)
				{
					case (int)OlMailRecipientType.olTo:
						mailTo += address + ";";
						break;
					case (int)OlMailRecipientType.olCC:
						mailCc += address + ";";
						break;
					case (int)OlMailRecipientType.olBCC:
						mailBcc += address + ";";
						break;
				}

				// Each recipient COM object is released inside the loop, and the collection after
				// it.
				ComReleaser.Release(recip);
			}

			ComReleaser.Release(recips);
		}

		public static void AddAd(object dynamicItem)
		{
			if (!AppInformation.IsPro)
			{
				MailItem mailItem = dynamicItem as MailItem;
				if (mailItem != null)
				{
					// Other formats, such as rich text, get no footer.
					if (mailItem.BodyFormat == OlBodyFormat.olFormatPlain)
					{
						mailItem.Body += "\r\n\r\n\r\nPowered by OutlookCrypto add-in";
					}
					else if (mailItem.BodyFormat == OlBodyFormat.olFormatHTML)
					{
						mailItem.HTMLBody += "<br><br><br>Powered by OutlookCrypto add-in";
					}
				}
				else
				{
					MeetingItem meetingItem = dynamicItem as MeetingItem;
					if (meetingItem != null)
					{
						meetingItem.Body += "\r\n\r\n\r\nPowered by OutlookCrypto add-in";
					}
				}
			}
		}

		public static string GetSmsAd()
		{
			if (!AppInformation.IsPro)
			{
				return "\r\n\r\n" + "Powered by OutlookCrypto add-in";
			}
			// Pro builds get null, not an empty string.
			return null;
		}
	}
}
