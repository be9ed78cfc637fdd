/*
 * Zips a whole folder into one file with DotNetZip, using Shift_JIS for entry names and an
 * optional password. It returns the size of the written archive.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;

using Ionic.Zip;

namespace OutlookCryptoCore {
    class CompressByZip {
        // 圧縮(-1の時はanyError)
        public static long Compress(string folder, string outFilePath, string password, CancellationToken cancellationToken) {
            long length = -1;
            try {
                using (ZipFile zip = new ZipFile(Encoding.GetEncoding("shift_jis"))) {
                    // Each progress handler copies the token's state into e.Cancel, so
                    // cancellation is polled while entries are read, added, saved or extracted.
                    zip.ReadProgress += (sender, e) => { e.Cancel = cancellationToken.IsCancellationRequested; };
                    zip.AddProgress += (sender, e) => { e.Cancel = cancellationToken.IsCancellationRequested; };
                    zip.SaveProgress += (sender, e) => { e.Cancel = cancellationToken.IsCancellationRequested; };
                    zip.ExtractProgress += (sender, e) => { e.Cancel = cancellationToken.IsCancellationRequested; };
                    // An empty string means no password, and a null password stays null.
                    zip.Password = (password == "") ? null : password;
                    zip.AddDirectory(folder);
                    zip.Save(outFilePath);

                    // -1 is returned only when no output file exists after Save. Exceptions from
                    // the zip library reach the caller unchanged.
                    if (File.Exists(outFilePath)) {
                        length = new FileInfo(outFilePath).Length;
                    } else {
                        length = -1;
                    }
                }
            } catch (Exception) {
                throw;
            }
            return length;
        }

    }
}
