/*
 * Tests the add-in's send hook from start to end: the select and confirm dialogs, random, plain
 * and rule-based ZIPs, password mails and their timing, QR codes for phone recipients, split mails
 * built from a @@BigFileInfo, mails that pass the hook untouched, and the helpers PasswordManager,
 * XMail.GetRecipients and XMailFactory. Select queues the answer for the select dialog, and
 * callers chain the confirm, message-box or QR steps that the case opens, in the order they
 * appear. Mails go to a local account whose sent copies land in Sent and whose deliveries land in
 * the Inbox, so tests look results up by subject. Each file is written to its own GUID folder by
 * NewFile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using Ionic.Zip;
using OutlookCrypto.XMails;
using OutlookCryptoCore;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;
using R = OutlookCrypto.Properties.Resources;

namespace OutlookCrypto.Tests
{
    [Collection("AddIn")]
    public class SendTests : AddInTest
    {
        // cboCrypto の項目順
        private const int RandomZip = 0, PlainZip = 1, AsTheyAre = 2, FirstRule = 3;
        /// <summary>
        /// Short names for the two folders most assertions read.
        /// </summary>
        private const Outlook.OlDefaultFolders Sent = Outlook.OlDefaultFolders.olFolderSentMail;
        private const Outlook.OlDefaultFolders Inbox = Outlook.OlDefaultFolders.olFolderInbox;

        public SendTests(AddInFixture addIn) : base(addIn)
        {
        }

        /// <summary>
        /// Each file gets a new GUID folder, so two files with the same name can be attached from
        /// different folders.
        /// </summary>
        private string NewFile(string name, string text)
        {
            var dir = Path.Combine(addIn.ConfigHome, "files", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Sets the method index and the send-time index, then clicks Send; send time 0 is the
        /// default, and 1 delays the mail by an hour, as the later-send-time test checks.
        /// </summary>
        private static Dialogs Select(int method, int sendTime = 0)
        {
            return new Dialogs().Then<FormSendSelectCrypto>(f =>
            {
                Dialogs.Find<ComboBox>(f, "cboCrypto").SelectedIndex = method;
                Dialogs.Find<ComboBox>(f, "cboSendTime").SelectedIndex = sendTime;
                Dialogs.Click(f, R.FormSendSelectCrypto_Send_Button);
            });
        }

        /// <summary>
        /// Ticks every item in the check list and then clicks Send.
        /// </summary>
        private static void ConfirmAll(FormSendConfirm f)
        {
            var list = Dialogs.Find<CheckedListBox>(f, "lstCheck");
            for (int i = 0; i < list.Items.Count; i++) { list.SetItemChecked(i, true); }
            Dialogs.Click(f, R.FormSendConfirm_Send_Button);
        }

        // any dialog that opens is closed and fails the test
        private static void SendWithoutDialog(Outlook.MailItem mail)
        {
            string shown = null;
            // Then<Form> matches any form, so the first visible form is closed and its name
            // recorded.
            using (new Dialogs().Then<Form>(f => { shown = f.Name; f.Close(); })) { mail.Send(); }
            Assert.Null(shown);
        }

        private string SaveZip(Outlook.MailItem mail)
        {
            // Outlook attachment indexes start at 1, and the mail must carry exactly one
            // attachment, the ZIP.
            Assert.Equal(1, mail.Attachments.Count);
            var path = Path.Combine(addIn.ConfigHome, Guid.NewGuid().ToString("N") + ".zip");
            mail.Attachments[1].SaveAsFile(path);
            return path;
        }

        // a null password opens only an entry without encryption
        private static string Extract(string zipPath, string name, string password)
        {
            using (var zip = ZipFile.Read(zipPath))
            {
                // EndsWith allows for a folder prefix in the entry name.
                var entry = zip.Single(e => e.FileName.EndsWith(name));
                var output = new MemoryStream();
                if (password == null) { entry.Extract(output); } else { entry.ExtractWithPassword(output, password); }
                return System.Text.Encoding.UTF8.GetString(output.ToArray());
            }
        }

        private static string PasswordIn(string text)
        {
            // Takes the word characters after "Password:"; with no match, Groups[1].Value is the
            // empty string rather than null.
            return Regex.Match(text, @"Password:\s*(\w+)").Groups[1].Value;
        }

        [Fact]
        public void RandomPasswordZipAndPasswordMail()
        {
            // Timing 2 sends the password mail during Send with its delivery deferred by two
            // minutes, checked by the range at the end.
            CryptoSetting.Instance.SendPasswordTiming = 2;
            var mail = addIn.NewMail("user@localhost", "random zip 1", "see file", NewFile("a.txt", "secret text"));
            var before = DateTime.Now;
            using (var dialogs = Select(RandomZip).Then<FormSendConfirm>(ConfirmAll))
            {
                mail.Send();
                Assert.True(dialogs.Done);
            }

            var received = addIn.Mails(Inbox, "random zip 1");
            var zipMail = received.Single(m => !m.Subject.StartsWith("[Password] "));
            var passwordMail = received.Single(m => m.Subject == "[Password] random zip 1");
            Assert.Equal("secret text", Extract(SaveZip(zipMail), "a.txt", PasswordIn(passwordMail.Body)));
            var sentPasswordMail = addIn.Mails(Sent, "random zip 1").Single(m => m.Subject.StartsWith("[Password] "));
            // The deferred time must fall two minutes after a moment between just before Send and
            // now.
            Assert.InRange(sentPasswordMail.DeferredDeliveryTime, before.AddMinutes(2), DateTime.Now.AddMinutes(2));
        }

        [Fact]
        public void PasswordMailLeavesAfterTheCountdownByDefault()
        {
            var mail = addIn.NewMail("user@localhost", "countdown 1", "see file", NewFile("c.txt", "c"));
            // The default timing leaves the password mail waiting behind a countdown form, so
            // right after Send it is not yet in Sent.
            using (Select(RandomZip).Then<FormSendConfirm>(ConfirmAll)) { mail.Send(); }
            Func<bool> passwordSent = () => addIn.Mails(Sent, "countdown 1").Any(m => m.Subject.StartsWith("[Password] "));
            Assert.False(passwordSent());
            Assert.Single(Application.OpenForms.OfType<FormWaitWithTelop>());

            // Polls until the countdown has sent the password mail; the form must be closed by
            // then.
            WaitFor(passwordSent, 40);
            Assert.True(passwordSent());
            Assert.Empty(Application.OpenForms.OfType<FormWaitWithTelop>());
        }

        [Fact]
        public void LaterSendTimeIsTheDeliveryTimeAndThePasswordMailFollowsTwoMinutesLater()
        {
            var mail = addIn.NewMail("user@localhost", "later 8", "see file", NewFile("l.txt", "l"));
            var before = DateTime.Now;
            using (Select(RandomZip, 1).Then<FormSendConfirm>(ConfirmAll)) { mail.Send(); }

            var sent = addIn.Mails(Sent, "later 8");
            var original = sent.Single(m => m.Subject == "later 8");
            // Send-time index 1 defers the original mail by one hour.
            Assert.InRange(original.DeferredDeliveryTime, before.AddHours(1), DateTime.Now.AddHours(1));
            // The password mail's delivery time is exactly two minutes after the original's.
            Assert.Equal(original.DeferredDeliveryTime.AddMinutes(2), sent.Single(m => m.Subject == "[Password] later 8").DeferredDeliveryTime);
        }

        [Fact]
        public void ZipWithoutPasswordCarriesTheFooterAndTwoFilesOfOneNameAreRefused()
        {
            // Two attachments named s.txt from different folders cannot go into one ZIP, so the
            // send is refused with one box and nothing is sent.
            var twins = addIn.NewMail("user@localhost", "same name 6", "see files", NewFile("s.txt", "1"), NewFile("s.txt", "2"));
            using (var dialogs = Select(PlainZip).ThenMessageBox("OK"))
            {
                twins.Send();
                Assert.Equal(new[] { R.SendEventHandler_MessageBoxBodyNotSupportSameFile }, dialogs.Messages);
            }
            Assert.Empty(addIn.Mails(Sent, "same name 6"));

            var mail = addIn.NewMail("user@localhost", "zip no pw 2", "see file", NewFile("p.txt", "plain text"));
            // Only the select dialog is answered, so this send has to finish without any other
            // dialog.
            using (Select(PlainZip)) { mail.Send(); }
            var received = addIn.Mails(Inbox, "zip no pw 2").Single();
            Assert.Equal("plain text", Extract(SaveZip(received), "p.txt", null));
            // The plain ZIP has no password, and the body ends with the footer.
            Assert.EndsWith("Powered by OutlookCrypto add-in", received.Body);
        }

        [Fact]
        public void AsTheyAreLeavesUnchangedAndTheConfirmDialogFollowsTheSetting()
        {
            var asIs = addIn.NewMail("user@localhost", "as is 3", "unchanged", NewFile("u.txt", "as is"));
            var confirms = 0;
            // Under the default confirm setting, as-they-are sends open no confirm dialog, and the
            // attachment arrives unchanged at 5 bytes, the length of "as is".
            using (Select(AsTheyAre).Then<FormSendConfirm>(f => { confirms++; f.Close(); })) { asIs.Send(); }
            Assert.Equal(0, confirms);
            var received = addIn.Mails(Inbox, "as is 3").Single();
            Assert.Equal("unchanged", received.Body);
            Assert.Equal("u.txt", received.Attachments[1].FileName);
            Assert.Equal(5, received.Attachments[1].Size);

            // With this setting a mail with an attachment gets the confirm dialog, and Cancel
            // keeps it from being sent.
            CryptoSetting.Instance.LastSendingConfirmType = LastSendingConfirmTypes.LastConfirmOnlyAttached;
            var cancelled = addIn.NewMail("user@localhost", "confirm 7a", "x", NewFile("v.txt", "v"));
            using (var dialogs = Select(AsTheyAre).Then<FormSendConfirm>(f => Dialogs.Click(f, R.FormSendConfirm_Cancel_Button)))
            {
                cancelled.Send();
                Assert.True(dialogs.Done);
            }
            Assert.Empty(addIn.Mails(Sent, "confirm 7a"));
            // the copies made for the sent and the cancelled mail are gone
            Assert.Empty(Directory.GetDirectories(AppFolder.GetSendFileCache()));

            // With this setting even a mail without files is confirmed, and only the confirm
            // dialog appears.
            CryptoSetting.Instance.LastSendingConfirmType = LastSendingConfirmTypes.LastConfirmAlways;
            using (var dialogs = new Dialogs().Then<FormSendConfirm>(ConfirmAll))
            {
                addIn.NewMail("user@localhost", "confirm 7b", "no file").Send();
                Assert.True(dialogs.Done);
            }
            Assert.Single(addIn.Mails(Sent, "confirm 7b"));
        }

        [Fact]
        public void CryptoRuleIsRefusedInTheFreeEditionAndZipsWithItsPasswordBelowTheCheck()
        {
            // A fixed-password rule of type "1" for the recipient, chosen as the first rule in the
            // method list.
            CryptoSetting.Instance.CryptoEntities = new CryptoEntities
            {
                new CryptoEntities.CryptoEntity { Name = "fixed", EMail = "rule@localhost", SendPasswordType = "1", SendPassword = "pw" },
            };
            var mail = addIn.NewMail("rule@localhost", "rule 4", "see file", NewFile("r.txt", "rule text"));
            using (var dialogs = Select(FirstRule).ThenMessageBox("OK"))
            {
                mail.Send();
                // The free edition refuses the rule with the same text that CheckSendPassword
                // returns for it.
                Assert.Equal(new[] { PasswordManager.CheckSendPassword(false, "1", "pw") }, dialogs.Messages);
            }
            Assert.Empty(addIn.Mails(Sent, "rule 4"));

            string zip, password;
            // Zips a fresh folder holding r.txt straight into the config home with the type "1"
            // rule, whose password stays "pw" as given.
            Assert.True(CompressProvider.CompressSingleFolder(Path.GetDirectoryName(NewFile("r.txt", "rule text")), addIn.ConfigHome, "1", "pw", out zip, out password));
            Assert.Equal("pw", password);
            Assert.Equal("rule text", Extract(zip, "r.txt", "pw"));
        }

        [Fact]
        public void MissingAttachmentWarningCancelsOnNoAndSendsOnYes()
        {
            // This mail has no attachment, and sending it brings up the forgotten-attachment
            // warning.
            var mail = addIn.NewMail("user@localhost", "添付 5", "no file");
            using (var dialogs = new Dialogs().ThenMessageBox("No"))
            {
                mail.Send();
                Assert.Equal(new[] { R.SendEventHandler_MessageBoxBodyDoYouForgetAttachedFile }, dialogs.Messages);
            }
            Assert.Empty(addIn.Mails(Sent, "添付 5"));
            // Answering No cancels the send and the mail stays in Drafts.
            Assert.Single(addIn.Mails(Outlook.OlDefaultFolders.olFolderDrafts, "添付 5"));

            // Answering Yes to the same warning sends the mail.
            using (new Dialogs().ThenMessageBox("Yes")) { mail.Send(); }
            Assert.Single(addIn.Mails(Sent, "添付 5"));
        }

        [Fact]
        public void PhoneRecipientsGetThePasswordAsQRCodeAndNoPasswordMail()
        {
            // Timing 3 shows phone recipients the password as a QR code and defers the password
            // mail for the mail recipients by five minutes.
            CryptoSetting.Instance.SendPasswordTiming = 3;
            var qr = new List<string>();
            Action<FormSendQRCode> readAndClose = f =>
            {
                // QRList is private, so it is read by reflection and joined into one string per
                // dialog.
                qr.Add(string.Join("", (List<string>)typeof(FormSendQRCode).GetField("QRList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)));
                Dialogs.Find<Button>(f, "btnClose").PerformClick();
            };

            var mixed = addIn.NewMail("+81-90-1234-5678;user@localhost", "sms 9a", "see file", NewFile("m.txt", "m"));
            var before = DateTime.Now;
            using (Select(RandomZip).Then<FormSendConfirm>(ConfirmAll).Then(readAndClose)) { mixed.Send(); }
            var passwordMail = addIn.Mails(Sent, "sms 9a").Single(m => m.Subject.StartsWith("[Password] "));
            Assert.Contains("+81-90-1234-5678", qr[0]);
            Assert.Equal(PasswordIn(passwordMail.Body), PasswordIn(qr[0]));
            // The password mail goes only to the mail address, not to the phone number.
            Assert.Equal("user@localhost", passwordMail.To);
            Assert.InRange(passwordMail.DeferredDeliveryTime, before.AddMinutes(5), DateTime.Now.AddMinutes(5));

            var phoneOnly = addIn.NewMail("+81-90-1234-5678", "sms 9b", "see file", NewFile("n.txt", "phone"));
            using (Select(RandomZip).Then<FormSendConfirm>(ConfirmAll).Then(readAndClose)) { phoneOnly.Send(); }
            // With only a phone recipient no password mail is made, and the QR password opens the
            // ZIP.
            var sent = addIn.Mails(Sent, "sms 9b").Single();
            Assert.Equal("phone", Extract(SaveZip(sent), "n.txt", PasswordIn(qr[1])));

            // twelve phones need more than one page; the label follows the page
            var labels = new List<string>();
            Action<FormSendQRCode> turnAndClose = f =>
            {
                labels.Add(Dialogs.Find<Label>(f, "lblPage").Text);
                Dialogs.Find<Button>(f, "btnNext").PerformClick();
                labels.Add(Dialogs.Find<Label>(f, "lblPage").Text);
                Dialogs.Find<Button>(f, "btnClose").PerformClick();
            };
            // Twelve numbers, +81-90-1234-5601 to +81-90-1234-5612, joined with ";".
            var phones = string.Join(";", Enumerable.Range(1, 12).Select(i => "+81-90-1234-56" + i.ToString("00")));
            using (Select(RandomZip).Then<FormSendConfirm>(ConfirmAll).Then(turnAndClose)) { addIn.NewMail(phones, "sms 9c", "see file", NewFile("p.txt", "p")).Send(); }
            // The first label reads "1/N" with N between 2 and 9; after Next it must read "2/N"
            // with the same N.
            Assert.Matches("^1/[2-9]$", labels[0]);
            Assert.Equal("2" + labels[0].Substring(1), labels[1]);
        }

        private string BigFileInfo(string folderPath)
        {
            // NewFile with an empty file only supplies a fresh folder, in which the @@BigFileInfo
            // is written.
            var info = Path.Combine(Path.GetDirectoryName(NewFile("x", "")), "@@BigFileInfo");
            using (var stream = File.Create(info))
            {
                // SendType 0 and the folder of the parts are the only fields that are set.
                new XmlSerializer(typeof(AttachFileProvider.BigFileInfo)).Serialize(stream, new AttachFileProvider.BigFileInfo { SendType = 0, FolderPath = folderPath });
            }
            return info;
        }

        [Fact]
        public void BigFileInfoSendsOneSplitMailPerPart()
        {
            var parts = Path.GetDirectoryName(NewFile("big.zip.0001.bin", "part 1"));
            File.WriteAllText(Path.Combine(parts, "big.zip.0002.bin"), "part 2");

            // A mail holding only a @@BigFileInfo is sent without any dialog, and its parts go out
            // later in separate split mails.
            SendWithoutDialog(addIn.NewMail("user@localhost", "big 10", "parts follow", BigFileInfo(parts)));
            Func<List<Outlook.MailItem>> split = () => addIn.Mails(Sent, "big 10").Where(m => m.Subject == "[Split files] big 10").ToList();
            // Waits until both split mails are in Sent and the wait form has closed.
            WaitFor(() => split().Count == 2 && !Application.OpenForms.OfType<FormWait>().Any(), 30);

            // The original leaves with its @@BigFileInfo removed, and each split mail carries one
            // part; one body holds the "2/2" count.
            Assert.Equal(0, addIn.Mails(Sent, "big 10").Single(m => m.Subject == "big 10").Attachments.Count);
            Assert.Equal(new[] { "big.zip.0001.bin", "big.zip.0002.bin" }, split().Select(m => m.Attachments[1].FileName).OrderBy(n => n));
            Assert.Contains(split(), m => m.Body.Contains("2/2"));
            Assert.Empty(Application.OpenForms.OfType<FormWait>());
            // No copy in the send file cache is left behind.
            Assert.Empty(Directory.GetDirectories(AppFolder.GetSendFileCache()));
        }

        [Fact]
        public void BigFileInfoFailuresEndInTheirMessageAndLeaveNoDialogForTheNextSend()
        {
            // the parts folder is gone: the send stops after its password countdown was queued
            var gone = Path.Combine(addIn.ConfigHome, "gone", Guid.NewGuid().ToString("N"));
            // Besides the info that points to a missing folder, the mail carries a normal file, so
            // the random ZIP path and its confirm dialog run first.
            var mail = addIn.NewMail("user@localhost", "big gone 10", "parts follow", NewFile("g.txt", "g"), BigFileInfo(gone));
            using (var dialogs = Select(RandomZip).Then<FormSendConfirm>(ConfirmAll).ThenMessageBox("OK"))
            {
                mail.Send();
                Assert.Equal(new[] { R.SendEventHandler_MessageBoxBodyCannotSend }, dialogs.Messages);
            }
            // The failed mail stays in Drafts.
            Assert.Contains(addIn.Mails(Outlook.OlDefaultFolders.olFolderDrafts, "big gone 10"), m => m.Subject == "big gone 10");

            // a folder with no parts: the series ends in the send error, and the countdown above is not shown
            var noParts = Path.GetDirectoryName(NewFile("@@Mac.txt", "script"));
            using (var dialogs = new Dialogs().ThenMessageBox("OK"))
            {
                addIn.NewMail("user@localhost", "big empty 10", "no parts", BigFileInfo(noParts)).Send();
                // Waits until the message has been answered and the wait form has closed, because
                // the series runs after Send returns.
                WaitFor(() => dialogs.Done && !Application.OpenForms.OfType<FormWait>().Any(), 30);
                Assert.Equal(new[] { R.SendEventHandler_MessageBoxBodyCannotSendPassword }, dialogs.Messages);
            }
            // The countdown queued by the failed send before is not shown.
            Assert.Empty(Application.OpenForms.OfType<FormWaitWithTelop>());
            Assert.Empty(addIn.Mails(Sent, "big gone 10"));
        }

        [Fact]
        public void FollowUpMailsAndFuncEnableTwoPassTheHookUntouched()
        {
            // Subjects marked as follow-up mails pass the hook with no dialog and keep their
            // attachment.
            foreach (var subject in new[] { "[Password] follow 11", "[Split files] follow 11", "@OutlookCrypto+follow 11" })
            {
                SendWithoutDialog(addIn.NewMail("user@localhost", subject, "x", NewFile("f.txt", "f")));
                Assert.Equal("f.txt", addIn.Mails(Inbox, subject).Single().Attachments[1].FileName);
            }

            // FuncEnable 2 lets every mail pass the hook untouched.
            CryptoSetting.Instance.FuncEnable = 2;
            SendWithoutDialog(addIn.NewMail("user@localhost", "off 11", "x", NewFile("g.txt", "g")));
            Assert.Equal("g.txt", addIn.Mails(Inbox, "off 11").Single().Attachments[1].FileName);
        }

        [Fact]
        public void PasswordManagerRules()
        {
            // The free edition refuses send types "1" and "2"; Pro refuses type "1" with an empty
            // password, with a different text.
            Assert.NotNull(PasswordManager.CheckSendPassword(false, "1", "pw"));
            Assert.NotNull(PasswordManager.CheckSendPassword(false, "2", "pw"));
            Assert.NotNull(PasswordManager.CheckSendPassword(true, "1", ""));
            Assert.NotEqual(PasswordManager.CheckSendPassword(false, "1", "pw"), PasswordManager.CheckSendPassword(true, "1", ""));
            Assert.Null(PasswordManager.CheckSendPassword(true, "1", "pw"));
            // The free edition accepts type "3" even with a null password.
            Assert.Null(PasswordManager.CheckSendPassword(false, "3", null));
            foreach (var type in new[] { "1", "2", "3" })
            {
                Assert.NotNull(PasswordManager.CheckRecivePassword(false, false, type, new[] { "pw" }));
                // With the second flag set, receive checks pass for types "1", "2" and "3".
                Assert.Null(PasswordManager.CheckRecivePassword(false, true, type, new[] { "pw" }));
            }
            // free: the password mail by its own marker only
            Assert.Null(PasswordManager.CheckRecivePassword(true, false, "3", new[] { "" }));
            Assert.NotNull(PasswordManager.CheckRecivePassword(true, false, "2", new[] { "" }));

            Assert.Equal("pw", PasswordManager.GetRealCompressPassword("1", "pw"));
            // Type "2" appends today's date as yyyyMMdd, e.g. "pw20240101" on 2024-01-01, while an
            // unknown type gives null.
            Assert.Equal("pw" + DateTime.Now.ToString("yyyyMMdd"), PasswordManager.GetRealCompressPassword("2", "pw"));
            Assert.Null(PasswordManager.GetRealCompressPassword("99", "pw"));
            var random = PasswordManager.GetRealCompressPassword("3", null);
            // Type "3" makes a new password of eight or more letters and digits on each call.
            Assert.Matches("^[A-Za-z0-9]{8,}$", random);
            Assert.NotEqual(random, PasswordManager.GetRealCompressPassword("3", null));
        }

        [Fact]
        public void GetRecipientsSplitsMailAndPhoneRecipients()
        {
            var xMail = new XMail();
            Action<string, XMail.RecipientType> add = (a, t) => xMail.Recipients.Add(new XMail.Recipient { Name = a, Address = a, Type = t });
            add("a@localhost", XMail.RecipientType.To);
            add("b@localhost", XMail.RecipientType.CC);
            add("c@localhost", XMail.RecipientType.BCC);
            add("+81-90-1234-5678", XMail.RecipientType.To);
            List<string> to, cc, bcc;
            SmsSend sms;

            // With false, the phone number is left out of To and goes only to the SMS list.
            xMail.GetRecipients(null, out to, out cc, out bcc, out sms, false);
            Assert.Equal(new[] { "a@localhost" }, to);
            Assert.Equal(new[] { "b@localhost" }, cc);
            Assert.Equal(new[] { "c@localhost" }, bcc);
            Assert.Equal("+81-90-1234-5678", sms.SmsList.Single().Phone);

            // With true, the number stays in To as well and the SMS list still holds it once.
            xMail.GetRecipients(null, out to, out cc, out bcc, out sms, true);
            Assert.Equal(new[] { "a@localhost", "+81-90-1234-5678" }, to);
            Assert.Single(sms.SmsList);
        }

        [Fact]
        public void XMailFactoryTellsAttachmentsFromInlineImagesAndBigFileInfos()
        {
            var info = Path.Combine(Path.GetDirectoryName(NewFile("y", "")), "@@BigFileInfo");
            File.WriteAllText(info, "<BigFileInfo />");
            var mail = addIn.NewMail("user@localhost", "factory", "x", NewFile("image.png", "png"), NewFile("doc.txt", "doc"), info);
            mail.HTMLBody = "<p><img src=\"cid:image1\"></p>";
            // Sets the attachment's MAPI content-ID property to the id that the HTML cid reference
            // uses.
            mail.Attachments[1].PropertyAccessor.SetProperty("http://schemas.microsoft.com/mapi/proptag/0x3712001F", "image1");

            // An attachment that the HTML body refers to by cid counts as an inline image, not as
            // a file.
            Assert.False(XMailFactory.IsAttachFile(mail.Attachments[1], mail.HTMLBody));
            Assert.True(XMailFactory.IsAttachFile(mail.Attachments[2], mail.HTMLBody));

            // The inline image and the @@BigFileInfo are left out of Attachments; the info goes to
            // BigFileInfos, and the document is saved to a readable copy.
            var xMail = XMailFactory.GetXMail(mail, false);
            Assert.Equal(new[] { "doc.txt" }, xMail.Attachments.Select(a => a.FileName));
            Assert.Equal("doc", File.ReadAllText(xMail.Attachments[0].FilePath));
            Assert.Equal("@@BigFileInfo", Path.GetFileName(xMail.BigFileInfos.Single()));
            // the send hook would delete the copies
            XMailFactory.DeleteSavedFiles(xMail);
        }
    }
}
