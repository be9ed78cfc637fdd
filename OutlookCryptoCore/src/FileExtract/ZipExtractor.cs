using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Ionic.Zip;

namespace OutlookCryptoCore.FileExtract
{
    public enum ExtractResult
    {
        Done,
        Canceled,
        NoPassword,
    }

    public static class ZipExtractor
    {
        /// <summary>
        /// archivePathをoutputFolderに解凍する。暗号化されていれば候補のパスワードを順に試す。
        /// 合うパスワードがなければNoPassword(何も書かない)、tokenが発火したらCanceled。
        /// 壊れた書庫や書き込みの失敗は例外になる。
        /// </summary>
        public static ExtractResult Extract(string archivePath, string outputFolder, IEnumerable<string> passwords, CancellationToken token)
        {
            // CompressByZipと同じshift_jisでファイル名を読む
            var options = new ReadOptions() { Encoding = Encoding.GetEncoding("shift_jis") };
            using (ZipFile zip = ZipFile.Read(archivePath, options))
            {
                // Setting Cancel on every progress event lets a token fired in the middle of an
                // entry stop that entry, not only the next one.
                zip.ExtractProgress += (sender, e) => { e.Cancel = token.IsCancellationRequested; };

                // Stays null when no entry is encrypted, because only encrypted entries use it.
                string password = null;
                // パスワードの確認には一番小さい暗号化ファイルを使う
                ZipEntry probe = zip.Entries.Where(x => x.UsesEncryption).OrderBy(x => x.UncompressedSize).FirstOrDefault();
                // With no encrypted entry the candidates are never read, so such an archive
                // extracts even when passwords is null or empty.
                if (probe != null)
                {
                    foreach (string candidate in passwords ?? Enumerable.Empty<string>())
                    {
                        if (token.IsCancellationRequested) return ExtractResult.Canceled;
                        if (string.IsNullOrEmpty(candidate)) continue;
                        if (IsPassword(probe, candidate))
                        {
                            password = candidate;
                            break;
                        }
                    }
                    // Checked again because cancellation can fire while the last candidate is
                    // being tried.
                    if (token.IsCancellationRequested) return ExtractResult.Canceled;
                    // Returning here, before the entry loop, means nothing is written when no
                    // candidate fits.
                    if (password == null) return ExtractResult.NoPassword;
                }

                // Every encrypted entry is opened with the probe's password, so an entry with a
                // different password makes ExtractWithPassword throw.
                foreach (ZipEntry entry in zip.Entries)
                {
                    if (token.IsCancellationRequested) return ExtractResult.Canceled;
                    if (entry.UsesEncryption)
                    {
                        entry.ExtractWithPassword(outputFolder, ExtractExistingFileAction.OverwriteSilently, password);
                    }
                    else
                    {
                        entry.Extract(outputFolder, ExtractExistingFileAction.OverwriteSilently);
                    }
                }
                // Entries written before cancellation stay on disk, so Canceled can mean partial
                // output.
                if (token.IsCancellationRequested) return ExtractResult.Canceled;
            }
            return ExtractResult.Done;
        }

        private static bool IsPassword(ZipEntry entry, string password)
        {
            try
            {
                // The whole entry is decrypted into Stream.Null, and any exception counts as a
                // wrong password, a damaged entry included.
                entry.ExtractWithPassword(Stream.Null, password);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
