/*
 * Delivers the password for an encrypted mail by SMS, by a separate plain-text mail, or both. SMS
 * recipients are handled first through a QR-code dialog, and if every recipient is covered by SMS
 * nothing else is created. Otherwise a password mail is saved as a draft, its EntryID is stored on
 * xMail, and it is sent deferred by the source time or by the configured timing. For immediate
 * timing, ShowFormWait runs a countdown that lets the user cancel before the send callback runs.
 * Only that countdown path returns a form; every other path returns null.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OutlookCrypto.Properties;
using Office = Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;
using OutlookCryptoCore;
using Timer = System.Windows.Forms.Timer;

namespace OutlookCrypto
{
	/// <summary> あるメールに対するパスワード送信を扱います。 </summary>
	static class SendPassword
	{
		/// <summary>
		/// Resulting mail body: configured lead text, then this keyword, then the password and a
		/// line break.
		/// </summary>
		const string DefaultKeyWord = "\r\n\r\nPassword: \r\n";

		/// <summary> パスワード送信メールを送信します。 </summary>
		[SuppressMessage("Microsoft.Mobility", "CA1601:DoNotUseTimersThatPreventPowerStateChanges")]
		public static IFormWait Send(Outlook.Application application, dynamic dynamicItem, XMail xMail, string password)
		{
			Outlook.MailItem passwordEMail = null;
			Outlook.MailItem passwordSmsMail = null;

			string subject = SendProvider.PasswordHeaderSign + xMail.Subject;

			string body = CryptoSetting.Instance.BeforeTextForPasswordEMail + DefaultKeyWord + password + "\r\n";

			List<string> sendTo, sendCc, sendBcc;
			SmsSend sms;
			xMail.GetRecipients(null, out sendTo, out sendCc, out sendBcc, out sms, false);

			if (sms.SmsList.Count > 0)
			{
				// The SMS body ends with the SMS ad instead of the trailing line break.
				sms.Body = CryptoSetting.Instance.BeforeTextForPasswordEMail + DefaultKeyWord + password + SendSubFunction.GetSmsAd();

				// < SMSで送信する 
				using (var form = new FormSendQRCode(sms))
				{
					form.ShowDialog();
				}

				// Counts are compared, so when the SMS list matches the recipient count, no mail
				// is sent at all.
				if (sms.SmsList.Count == xMail.Recipients.Count)
				{
					return null;
				}
			}

			if (sms.SmsList.Count != xMail.Recipients.Count)
			{
				passwordEMail = application.CreateItem(Outlook.OlItemType.olMailItem) as Outlook.MailItem;
				passwordEMail.BodyFormat = Outlook.OlBodyFormat.olFormatPlain;

				// パスワード用メールの件名と本文を入力
				passwordEMail.Subject = subject;
				passwordEMail.Body = body;

				EMailAddressHelper.CopySenderAccount(dynamicItem, passwordEMail);
				SendSubFunction.AddAd(passwordEMail);

				// Saving assigns the EntryID kept in DraftPasswordMailID; recipients are filled in
				// after this save.
				passwordEMail.Save();
				xMail.DraftPasswordMailID = passwordEMail.EntryID;
				passwordEMail.To = string.Join(";", sendTo);
				passwordEMail.CC = string.Join(";", sendCc);
				passwordEMail.BCC = string.Join(";", sendBcc);
			}

			// パスワード送信が時刻指定
			if (SendSubFunction.IsValidDateTime(dynamicItem.DeferredDeliveryTime))
			{
				if (passwordEMail != null)
				{
					// Deferred source mail: the password follows 2 minutes later, with no wait
					// form.
					passwordEMail.DeferredDeliveryTime = dynamicItem.DeferredDeliveryTime.AddMinutes(2);
					passwordEMail.Send();
				}

				if (passwordSmsMail != null)
				{
					passwordSmsMail.DeferredDeliveryTime = dynamicItem.DeferredDeliveryTime.AddMinutes(2);
					passwordSmsMail.Send();
				}
				return null;
			}

			// パスワード送信が時刻指定ではない
			if (CryptoSetting.Instance.SendPasswordTiming > 1)
			{
				int delayMinutes = 0;
				switch (CryptoSetting.Instance.SendPasswordTiming)
				{
					case 2:
						delayMinutes = 2;
						break;
					case 3:
						delayMinutes = 5;
						break;
				}
				// パスワード送信が遅延送信

				if (passwordEMail != null)
				{
					passwordEMail.DeferredDeliveryTime = System.DateTime.Now.AddMinutes(delayMinutes);
					passwordEMail.Send();
				}

				if (passwordSmsMail != null)
				{
					passwordSmsMail.DeferredDeliveryTime = System.DateTime.Now.AddMinutes(delayMinutes);
					passwordSmsMail.Send();
				}
				return null;
			}

			// パスワード送信がすぐに送信する
			string telopText = string.Empty;
			foreach (Outlook.Recipient item in dynamicItem.Recipients)
			{
				// Telop text lists recipient names, each followed by five spaces.
				telopText += item.Name + "     ";
			}

			return ShowFormWait(telopText, (x, y) =>
			{
				if (passwordEMail != null)
				{
					passwordEMail.Send();
				}
				if (passwordSmsMail != null)
				{
					passwordSmsMail.Send();
				}
			}, (x, y) =>
			{
				if (passwordEMail != null)
				{
					ComReleaser.Release(passwordEMail);
				}
				if (passwordSmsMail != null)
				{
					ComReleaser.Release(passwordSmsMail);
				}
			});
		}

		/// <summary>
		/// Chooses a stepped Continuous bar, one step per tick, over a Marquee bar.
		/// </summary>
		static bool isHiSpec = true;

		static IFormWait ShowFormWait(string TelopText, System.EventHandler sendHandler, System.EventHandler closedHandler)
		{
			var form = new FormWaitWithTelop(TelopText);
			form.UIMessage.Text = null;

			form.Shown += (sender1, e1) =>
			{
				var timer = new Timer();
				// Each tick is 300 ms.
				timer.Interval = 300;

				// Integer division; for example, WaitSecond 3 gives 3000 / 300 = 10 ticks.
				int maxLoop = form.WaitSecond * 1000 / timer.Interval;

				if (isHiSpec)
				{
					form.UIProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
					form.UIProgressBar.Step = 1;
					form.UIProgressBar.Maximum = maxLoop;
				}
				else
				{
					form.UIProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
				}
				int counter = 0;
				timer.Tick += (sender2, e2) =>
				{
					timer.Stop();
					form.Show();
					bool cancel = false;

					if (form.IsCanceled)
					{
						// < 続けますか？ 
						if (MessageBox.Show(Resources.SendEventHandler_MessageBoxBodyDoYouCancelToSendPassword,
						  Resources.MessageBoxTitleWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
						{
							form.IsCanceled = false;
						}
						else
						{
							cancel = true;
						}
					}

					if (cancel == false)
					{
						// With maxLoop 10: counter 0 gives ceil(3.0) = 3, counter 7 gives
						// ceil(0.9) = 1, and counter 10 gives 0, which sends, so sending occurs on
						// the eleventh tick.
						double remaining = System.Math.Ceiling((double)(maxLoop - counter) * timer.Interval / 1000.0);

						if (remaining < 0)
						{
							remaining = 0;
						}

						form.UIMessage.Text = string.Format(Resources.SendEventHandler_MessageBoxBodySendPasswordAfterXSecond, remaining);

						if (isHiSpec)
						{
							form.UIProgressBar.PerformStep();
						}

						if (remaining > 0)
						{
							counter++;
							timer.Start();
							return;
						}

						try
						{
							// A failed send shows an error but still falls through to the close
							// callback.
							sendHandler(null, System.EventArgs.Empty);
						}
						catch
						{
							// < パスワード送信に失敗しました 
							MessageBox.Show(Resources.SendEventHandler_MessageBoxBodyCannotSendPassword,
							  Resources.MessageBoxTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}

					// Reached after a send, a failure or a confirmed cancel; the timer and form
					// are disposed here.
					closedHandler(null, System.EventArgs.Empty);

					timer.Dispose();
					form.Close();
					form.Dispose();
				};

				timer.Enabled = true;
				timer.Start();
			};

			return form;
		}
	}
}
