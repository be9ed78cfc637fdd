/*
 * Tests the license check, deactivation and license dialog against a local LicenseServer whose URL
 * each test's constructor puts into OUTLOOKCRYPTO_LICENSE_URL. Dispose undoes this in order: it
 * resets the fixture, runs the check once more with no code stored, restores the variable and then
 * stops the server. The tests show that the checker asks the server only when a code is stored and
 * never turns the add-in Pro on its own.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Serialization;
using OutlookCryptoCore;
using Xunit;

namespace OutlookCrypto.Tests
{
    [Collection("AddIn")]
    public class LicenseTests : AddInTest
    {
        private const string UrlVariable = "OUTLOOKCRYPTO_LICENSE_URL";
        private readonly LicenseServer server;
        private readonly string oldUrl;

        public LicenseTests(AddInFixture addIn) : base(addIn)
        {
            // Port 0 gets a free port from the OS; the probe is stopped so the server can bind
            // that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new LicenseServer(port);
            server.Start();
            // Kept so Dispose can put back the variable that was there before the test.
            oldUrl = Environment.GetEnvironmentVariable(UrlVariable);
            Environment.SetEnvironmentVariable(UrlVariable, server.Url);
        }

        public override void Dispose()
        {
            // no code stored: the cached result goes back to null for the ribbon callbacks of other tests
            addIn.Reset();
            // This runs after Reset, when no code is stored, so it takes the path that the first
            // test shows returns null without contacting the server.
            ServerHostingChecker.Check(true);
            Environment.SetEnvironmentVariable(UrlVariable, oldUrl);
            server.Dispose();
            base.Dispose();
        }

        [Fact]
        public void CheckAsksTheServerOnlyWithACodeAndNeverTurnsProOnItsOwn()
        {
            // With no code stored, the check returns null and sends no request.
            Assert.Null(ServerHostingChecker.Check(true));
            Assert.Equal(0, server.Requests);
            Assert.False(AppInformation.IsPro);

            // a code and a date still valid: only the server's answer counts, and it asks for re-activation
            CryptoSetting.Instance.LicenseCode = "LICENSE-CHECK-1";
            CryptoSetting.Instance.LicenseLastDate = DateTime.Now.AddDays(100);
            // One request is made and the server's answer becomes the re-activation message,
            // although the stored date is still 100 days ahead.
            Assert.Equal(OutlookCryptoCore.Properties.Resources.SystemChecker_MessageBoxBodyMustReactivation, ServerHostingChecker.Check(true));
            Assert.Equal(1, server.Requests);
            Assert.False(AppInformation.IsPro);
        }

        [Fact]
        public void DeactivateAllClearsTheStoredCode()
        {
            CryptoSetting.Instance.LicenseCode = "LICENSE-DEACTIVATE-1";
            CryptoSetting.Instance.LicenseLastDate = DateTime.Now.AddDays(100);
            // Saves the code and date, so the file check below shows that deactivation cleared
            // them on disk as well.
            CryptoSetting.Instance.Update();

            // Result blocks until the deactivation task finishes; against this server it reports
            // false, yet the code is still cleared.
            Assert.False(ServerHostingLicense.DoDeactivationAll().Result);

            Assert.True(server.Requests >= 1);
            Assert.Null(CryptoSetting.Instance.LicenseCode);
            // Reads the saved settings back from disk to check that deactivation also wrote the
            // cleared code and date to the file.
            using (var stream = File.OpenRead(AppFolder.GetRoot() + "CryptoSetting.xml"))
            {
                var saved = (CryptoSetting)new XmlSerializer(typeof(CryptoSetting)).Deserialize(stream);
                Assert.Null(saved.LicenseCode);
                Assert.Null(saved.LicenseLastDate);
            }
        }

        [Fact]
        public void LicenseDialogShowsNoLicense()
        {
            string status = null;
            using (var dialogs = new Dialogs().Then<FormLicense>(f =>
            {
                status = Dialogs.Find<Label>(f, "lblLicenseStatus").Text;
                Dialogs.Click(f, Properties.Resources.FormLicense_Close_Button);
            }))
            {
                // The license dialog opens modally; the queued step reads its status label and
                // closes it.
                addIn.Ribbon.btnLicense_Click(new RibbonControl("btnLicense", null));
                Assert.True(dialogs.Done);
            }
            // The status only has to start with the no-license text.
            Assert.StartsWith(Properties.Resources.FormLicense_LicenseNothing_Label, status);
        }
    }
}
