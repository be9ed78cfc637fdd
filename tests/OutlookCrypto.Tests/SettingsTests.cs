/*
 * These tests drive the add-in's settings dialogs through its ribbon click handlers. A `Dialogs`
 * script acts on each modal form or message box as it opens and records the message box texts.
 * Results are checked in three places: the XML file the dialog saves, the `CryptoSetting.Instance`
 * singleton and the ribbon XML that the add-in generates. All tests share the "AddIn" fixture, so
 * they use one add-in instance and one settings file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using OutlookCryptoCore;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookCrypto.Tests
{
    /// <summary>
    /// xUnit runs classes in the same collection one after another and gives them the same fixture
    /// instance, so no two tests touch the settings file at once.
    /// </summary>
    [Collection("AddIn")]
    public class SettingsTests : AddInTest
    {
        /// <summary>
        /// This is the file that the dialog's Save button writes; the first test reads it back with
        /// `XmlSerializer` and compares its bytes before and after Cancel.
        /// </summary>
        private readonly string settingsFile = AppFolder.GetRoot() + "CryptoSetting.xml";

        public SettingsTests(AddInFixture addIn) : base(addIn)
        {
            // no licence code: no warning box before the dialogs
            ServerHostingChecker.Check(true);
        }

        [Fact]
        public void DialogSavesToTheFileAndCancelLeavesItAlone()
        {
            // The CRLF and the non-ASCII characters check that line breaks and Unicode text
            // survive the XML round trip unchanged.
            const string before = "settings text 1\r\n顧客";
            // The callback runs once `FormSetting` is shown; the click handler below blocks in the
            // modal dialog until Save closes it.
            using (var dialogs = new Dialogs().Then<FormSetting>(f =>
            {
                Dialogs.Find<ComboBox>(f, "cboFuncEnable").SelectedIndex = 2;
                Dialogs.Find<ComboBox>(f, "cboConfirmType").SelectedIndex = 2;
                Dialogs.Find<TextBox>(f, "txtBeforeText").Text = before;
                Dialogs.Click(f, Properties.Resources.FormSetting_Save_Button);
            }))
            {
                addIn.Ribbon.btnCryptoSetting_Click(new RibbonControl("btnCryptoSetting", null));
                // `Done` confirms that every scripted step actually ran, so a dialog that never
                // opened fails here rather than passing silently.
                Assert.True(dialogs.Done);
            }
            CryptoSetting saved;
            using (var stream = File.OpenRead(settingsFile))
            {
                saved = (CryptoSetting)new XmlSerializer(typeof(CryptoSetting)).Deserialize(stream);
            }
            Assert.Equal(2, saved.FuncEnable);
            // Index 2 of `cboConfirmType`, selected above, is expected to be stored as
            // `LastConfirmAlways`.
            Assert.Equal(LastSendingConfirmTypes.LastConfirmAlways, saved.LastSendingConfirmType);
            Assert.Equal(before, saved.BeforeTextForPasswordEMail);

            // the receive folders' button opens the receive tab; Cancel writes nothing
            var bytes = File.ReadAllBytes(settingsFile);
            // The value starts at -1, so the tab assertion fails if the callback never ran.
            int tab = -1;
            using (var dialogs = new Dialogs().Then<FormSetting>(f =>
            {
                tab = Dialogs.Find<TabControl>(f, "tabControl").SelectedIndex;
                Dialogs.Find<ComboBox>(f, "cboFuncEnable").SelectedIndex = 1;
                Dialogs.Click(f, Properties.Resources.FormSetting_Cancel_Button);
            }))
            {
                // This handler opens the same dialog already switched to tab index 2, the receive
                // folders tab.
                addIn.Ribbon.btnAddSavePath_Click(new RibbonControl("btnAddSavePath_ContextMenuMailItem", null));
                Assert.True(dialogs.Done);
            }
            Assert.Equal(2, tab);
            Assert.Equal(bytes, File.ReadAllBytes(settingsFile));
            // The combo was set to 1 before Cancel, yet the in-memory setting keeps 2, so Cancel
            // leaves memory alone as well as the file.
            Assert.Equal(2, CryptoSetting.Instance.FuncEnable);
        }

        [Fact]
        public void RuleDialogRefusesAnEmptyNameAFreeFixedPasswordAndAFreeTextOfItsOwnForThePasswordMail()
        {
            // each click waits in a nested modal loop, so the clicks run after the step (BeginInvoke)
            var dialogs = new Dialogs()
                .Then<FormSetting>(f => f.BeginInvoke((Action)(() =>
                {
                    // Adding a row and pressing Save opens `FormCryptoRule`, so the next step of
                    // the script runs inside this click.
                    Dialogs.Click(f, Properties.Resources.FormSetting_AddNewRow);
                    Dialogs.Click(f, Properties.Resources.FormSetting_Save_Button);
                })))
                .Then<FormCryptoRule>(f => f.BeginInvoke((Action)(() =>
                {
                    // Set with an empty name raises the first message box, the required-name
                    // message.
                    Dialogs.Click(f, Properties.Resources.FormCryptoRule_Set_Button);
                    Dialogs.Find<TextBox>(f, "txtIdName").Text = "rule 1";
                    Dialogs.Find<RadioButton>(f, "rbnSend1").Checked = true;
                    Dialogs.Find<TextBox>(f, "txtSendPassword").Text = "fixed1";
                    // A fixed send password (`rbnSend1`) is refused with the second message.
                    Dialogs.Click(f, Properties.Resources.FormCryptoRule_Set_Button);
                    // random password, and the password mail read by its own marker: free
                    Dialogs.Find<RadioButton>(f, "rbnSend3").Checked = true;
                    Dialogs.Find<RadioButton>(f, "rbnReceive3").Checked = true;
                    Dialogs.Find<TextBox>(f, "txtReceivePassword").Text = "own text";
                    // Receive type 3 with its own text is refused with the third message; after
                    // the text is cleared below, Set is accepted and the form closes.
                    Dialogs.Click(f, Properties.Resources.FormCryptoRule_Set_Button);
                    Dialogs.Find<TextBox>(f, "txtReceivePassword").Text = "";
                    Dialogs.Click(f, Properties.Resources.FormCryptoRule_Set_Button);
                })))
                .ThenMessageBox("OK")
                .ThenMessageBox("OK")
                .ThenMessageBox("OK");
            using (dialogs)
            {
                addIn.Ribbon.btnCryptoSetting_Click(new RibbonControl("btnCryptoSetting", null));
                Assert.True(dialogs.Done);
            }
            // The messages must appear in exactly this order, one for each refused Set click.
            Assert.Equal(new[]
            {
                Properties.Resources.FormSetting_MessageBoxBodyRequiredName,
                OutlookCryptoCore.Properties.Resources.PasswordManager_MessageBoxBodySendFixedPasswordFreeLimit,
                OutlookCryptoCore.Properties.Resources.PasswordManager_MessageBoxBodyReceivePasswordFromMailFreeLimit,
            }, dialogs.Messages);
            var rule = CryptoSetting.Instance.CryptoEntities.Single();
            // Only the accepted rule is stored, with its password types as the strings "3" and an
            // empty receive password.
            Assert.Equal(new[] { "rule 1", "3", "3", "" }, new[] { rule.Name, rule.SendPasswordType, rule.ReceivePasswordType, rule.ReceivePassword });
        }

        [Fact]
        public void SavePathWithSlashAmpersandAndJapaneseShowsInBothMenusAndIsFoundAgainFromItsMenuId()
        {
            var folder = Path.Combine(addIn.ConfigHome, "savepath1");
            using (var dialogs = new Dialogs().Then<FormSetting>(f =>
            {
                // The row's columns are the name, the target folder and false.
                Dialogs.Find<DataGridView>(f, "gridSavePaths").Rows.Add("顧客//R&D/", folder, false);
                Dialogs.Click(f, Properties.Resources.FormSetting_Save_Button);
            }))
            {
                addIn.Ribbon.btnCryptoSetting_Click(new RibbonControl("btnCryptoSetting", null));
                Assert.True(dialogs.Done);
            }
            // stored as the menu shows it: the empty "/" parts dropped
            Assert.Equal("顧客/R&D", CryptoSetting.Instance.SavePathEntities.Single().Name);
            // The generated Explorer ribbon XML is searched for every button wired to the general
            // extract handler.
            var buttons = XDocument.Parse(addIn.Ribbon.GetCustomUI("Microsoft.Outlook.Explorer")).Descendants()
                .Where(e => (string)e.Attribute("onAction") == "btnCryptoExtractGeneral_Click").ToList();
            // Two buttons are expected, one in each menu, and each is labelled with the last path
            // part "R&D" in parentheses.
            Assert.Equal(2, buttons.Count);
            Assert.All(buttons, e => Assert.Equal(Properties.Resources.Ribbon_ExtractUser + "(R&D)", (string)e.Attribute("label")));
            // The context-menu button's id is what the handler uses to find the save path entity
            // again.
            var id = (string)buttons.Single(e => ((string)e.Attribute("id")).EndsWith("ContextMenuMailItem")).Attribute("id");

            // The mail is sent to the local user so that it arrives in the Inbox, where it is then
            // selected.
            addIn.NewMail("user@localhost", "save path menu 1", "no attachments").Send();
            var explorer = addIn.Application.ActiveExplorer();
            explorer.ClearSelection();
            explorer.AddToSelection(addIn.Mails(Outlook.OlDefaultFolders.olFolderInbox, "save path menu 1").Single());

            // finds "顧客/R&D" again (a missing entity throws NullReferenceException); no attachment, nothing extracted
            addIn.Ribbon.btnCryptoExtractGeneral_Click(new RibbonControl(id, explorer.Selection));
            // The check passes whether or not the folder was created, as long as nothing was
            // written into it.
            Assert.False(Directory.Exists(folder) && Directory.EnumerateFileSystemEntries(folder).Any());
        }
    }
}
