using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace OutlookCryptoCore
{
    public static class FileCompress
    {
        public class CompressTaskResult
        {
            public bool IsCanceled { get; set; }
            // 失敗時は-1
            public long FileSize { get; set; } = -1;
            public string FileName { get; set; }
        }

        /// <summary>
        /// フォルダをoutputFolder/フォルダ名.zipに圧縮する
        /// </summary>
        public static Task<CompressTaskResult> CompressTask(string folder, string outputFolder, string password, CancellationToken token)
        {
            return Task.Run(() =>
            {
                var result = new CompressTaskResult();
                // "\"区切りのパスもあるため、両方の区切りで名前を取る
                string trimmed = folder.TrimEnd('\\', '/');
                string name = trimmed.Substring(trimmed.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                result.FileName = Path.Combine(outputFolder, name + ".zip");
                try
                {
                    if (!token.IsCancellationRequested)
                    {
                        result.FileSize = CompressByZip.Compress(folder, result.FileName, password, token);
                    }
                }
                catch (Exception)
                {
                    result.FileSize = -1;
                }

                if (token.IsCancellationRequested)
                {
                    result.IsCanceled = true;
                    result.FileSize = -1;
                    Deleter.DeleteFile(result.FileName);
                }
                return result;
            });
        }
    }
}
