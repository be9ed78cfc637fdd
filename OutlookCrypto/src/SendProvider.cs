/*
 * Static helpers for the send path: a dialog for choosing how attachments are protected and when
 * to send, the rule for showing a final confirmation, that confirmation dialog, and pre-send
 * checks for a forgotten attachment or duplicate file names. The password type returned by
 * GetFileOperationMethod is the value IsConfirmDialog tests, and its send timing can be passed by
 * ref into SendConfirm for the user to change.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using OutlookCryptoCore;
using OutlookCryptoExtract;
using OutlookCrypto.Properties;

namespace OutlookCrypto
{
	/// <summary>
	/// プロバイダ処理クラス
	/// </summary>
	public static class SendProvider
	{
		/// <summary>
		/// Subject prefixes; IsFirstMail treats a subject that starts with any of these three as
		/// not a first mail.
		/// </summary>
		public const string PasswordHeaderSign = "[Password] ";
		public const string SplitFilesHeaderSign = "[Split files] ";
		public const string SmsHeaderSign = "@OutlookCrypto+";

		/// <summary>
		/// ファイル操作情報を取得する
		/// </summary>
		/// <param name="mail"></param>
		/// <param name="isCompress"></param>
		/// <param name="passwordType"></param>
		/// <param name="passwordArg"></param>
		/// <param name="sendTiming"></param>
		/// <param name="hasBigFile"></param>
		/// <returns>成功したらtrue</returns>
		public static bool GetFileOperationMethod(XMail mail, out bool isCompress, out string passwordType, out string passwordArg,
			out long sendTiming, out bool hasBigFile)
		{
			// Defaults are set first, so a mail without attachments returns true with no
			// compression, no password type and a send timing of 0.
			isCompress = false;
			passwordType = null;
			passwordArg = null;
			sendTiming = 0;
			hasBigFile = false;

			if (mail.Attachments.Count > 0)
			{
				using (var formCrypto = new FormSendSelectCrypto(mail))
				{
					if (formCrypto.ShowDialog() != DialogResult.OK)
					{
						// Cancelling returns false; the outputs keep their defaults.
						return false;
					}

					// 送信タイミング
					sendTiming = formCrypto.SendTiming;
					// Negative indices are fixed choices from the dialog; any other index selects
					// an entry in CryptoSetting.Instance.CryptoEntities.
					if (formCrypto.OutputCryptoEntityIndex == -1)
					{
						// パスワード指定なし
						isCompress = false;
						passwordType = null;
					}
					else if (formCrypto.OutputCryptoEntityIndex == -2)
					{
						// 分割送信
						isCompress = true;
						// IsConfirmDialog forces the confirmation for this type whenever there are
						// attachments or big files.
						passwordType = "3";
					}
					else if (formCrypto.OutputCryptoEntityIndex == -3)
					{
						// ZIP暗号化
						isCompress = true;
						passwordType = null;
					}
					else
					{
						// パスワード指定あり
						var setting = CryptoSetting.Instance.CryptoEntities[formCrypto.OutputCryptoEntityIndex];

						passwordType = setting.SendPasswordType;
						// An entry whose type is "99" ends like the no-password choice: no
						// compression and a null type.
						if (passwordType != "99")
						{
							isCompress = true;
							passwordArg = setting.SendPassword;
						}
						else
						{
							isCompress = false;
							passwordType = null;
						}
					}
				}
			}

			// 後で確認系を出したいので後にする
			if (mail.BigFileInfos.Count > 0)
			{
				// Set even when there are no attachments and no dialog was shown.
				hasBigFile = true;
			}

			return true;
		}

		public static bool IsFirstMail(string subject)
		{
			// A null subject counts as a first mail.
			if (subject != null)
			{
				if (subject.StartsWith(SendProvider.PasswordHeaderSign)
					|| subject.StartsWith(SendProvider.SplitFilesHeaderSign)
					|| subject.StartsWith(SmsHeaderSign))
				{
					return false;
				}
			}

			return true;
		}

		public static bool IsConfirmDialog(XMail mail, string passwordType)
		{
			bool isConfirmDialog = false;

			// LastConfirmAlways wins outright; otherwise attachments or big files are required.
			// For example, attachments with a null password type and neither setting give false.
			if (CryptoSetting.Instance.LastSendingConfirmType == LastSendingConfirmTypes.LastConfirmAlways)
			{
				isConfirmDialog = true;
			}
			else if (mail.Attachments.Count > 0 || mail.BigFileInfos.Count > 0)
			{
				if (CryptoSetting.Instance.LastSendingConfirmType == LastSendingConfirmTypes.LastConfirmOnlyAttached)
				{
					isConfirmDialog = true;
				}
				else if (passwordType == "3")
				{
					isConfirmDialog = true;
				}
			}

			return isConfirmDialog;
		}

		/// <summary>
		/// 送信確認ダイアログを標示
		/// </summary>
		/// <param name="mail"></param>
		/// <param name="sendTiming"></param>
		/// <returns>確認できたらtrue</returns>
		public static bool SendConfirm(XMail mail, ref long sendTiming)
		{
			using (var formConfirm = new FormSendConfirm(mail, sendTiming))
			{
				if (formConfirm.ShowDialog() == DialogResult.OK)
				{
					// The timing is copied back only on OK; cancelling leaves the caller's value
					// unchanged.
					sendTiming = formConfirm.sendTiming;
					return true;
				}
			}

			return false;
		}

		public static string CheckSendPassword(bool isPro, string sendPasswordType, string sendPassword)
		{
			return PasswordManager.CheckSendPassword(isPro, sendPasswordType, sendPassword);
		}

		public static bool CheckForgettingAttachFile(XMail mail)
		{
			// 本文に「添付」があるが添付ファイルがついてない
			if (mail.Attachments == null || mail.Attachments.Count == 0)
			{
				if (mail.Subject != null)
				{
					bool isError = false;

					// 件名にREが無い場合に
					if (!mail.Subject.ToUpper().StartsWith("RE:"))
					{
						// The subject is checked before the body; a null body is not searched.
						if (mail.Subject.IndexOf("添付") > -1)
						{
							isError = true;
						}
						else if (mail.Body != null)
						{
							if (mail.Body.IndexOf("添付") > -1)
							{
								isError = true;
							}
						}

						if (isError)
						{
							DialogResult result = MessageBox.Show(Resources.SendEventHandler_MessageBoxBodyDoYouForgetAttachedFile,
								Resources.MessageBoxTitleWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
							// Only No stops the send; Yes, or no warning at all, returns true.
							if (result == DialogResult.No)
							{
								return false;
							}
						}
					}
				}
			}

			return true;
		}

		public static string CheckFileName(XMail mail)
		{
			string result = null;

			// 同名ファイルはNG
			for (int i = 0; i < mail.Attachments.Count; i++)
			{
				for (int j = 0; j < mail.Attachments.Count; j++)
				{
					if (i != j)
					{
						var file1 = mail.Attachments[i];
						var file2 = mail.Attachments[j];

						if (file1.FileName == file2.FileName)
						{
							result = Resources.SendEventHandler_MessageBoxBodyNotSupportSameFile;
							return result;
						}
					}
				}
			}

			return result;
		}
	}
}
