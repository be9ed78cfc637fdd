using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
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

        private string RandomFile(string name, int size, out byte[] data)
        {
            var dir = Path.Combine(addIn.ConfigHome, "attach", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            data = new byte[size];
            new Random(size).NextBytes(data);
            var path = Path.Combine(dir, name);
            File.WriteAllBytes(path, data);
            return path;
        }

        /// <summary>Splits an encrypted ZIP of random bytes, joins the decoded parts and opens the ZIP with the password.</summary>
        private void SplitAndJoin(bool isBase64)
        {
            byte[] data;
            var file = RandomFile("data.bin", 6000, out data);
            var result = CompressProvider.CompressMultipleWithDivide(new List<string> { file }, 2048, isBase64, true, null);

            Assert.False(result.IsCanceled);
            var parts = result.DivideFileResult.DivideFileList;
            Assert.True(parts.Count > 1);
            var joined = new MemoryStream();
            foreach (var part in parts)
            {
                var bytes = isBase64 ? Convert.FromBase64String(File.ReadAllText(part)) : File.ReadAllBytes(part);
                joined.Write(bytes, 0, bytes.Length);
            }
            joined.Position = 0;
            using (var zip = ZipFile.Read(joined))
            {
                var output = new MemoryStream();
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

        [Fact]
        public void UploadGivesALinkToTheSameBytesAndARefusalGivesNull()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var old = Environment.GetEnvironmentVariable("OUTLOOKCRYPTO_ONEDRIVE_URL");
            using (var drive = new CloudDrive(port))
            {
                try
                {
                    drive.Start();
                    Environment.SetEnvironmentVariable("OUTLOOKCRYPTO_ONEDRIVE_URL", drive.Url);
                    byte[] data;
                    var file = RandomFile("upload.zip", 3000, out data);
                    var uploader = UploadManager.GetUploader(UploadManager.UploaderType.OneDrive);

                    var link = uploader.Upload(file);
                    using (var client = new WebClient())
                    {
                        Assert.Equal(data, client.DownloadData(link));
                    }

                    drive.Refuse = true;
                    using (var dialogs = new Dialogs().ThenMessageBox("OK"))
                    {
                        Assert.Null(uploader.Upload(file));
                        Assert.Equal(new[] { Properties.Resources.FormUploadByOneDrive_MessageBoxBodyFailedUpload }, dialogs.Messages);
                    }
                }
                finally
                {
                    Environment.SetEnvironmentVariable("OUTLOOKCRYPTO_ONEDRIVE_URL", old);
                }
            }
        }
    }
}
