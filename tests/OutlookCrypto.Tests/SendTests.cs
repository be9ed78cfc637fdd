using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using OutlookCryptoCore;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookCrypto.Tests
{
    [Collection("AddIn")]
    public class SendTests
    {
        private readonly AddInFixture addIn;

        public SendTests(AddInFixture addIn)
        {
            this.addIn = addIn;
            addIn.Reset();
        }

        private string NewFile(string name, string text)
        {
            var dir = Path.Combine(addIn.ConfigHome, "files", System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void RandomPasswordZipAndPasswordMail()
        {
            CryptoSetting.Instance.SendPasswordTiming = 2;
            var mail = addIn.NewMail("user@localhost", "random zip 1", "see file", NewFile("a.txt", "secret text"));
            using (var dialogs = new Dialogs()
                .Then<FormSendSelectCrypto>(f => Dialogs.Click(f, Properties.Resources.FormSendSelectCrypto_Send_Button))
                .Then<FormSendConfirm>(f =>
                {
                    var list = Dialogs.Find<CheckedListBox>(f, "lstCheck");
                    for (int i = 0; i < list.Items.Count; i++) { list.SetItemChecked(i, true); }
                    Dialogs.Click(f, Properties.Resources.FormSendConfirm_Send_Button);
                }))
            {
                mail.Send();
                Assert.True(dialogs.Done);
            }

            var received = addIn.Mails(Outlook.OlDefaultFolders.olFolderInbox, "random zip 1");
            var zipMail = received.Single(m => !m.Subject.StartsWith("[Password] "));
            var passwordMail = received.Single(m => m.Subject == "[Password] random zip 1");
            Assert.Equal(1, zipMail.Attachments.Count);
            var zipPath = Path.Combine(addIn.ConfigHome, "received1.zip");
            zipMail.Attachments[1].SaveAsFile(zipPath);
            var password = passwordMail.Body.Split(new[] { "Password: \r\n" }, System.StringSplitOptions.None)[1].Split('\r')[0];
            using (var zip = ZipFile.Read(zipPath))
            {
                var entry = zip.Single(e => e.FileName.EndsWith("a.txt"));
                var output = new MemoryStream();
                entry.ExtractWithPassword(output, password);
                Assert.Equal("secret text", System.Text.Encoding.UTF8.GetString(output.ToArray()));
            }
        }
    }
}
