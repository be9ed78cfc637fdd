/*
 * Splits an encrypted mail's large files into follow-up messages and sends them one at a time from
 * a wait form's timer. CreateDivideMail builds one group of messages per path in
 * xMail.BigFileInfos. With SendType 0, each part file in the folder becomes its own attached
 * message; the three metadata file names are skipped. Any other SendType gives one message whose
 * body carries the folder path. SendByForm returns the form, and only after it is shown does a
 * 3-second timer call TimerSendProc, which sends the item at the shared group and item counters
 * and advances them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OutlookCrypto.Properties;
using Office = Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;
using OutlookCryptoCore;
using Timer = System.Windows.Forms.Timer;
using OutlookCryptoExtract;

namespace OutlookCrypto
{
	static class SendBigFile
	{
		/// <summary>
		/// All part messages are created up front; nothing is sent until the returned form is
		/// shown.
		/// </summary>
		public static FormWait Send(Outlook.Application app, Outlook.MailItem mail, XMail xMail)
		{
			List<List<Outlook.MailItem>> divideMail = CreateDivideMail(app, mail, xMail);
			DateTime deferredDeliveryTime = mail.DeferredDeliveryTime;

			return SendByForm(divideMail, deferredDeliveryTime);
		}

		static List<List<Outlook.MailItem>> CreateDivideMail(Outlook.Application application,
		  Outlook.MailItem mail, XMail xMail)
		{
			// Each group is added to the result before it is filled, so group order follows
			// xMail.BigFileInfos.
			var divideMailGroups = new List<List<Outlook.MailItem>>();

			foreach (string bigFileInfoPath in xMail.BigFileInfos)
			{
				var divideMail = new List<Outlook.MailItem>();
				divideMailGroups.Add(divideMail);

				AttachFileProvider.BigFileInfo bigFileInfo = AttachFileProvider.GetBigFileInfo(bigFileInfoPath);

				int index = 1;

				List<string> list;
				// Example: a folder holding @@BigFileInfo, @@Windows.txt and three part files
				// yields a list of 3, giving bodies "1/3", "2/3" and "3/3".
				if (bigFileInfo.SendType == 0)
				{
					list = new List<string>();
					foreach (string partFile in Directory.EnumerateFiles(bigFileInfo.FolderPath))
					{
						if (Array.IndexOf(new string[] { "@@BigFileInfo", "@@Windows.txt", "@@Mac.txt" }, Path.GetFileName(partFile)) == -1)
						{
							list.Add(partFile);
						}
					}
				}
				else
				{
					// Any other SendType sends one message with no attachment, and FolderPath goes
					// only into the body text.
					list = new List<string> { bigFileInfo.FolderPath };
				}

				foreach (string file in list)
				{
					var divideMailItem = application.CreateItem(Outlook.OlItemType.olMailItem) as Outlook.MailItem;

					List<string> sendTo, sendCc, sendBcc;
					SmsSend sms;
					// Recipients are fetched again for every part message; the sms output is not
					// used here.
					xMail.GetRecipients(null, out sendTo, out sendCc, out sendBcc, out sms, false);

					string subject = mail.Subject;

					EMailAddressHelper.CopySenderAccount(mail, divideMailItem);
					divideMailItem.To = string.Join(";", sendTo);
					divideMailItem.CC = string.Join(";", sendCc);
					divideMailItem.BCC = string.Join(";", sendBcc);
					divideMailItem.Subject = SendProvider.SplitFilesHeaderSign + subject;

					if (bigFileInfo.SendType == 0)
					{
						// index restarts at 1 for every group and is shown against that group's
						// count.
						divideMailItem.Body = string.Format("\r\n*) BIG-ZIP Division : {0}/{1} \r\n\r\n", index++, list.Count);
						divideMailItem.Attachments.Add(file);
					}
					else
					{
						divideMailItem.Body = "\r\n*) BIG-ZIP Download : " + bigFileInfo.FolderPath + "\r\n\r\n";
					}

					SendSubFunction.AddAd(divideMailItem);

					divideMail.Add(divideMailItem);
				}
			}

			return divideMailGroups;
		}

		[SuppressMessage("Microsoft.Reliability", "CA2000:スコープを失う前にオブジェクトを破棄")]
		static FormWait SendByForm(List<List<Outlook.MailItem>> divideMail, DateTime deferredDeliveryTime)
		{
			var form = new FormWait();

			form.UIMessage.Text = Resources.SendBigFile_Sending;

			// sendTimer is captured by all three handlers, so whichever runs first disposes it and
			// nulls it for the others.
			Timer sendTimer = null;

			form.Shown += (sender1, e1) =>
			{
				// These counters live in the Shown closure and persist across ticks; TimerSendProc
				// advances them by ref.
				int groupCounter = 0;
				int divideCounter = 0;
				int status = 0;

				const int defaultTimerInterval = 3000;

				sendTimer = new Timer()
				{
					Interval = defaultTimerInterval,
				};

				sendTimer.Tick += (sender2, e2) =>
				{
					// The timer is stopped during each tick so a modal message box or a slow Send
					// cannot start a second tick; it is restarted at the end.
					sendTimer.Stop();

					// status 1 is set on an earlier tick, so the form closes one interval (3 s)
					// after the last send or cancel.
					if (status == 1)
					{
						sendTimer.Dispose();
						sendTimer = null;
						form.Close();
						form.Dispose();
						form = null;

						return;
					}

					bool cancel = false;

					if (form.IsCanceled)
					{
						sendTimer.Enabled = false;

						// < 続けますか？ 
						var r = MessageBox.Show(Resources.SendEventHandler_MessageBoxBodyDoYouCancelToSendPassword,
						  Resources.MessageBoxTitleWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

						sendTimer.Enabled = true;

						// Answering No clears the cancel flag and this tick still sends; Yes skips
						// sending and ends on the next tick.
						if (r == DialogResult.No)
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
						cancel = TimerSendProc(form, divideMail, ref groupCounter, ref divideCounter, deferredDeliveryTime);
					}

					if (cancel)
					{
						status = 1;
					}

					sendTimer.Start();
				};

				sendTimer.Enabled = true;
				sendTimer.Start();
			};

			form.FormClosed += (sender, e) =>
			{
				if (sendTimer != null)
				{
					sendTimer.Dispose();
					sendTimer = null;
				}
			};

			form.Disposed += (sender, e) =>
			{
				if (sendTimer != null)
				{
					sendTimer.Dispose();
					sendTimer = null;
				}
			};

			return form;
		}

		/// <summary>
		/// Sends one item per call and returns true when every group is done or an error occurs.
		/// Example with group sizes [2,1]: calls send (0,0), then (0,1) and move to group 1, then
		/// (1,0), after which groupCounter becomes 2 and true is returned.
		/// </summary>
		static bool TimerSendProc(FormWait form, List<List<Outlook.MailItem>> divideMail, ref int groupCounter, ref int divideCounter, DateTime deferredDeliveryTime)
		{
			bool returnMessageIsCancel = false;

			try
			{
				// Each group is walked by divideCounter and groups by groupCounter; an empty group
				// throws here and ends sending through the catch below.
				int length = divideMail[groupCounter].Count;

				Outlook.MailItem divideMailItem = divideMail[groupCounter][divideCounter];

				// Progress shows the 1-based position within the current group only.
				form.UIMessage.Text = string.Format(Resources.SendBigFile_Remaining, divideCounter + 1, length);

				if (SendSubFunction.IsValidDateTime(deferredDeliveryTime))
				{
					// Each part is deferred to the source mail's deferred time plus 2 minutes.
					divideMailItem.DeferredDeliveryTime = deferredDeliveryTime.AddMinutes(2);
					divideMailItem.Send();
				}
				else
				{
					divideMailItem.Send();
				}
				ComReleaser.Release(divideMailItem);

				divideCounter++;

				if (divideCounter >= length)
				{
					divideCounter = 0;
					groupCounter++;

					if (groupCounter >= divideMail.Count)
					{
						returnMessageIsCancel = true;
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);

				// < パスワード送信に失敗しました 
				MessageBox.Show(Resources.SendEventHandler_MessageBoxBodyCannotSendPassword,
				  Resources.MessageBoxTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);

				// Any exception, including index errors, shows the error box and ends sending.
				returnMessageIsCancel = true;
			}

			return returnMessageIsCancel;
		}
	}
}
