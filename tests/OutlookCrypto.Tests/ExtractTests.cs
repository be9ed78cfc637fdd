/*
 * Tests extraction of received ZIP attachments: from the mail's context menu into the default save
 * path, from the attachment menu into a save path taken from its tree button, with the password
 * taken from a fixed or free rule, from a password mail found by its marker, or built from the
 * sent date. It also covers the messages shown for a damaged archive and for a file type that has
 * no extract method. Mails are put straight into the Inbox by Receive, or sent through the
 * add-in's send hook by SendRandomZip with its dialogs answered. ExtractDefault selects a mail and
 * calls the ribbon callback through Extract, which returns the texts of the boxes shown, so an
 * empty list means extraction succeeded without a message. Tests point DefaultSavePath at a fresh
 * folder before each extraction, so Read only finds that run's output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ionic.Zip;
using OutlookCryptoCore;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookCrypto.Tests
{
    [Collection("AddIn")]
    public class ExtractTests : AddInTest
    {
        public ExtractTests(AddInFixture addIn) : base(addIn)
        {
        }

        /// <summary>
        /// Each call returns a new GUID-named folder under the config home, so save paths and ZIP
        /// sources never overlap between tests.
        /// </summary>
        private string NewFolder()
        {
            var dir = Path.Combine(addIn.ConfigHome, "extract", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private string NewZip(string name, string entry, string text, string password)
        {
            // Each ZIP is written into its own new folder, so ZIPs with the same name never clash.
            var path = Path.Combine(NewFolder(), name);
            using (var zip = new ZipFile())
            {
                // DotNetZip applies Password to the entries added after it is set, so it has to
                // come before AddEntry for the entry to be encrypted.
                zip.Password = password;
                zip.AddEntry(entry, text);
                zip.Save(path);
            }
            return path;
        }

        /// <summary>A received mail put straight into the Inbox.</summary>
        private Outlook.MailItem Receive(string sender, DateTime time, string subject, string body, params string[] files)
        {
            // SentOn and ReceivedTime are set before the move, so the Inbox copy keeps the times
            // that the date rule and the neighbour search depend on.
            var mail = addIn.NewMail("user@localhost", subject, body, files);
            mail.SenderEmailAddress = sender;
            mail.SentOn = time;
            mail.ReceivedTime = time;
            mail.Move(addIn.Folder(Outlook.OlDefaultFolders.olFolderInbox));
            return mail;
        }

        /// <summary>Calls the extract callback; answers (up to three) message boxes and returns their texts.</summary>
        private static List<string> Extract(Action<RibbonControl> click, string id, object context)
        {
            // Three OK answers are queued; any that go unused stay queued and are dropped when the
            // helper is disposed, so the returned list holds only the boxes that were actually
            // shown.
            using (var dialogs = new Dialogs().ThenMessageBox("OK").ThenMessageBox("OK").ThenMessageBox("OK"))
            {
                // The callback runs on the test thread, and the boxes it opens are answered by the
                // helper's timer inside their own message loop.
                click(new RibbonControl(id, context));
                return dialogs.Messages;
            }
        }

        /// <summary>Selects the mail in the Inbox and calls the default extract menu.</summary>
        private List<string> ExtractDefault(Outlook.MailItem mail)
        {
            // The mail is added to the explorer's selection in the Inbox, and that selection is
            // passed as the ribbon context, just as the mail item context menu would pass it.
            var explorer = addIn.Application.ActiveExplorer();
            explorer.CurrentFolder = addIn.Folder(Outlook.OlDefaultFolders.olFolderInbox);
            explorer.AddToSelection(mail);
            return Extract(addIn.Ribbon.btnCryptoExtractDefault_Click, "btnCryptoExtractDefault_ContextMenuMailItem", explorer.Selection);
        }

        private static string Read(string folder, string name)
        {
            // AllDirectories finds the file at whatever depth the extraction placed it, and Single
            // fails unless exactly one file of that name was written.
            return File.ReadAllText(Directory.GetFiles(folder, name, SearchOption.AllDirectories).Single());
        }

        /// <summary>The choice the send dialog offered for the last SendRandomZip.</summary>
        private string chosen;

        private Outlook.MailItem SendRandomZip(string subject, string file, string text)
        {
            // Timing 2 makes the password mail go out during Send with a delivery time two minutes
            // later, as RandomPasswordZipAndPasswordMail checks, so the test never waits for a
            // countdown.
            CryptoSetting.Instance.SendPasswordTiming = 2;
            var path = Path.Combine(NewFolder(), file);
            File.WriteAllText(path, text);
            using (var dialogs = new Dialogs()
                .Then<FormSendSelectCrypto>(f =>
                {
                    // Records the method the select dialog picked by itself, then sends without
                    // changing it.
                    chosen = Dialogs.Find<ComboBox>(f, "cboCrypto").Text;
                    Dialogs.Click(f, Properties.Resources.FormSendSelectCrypto_Send_Button);
                })
                .Then<FormSendConfirm>(f =>
                {
                    var list = Dialogs.Find<CheckedListBox>(f, "lstCheck");
                    // Every item is ticked before Send is clicked.
                    for (int i = 0; i < list.Items.Count; i++) { list.SetItemChecked(i, true); }
                    Dialogs.Click(f, Properties.Resources.FormSendConfirm_Send_Button);
                }))
            {
                addIn.NewMail("user@localhost", subject, "see file", path).Send();
                // Done is true only if both the select dialog and the confirm dialog were
                // answered.
                Assert.True(dialogs.Done);
            }
            // Both the ZIP mail and its password mail arrive under this subject; the ZIP mail is
            // the one without the password prefix.
            return addIn.Mails(Outlook.OlDefaultFolders.olFolderInbox, subject).Single(m => !m.Subject.StartsWith("[Password] "));
        }

        [Fact]
        public void SentRandomZipExtractsFromTheMailMenuIntoTheDefaultFolder()
        {
            var zipMail = SendRandomZip("extract loop 1", "loop.txt", "loop secret");
            CryptoSetting.Instance.DefaultSavePath = NewFolder();

            // No box appears, the file is written under the default folder, and the received-file
            // cache kept for the mail's EntryID is removed afterwards.
            Assert.Empty(ExtractDefault(zipMail));
            Assert.Equal("loop secret", Read(CryptoSetting.Instance.DefaultSavePath, "loop.txt"));
            Assert.False(Directory.Exists(AppFolder.GetReceiveFileCache(zipMail.EntryID)));
        }

        [Fact]
        public void FreeRuleReadsThePasswordMailByItsMarkerOnly()
        {
            // A free-edition rule for the recipient, with an empty receive password of type "3",
            // so the password can only come from the password mail itself.
            CryptoSetting.Instance.CryptoEntities.Add(new CryptoEntities.CryptoEntity
            {
                Name = "free rule", EMail = "user@localhost", SendPasswordType = "3", ReceivePasswordType = "3", ReceivePassword = "",
            });
            var zipMail = SendRandomZip("free rule 1", "free.txt", "free secret");
            // The rule that matches the recipient's address is the method the select dialog picks.
            Assert.Equal("free rule", chosen);
            CryptoSetting.Instance.DefaultSavePath = NewFolder();
            Assert.Empty(ExtractDefault(zipMail));
            Assert.Equal("free secret", Read(CryptoSetting.Instance.DefaultSavePath, "free.txt"));
        }

        [Fact]
        public void DamagedArchiveEndsInTheCannotExtractMessageAndItsCopyIsDeleted()
        {
            var bad = Path.Combine(NewFolder(), "bad.zip");
            // The file starts like a ZIP signature but is not a valid archive.
            File.WriteAllText(bad, "PK not really a zip");
            var mail = Receive("broken@remote", DateTime.Now, "damaged 1", "zip", bad);
            CryptoSetting.Instance.DefaultSavePath = NewFolder();

            // A single cannot-extract box appears, nothing is left in the save folder, and the
            // cached copy is removed.
            Assert.Equal(new[] { Properties.Resources.ExtractProvider_MessageBoxBodyCannotExtract }, ExtractDefault(mail));
            Assert.Empty(Directory.GetFileSystemEntries(CryptoSetting.Instance.DefaultSavePath));
            Assert.False(Directory.Exists(AppFolder.GetReceiveFileCache(mail.EntryID)));
        }

        [Fact]
        public void AttachmentMenuExtractsIntoTheSavePathOfItsTreeButton()
        {
            var zipMail = SendRandomZip("extract loop 2", "menu.txt", "menu secret");
            var folder = NewFolder();
            // The slash in the name splits it into two levels of the menu tree.
            CryptoSetting.Instance.SavePathEntities.Add(new SavePathEntities.SavePathEntity { Name = "Saved/Here", Path = folder, IsOpenFolder = false });
            // The button id joins the hex form of each path segment with "_" between the
            // "btnCryptoExtract__" prefix and the "__ContextMenuAttachments" suffix, which is how
            // the callback finds the save path.
            var id = "btnCryptoExtract__" + HexString.ToHexString("Saved") + "_" + HexString.ToHexString("Here") + "__ContextMenuAttachments";
            // All of the mail's attachments are passed as the selection of the attachment menu.
            var selection = new Outlook.AttachmentSelection(zipMail, zipMail.Attachments.Cast<Outlook.Attachment>());

            Assert.Empty(Extract(addIn.Ribbon.btnCryptoExtractGeneral_Click, id, selection));
            Assert.Equal("menu secret", Read(folder, "menu.txt"));

            // the menu still shows the entry after it was renamed in the settings
            CryptoSetting.Instance.SavePathEntities[0].Name = "Saved/There";
            // With the entry renamed, the segments in the old id no longer match any save path, so
            // the callback reports that it failed to get the information and extracts nothing.
            Assert.Equal(new[] { Properties.Resources.FailedToGetInformation }, Extract(addIn.Ribbon.btnCryptoExtractGeneral_Click, id, selection));
        }

        [Fact]
        public void RuleMarkerGivesPrefixesLongerThanThreeFromMailsNearTheTargetOnly()
        {
            const string sender = "marker@remote";
            // A type "3" rule with the "KEY#" marker: the password is read from a mail of this
            // sender that starts with the marker.
            CryptoSetting.Instance.CryptoEntities.Add(new CryptoEntities.CryptoEntity { EMail = sender, ReceivePasswordType = "3", ReceivePassword = "KEY#" });
            var cannot = Properties.Resources.ExtractProvider_MessageBoxBodyCannotExtract;

            // Password mail 5 mails newer: "abcdef" gives abcdef, abcde, abcd (not abc).
            var t0 = new DateTime(2001, 1, 1, 12, 0, 0);
            // Each block uses a different year, so its fillers and key mail never fall inside
            // another block's window.
            var target = Receive(sender, t0, "window 0", "zips",
                NewZip("four.zip", "four.txt", "four", "abcd"), NewZip("three.zip", "three.txt", "three", "abc"));
            // Fillers at minutes 1 to 4 and the key at minute 5 put it five mails after the
            // target.
            for (int i = 1; i < 5; i++) { Receive("other@remote", t0.AddMinutes(i), "window filler", "nothing"); }
            Receive(sender, t0.AddMinutes(5), "window 0 key", "KEY# abcdef");
            CryptoSetting.Instance.DefaultSavePath = NewFolder();
            // One cannot-extract box for three.zip, because its three-letter password is shorter
            // than any prefix that is tried, while four.zip opens with the four-letter prefix.
            Assert.Equal(new[] { cannot }, ExtractDefault(target));
            Assert.Equal("four", Read(CryptoSetting.Instance.DefaultSavePath, "four.txt"));
            Assert.Empty(Directory.GetFiles(CryptoSetting.Instance.DefaultSavePath, "three.txt", SearchOption.AllDirectories));

            // Password mail 20 mails older: beyond the 15 after the target, not found; nothing written.
            var t1 = new DateTime(2002, 1, 1, 12, 0, 0);
            var far = Receive(sender, t1, "window 1", "zip", NewZip("far.zip", "far.txt", "far", "farpass"));
            // Fillers at minutes -1 to -19 put nineteen mails between the key mail and the target.
            for (int i = 1; i < 20; i++) { Receive("other@remote", t1.AddMinutes(-i), "window filler", "nothing"); }
            Receive(sender, t1.AddMinutes(-20), "window 1 key", "KEY# farpass");
            CryptoSetting.Instance.DefaultSavePath = NewFolder();
            Assert.Equal(new[] { cannot }, ExtractDefault(far));
            Assert.Empty(Directory.GetFileSystemEntries(CryptoSetting.Instance.DefaultSavePath));

            // Password mail filed 20 mails after the target but received just after it: next to it by received time, found.
            var t2 = new DateTime(2004, 1, 1, 12, 0, 0);
            var late = Receive(sender, t2, "window 2", "zip", NewZip("late.zip", "late.txt", "late", "latepass"));
            // The fillers are all received before the target and the key one minute after it, so
            // by received time the key mail sits right next to the target.
            for (int i = 1; i < 20; i++) { Receive("other@remote", t2.AddMinutes(-i), "window filler", "nothing"); }
            Receive(sender, t2.AddMinutes(1), "window 2 key", "KEY# latepass");
            CryptoSetting.Instance.DefaultSavePath = NewFolder();
            Assert.Empty(ExtractDefault(late));
            Assert.Equal("late", Read(CryptoSetting.Instance.DefaultSavePath, "late.txt"));
        }

        [Fact]
        public void DateRuleUsesTheSentDateAndAListedPdfHasNoMethod()
        {
            const string sender = "dated@remote";
            // A type "2" rule with the base "pre", accepting both the .ZIP and the .PDF extension.
            CryptoSetting.Instance.CryptoEntities.Add(new CryptoEntities.CryptoEntity
            {
                EMail = sender, ReceivePasswordType = "2", ReceivePassword = "pre", ReceiveFileExtension = ".ZIP|.PDF",
            });
            var pdf = Path.Combine(NewFolder(), "doc.pdf");
            File.WriteAllText(pdf, "%PDF-1.4");
            // The sent date 2003-04-05 and the base "pre" give the password pre20030405, the base
            // followed by the date as yyyyMMdd.
            var mail = Receive(sender, new DateTime(2003, 4, 5, 10, 0, 0), "dated 1", "zip",
                NewZip("dated.zip", "dated.txt", "dated secret", "pre20030405"), pdf);
            CryptoSetting.Instance.DefaultSavePath = NewFolder();

            // The ZIP is extracted, while the listed PDF gets the no-method box and is not copied
            // into the save folder.
            Assert.Equal(new[] { OutlookCryptoCore.Properties.Resources.FileExtract_NoMethod }, ExtractDefault(mail));
            Assert.Equal("dated secret", Read(CryptoSetting.Instance.DefaultSavePath, "dated.txt"));
            Assert.Empty(Directory.GetFiles(CryptoSetting.Instance.DefaultSavePath, "doc.pdf", SearchOption.AllDirectories));
        }
    }
}
