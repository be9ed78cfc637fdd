/*
 * Tests the ribbon: save paths turn into a menu tree in the mail item context menu, FuncEnable 1
 * removes that menu, and a mail without attachments still reaches Sent Items and the Inbox.
 */
using System.Linq;
using System.Xml.Linq;
using OutlookCryptoCore;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookCrypto.Tests
{
    [Collection("AddIn")]
    public class RibbonTests : AddInTest
    {
        public RibbonTests(AddInFixture addIn) : base(addIn)
        {
        }

        private XElement MailItemMenu()
        {
            var xml = XDocument.Parse(addIn.Ribbon.GetCustomUI("Microsoft.Outlook.Explorer"));
            // Returns null when the Explorer UI has no mail item context menu, which the
            // FuncEnable check relies on.
            return xml.Descendants().FirstOrDefault(e => e.Name.LocalName == "contextMenu" && (string)e.Attribute("idMso") == "ContextMenuMailItem");
        }

        [Fact]
        public void SavePathsBecomeATreeOfMenusAndFuncEnableOneLeavesThemOut()
        {
            CryptoSetting.Instance.SavePathEntities.Add(new SavePathEntities.SavePathEntity { Name = "A/B", Path = "/tmp/b" });
            CryptoSetting.Instance.SavePathEntities.Add(new SavePathEntities.SavePathEntity { Name = "A/C", Path = "/tmp/c" });
            // a name of slashes only makes no menu entry
            CryptoSetting.Instance.SavePathEntities.Add(new SavePathEntities.SavePathEntity { Name = "/", Path = "/tmp/d" });

            // "A/B" and "A/C" merge under one submenu "A" holding two buttons, and the name made
            // only of slashes adds none.
            var menu = MailItemMenu().Elements().Single(e => e.Name.LocalName == "menu");
            Assert.Equal(2, menu.Elements().Count(e => e.Name.LocalName == "button"));
            Assert.Contains("(B)", (string)menu.Elements().First().Attribute("label"));

            // FuncEnable 1 removes the whole context menu entry from the XML.
            CryptoSetting.Instance.FuncEnable = 1;
            Assert.Null(MailItemMenu());
        }

        [Fact]
        public void MailWithoutAttachmentsGoesThroughTheHandlerToSentItemsAndInbox()
        {
            // No dialog helper is needed, because a mail with no attachment opens no dialog.
            addIn.NewMail("user@localhost", "plain mail 1", "hello").Send();

            Assert.Single(addIn.Mails(Outlook.OlDefaultFolders.olFolderSentMail, "plain mail 1"));
            Assert.Equal("hello", addIn.Mails(Outlook.OlDefaultFolders.olFolderInbox, "plain mail 1").Single().Body);
        }
    }
}
