/*
 * Tests the attach-file helpers: splitting an encrypted ZIP into parts and rejoining them with the
 * saved Mac script, uploading to a local fake drive through the OneDrive and Google Drive
 * uploaders, and how the attach window takes dropped files and moves between its tabs. Each test
 * makes its input with RandomFile, which writes into a fresh folder under the fixture's config
 * home, so tests never share a file. The class belongs to the "AddIn" collection, so it shares one
 * AddInFixture with the other test classes of that collection and xUnit runs them one after
 * another.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Ionic.Zip;
using Xunit;

namespace OutlookCrypto.Tests
{
    [Collection("AddIn")]
    public class AttachFileTests : AddInTest
    {
        public AttachFileTests(AddInFixture addIn) : base(addIn)
        {
        }

        /// <summary>
        /// Writes size random bytes under a new GUID-named folder, so two calls with the same name
        /// never collide, and hands the bytes back through data so callers can compare contents
        /// later.
        /// </summary>
        private string RandomFile(string name, int size, out byte[] data)
        {
            var dir = Path.Combine(addIn.ConfigHome, "attach", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            data = new byte[size];
            // The generator is seeded with the size, so calls of equal size give equal bytes; the
            // two 100-byte files of the tab test have the same contents.
            new Random(size).NextBytes(data);
            var path = Path.Combine(dir, name);
            File.WriteAllBytes(path, data);
            return path;
        }

        /// <summary>
        /// Splits an encrypted ZIP of random bytes, saves the join scripts as the window does, joins the parts with
        /// "sh @@Mac.txt" (the script's "base64 -D file" runs as GNU's "base64 -d" on the file without its CRs) and opens the ZIP with the password.
        /// </summary>
        private void SplitAndJoin(bool isBase64)
        {
            byte[] data;
            var file = RandomFile("data.bin", 6000, out data);
            // Random bytes barely compress, so a ZIP of 6000 of them stays well above the
            // 2048-byte part size and has to be split into several parts.
            var result = CompressProvider.CompressMultipleWithDivide(new List<string> { file }, 2048, isBase64, true, null);

            Assert.False(result.IsCanceled);
            Assert.True(result.DivideFileResult.DivideFileList.Count > 1);
            string windowsScript, macScript;
            AttachFileProvider.SaveScript(result.ZipFilePath, result.DivideFileResult.OSWindowsJoinScript, result.DivideFileResult.OSMacJoinScript, out windowsScript, out macScript);
            // Once the scripts are saved, the whole ZIP is gone from its path, so the ZipFile.Read
            // below can only succeed if the join script rebuilt it.
            Assert.False(File.Exists(result.ZipFilePath));
            // The script is sourced with "." in the same shell rather than run as a child, so the
            // base64 function defined first stays visible to it; "command base64" inside that
            // function calls the real tool instead of recursing.
            var sh = new ProcessStartInfo("sh", "-c 'base64() { tr -d \"\\r\" < \"$2\" | command base64 -d; }; . ./@@Mac.txt'")
            {
                WorkingDirectory = Path.GetDirectoryName(macScript),
                UseShellExecute = false,
            };
            using (var process = Process.Start(sh))
            {
                process.WaitForExit();
                // A non-zero exit means the shell hit an error while running the join script.
                Assert.Equal(0, process.ExitCode);
            }
            using (var zip = ZipFile.Read(result.ZipFilePath))
            {
                var output = new MemoryStream();
                // Matched with EndsWith because the entry name may carry a folder prefix; Single
                // fails if the ZIP holds more or fewer than one such entry.
                zip.Single(e => e.FileName.EndsWith("data.bin")).ExtractWithPassword(output, result.Password);
                Assert.Equal(data, output.ToArray());
            }
        }

        [Fact]
        public void BinaryPartsJoinToTheEncryptedZip()
        {
            SplitAndJoin(false);
        }

        [Fact]
        public void Base64PartsDecodeAndJoinToTheEncryptedZip()
        {
            SplitAndJoin(true);
        }

        [Theory]
        [InlineData(UploadManager.UploaderType.OneDrive, "OUTLOOKCRYPTO_ONEDRIVE_URL")]
        [InlineData(UploadManager.UploaderType.GoogleDrive, "OUTLOOKCRYPTO_GOOGLEDRIVE_URL")]
        public void UploadGivesALinkToTheSameBytesAndARefusalGivesNull(UploadManager.UploaderType type, string variable)
        {
            // Binding to port 0 lets the OS pick a free port; the listener is stopped again so the
            // fake drive can bind that port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // Kept so the finally block can put the variable back; restoring a null value removes
            // it again.
            var old = Environment.GetEnvironmentVariable(variable);
            using (var drive = new CloudDrive(port))
            {
                try
                {
                    drive.Start();
                    Environment.SetEnvironmentVariable(variable, drive.Url);
                    byte[] data;
                    var file = RandomFile("upload.zip", 3000, out data);
                    var uploader = UploadManager.GetUploader(type);

                    // The returned link must serve back exactly the bytes that were uploaded.
                    var link = uploader.Upload(file);
                    using (var client = new WebClient())
                    {
                        Assert.Equal(data, client.DownloadData(link));
                    }

                    // With Refuse set, the drive rejects the upload; Upload must then return null
                    // and show one failure box, answered with OK, whose text depends on the
                    // uploader type.
                    drive.Refuse = true;
                    using (var dialogs = new Dialogs().ThenMessageBox("OK"))
                    {
                        Assert.Null(uploader.Upload(file));
                        Assert.Equal(new[] { type == UploadManager.UploaderType.OneDrive
                            ? Properties.Resources.FormUploadByOneDrive_MessageBoxBodyFailedUpload
                            : Properties.Resources.FormUploadByGoogleDrive_MessageBoxBodyFailedUpload }, dialogs.Messages);
                    }
                }
                finally
                {
                    Environment.SetEnvironmentVariable(variable, old);
                }
            }
        }

        [Fact]
        public void StepTwoOpensThroughTheZipButtonsOnlyNotThroughItsTabHeader()
        {
            byte[] data;
            var file = RandomFile("listed.bin", 100, out data);
            // Created and then deleted, so the drop gets the path of a file that no longer exists.
            var gone = RandomFile("gone.bin", 100, out data);
            File.Delete(gone);
            using (var form = AttachFileProvider.CreateWindow())
            {
                form.Show();
                // files dropped on the panel, as the window takes them
                Action<string> drop = path => typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Dialogs.Find<Control>(form, "panelFileDrag"),
                    new object[] { new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.All, DragDropEffects.All) });
                // a file that is gone by the time it is measured is reported and not listed
                using (var dialogs = new Dialogs().ThenMessageBox("OK"))
                {
                    drop(gone);
                    // The drop is handled asynchronously, so the test polls until the queued OK
                    // answer has been used.
                    WaitFor(() => dialogs.Done, 10);
                    Assert.Equal(new[] { Properties.Resources.FailedToGetInformation + "\r\ngone.bin" }, dialogs.Messages);
                }
                // The missing file is reported but never added to the list.
                Assert.Empty(Dialogs.Find<CheckedListBox>(form, "lstAttachFiles").Items);

                drop(file);
                var zipOnly = Dialogs.Find<Button>(form, "btnZipOnly");
                // The button becomes usable only once the listed file has been taken in, so the
                // test waits for it.
                WaitFor(() => zipOnly.Enabled, 10);
                Assert.True(zipOnly.Enabled);

                var tabs = Dialogs.Find<TabControl>(form, "tabControl1");
                // Selecting the second tab directly is undone and the index stays at 0; only the
                // button below moves to it.
                tabs.SelectedIndex = 1;
                Assert.Equal(0, tabs.SelectedIndex);
                zipOnly.PerformClick();
                Assert.Equal(1, tabs.SelectedIndex);
                // On the ZIP-only path the Base64 split option is disabled.
                Assert.False(Dialogs.Find<RadioButton>(form, "rbtnDivFileByBase64").Enabled);
            }
        }
    }
}
