/*
 * Compresses folders and file selections into archives while a modal wait form is shown, and can
 * then split the archive into pieces, Base64-encode them and upload the result. Each entry point
 * opens a FormWait and starts the work from the form's Shown handler. It ties the form's Canceled
 * event to a CancellationTokenSource that the later steps poll. The multi-file path copies the
 * selection into a fresh temporary folder, compresses that folder, splits the archive when it is
 * too large or Base64 is requested, and then hands the archive or the piece folder to an uploader.
 * Results are filled into small holder classes while the dialog is open and are read after it
 * closes.
 */
#define CODE_ANALYSIS

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using OutlookCrypto.Properties;
using OutlookCryptoCore;

namespace OutlookCrypto
{
    class CompressProvider
    {
        /// <summary>
        /// The out values and the return value come from the result that the Shown handler stores
        /// before it closes the form; true means its Status is OK.
        /// </summary>
        public static bool CompressSingleFolder(string targetFolder, string outputFolder, string passwordType, string passwordArg, out string filePath, out string password)
        {
            using (var form = new FormWait())
            {
                AsyncCompressSingleFolderResult result = null;

                // Returns immediately when a thread starts to process this event.
                form.Shown += async (x, y) =>
                {
                    var cts = new CancellationTokenSource();
                    // Cancel(true) lets an exception from a registered callback propagate at once
                    // instead of being collected, and the token goes down to the compression task,
                    // which reports cancellation through IsCanceled.
                    form.Canceled += (a, b) => { cts.Cancel(true); };

                    result = await AsyncCompressSingleFolder(targetFolder, outputFolder, passwordType, passwordArg, cts);
                    // Closing the form ends ShowDialog, so the synchronous caller only continues
                    // after the result has been stored.
                    form.Close();
                };

                // Display a modal dialog.Execution continues after the dialog has closed.
                form.ShowDialog();

                // Return the result value.
                filePath = result.FilePath;
                password = result.Password;

                return result.Status == DialogResult.OK;
            }
        }

        /// <summary>
        /// Resolves a password only when a password type is given, so a null type compresses with a
        /// null password. When the compressor reports cancellation or a FileSize of -1, this shows
        /// a message box and returns Status Cancel with FilePath left null.
        /// </summary>
        private static async Task<AsyncCompressSingleFolderResult> AsyncCompressSingleFolder(string targetFolder, string outputFolder, string passwordType, string passwordArg, CancellationTokenSource cts)
        {
            var result = new AsyncCompressSingleFolderResult();

            // 暗号化圧縮
            if (passwordType != null)
                result.Password = PasswordManager.GetRealCompressPassword(passwordType, passwordArg);
            else
                result.Password = null;

            var zipResult = await FileCompress.CompressTask(targetFolder, outputFolder, result.Password, cts.Token);

            // 圧縮中止
            if (zipResult.IsCanceled)
            {
                MessageBox.Show(Resources.CompressProvider_MessageBoxBodyProcessCanceled, Resources.MessageBoxTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                result.Status = DialogResult.Cancel;
                return result;
            }

            // 圧縮ファイルが存在しない場合
            if (zipResult.FileSize == -1)
            {
                MessageBox.Show(Resources.CompressProvider_MessageBoxBodyCannotCompress, Resources.MessageBoxTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                result.Status = DialogResult.Cancel;
                return result;
            }

            // フォルダ圧縮成功
            result.FilePath = zipResult.FileName;
            result.Status = DialogResult.OK;
            return result;
        }

        /// <summary>
        /// 復号用暗証番号付き圧縮ファイルを作成する
        /// </summary>
        /// <param name="targetList">圧縮対象リスト</param>
        /// <param name="divideSize">分割サイズ</param>
        /// <param name="isBase64">Base64で分割するかどうか</param>
        /// <param name="isEncrypto">暗号化するかどうか</param>
        /// <returns></returns>
        internal static AsyncCompressMultipleWithDivideResult CompressMultipleWithDivide(List<string> targetList, long divideSize, bool isBase64, bool isEncrypto, UploadManager.UploaderType? uploaderType)
        {
            // IsCanceled starts true, so any exit short of full success, including the dialog
            // closing early, yields a canceled result; it becomes false only at the end of the
            // Shown handler.
            var result = new AsyncCompressMultipleWithDivideResult()
            {
                IsCanceled = true,
            };

            using (var form = new FormWait())
            {
                // Returns immediately when a thread starts to process this event.
                form.Shown += async (x, y) =>
                {
                    var cts = new CancellationTokenSource();
                    form.Canceled += (a, b) => { cts.Cancel(true); };

                    var compressResult = await AsyncCompressMultiple(targetList, isEncrypto, cts);

                    if (!cts.IsCancellationRequested)
                    {
                        string uploadPath;
                        // 分割サイズを超える場合、またはBase64の場合、分割を行う
                        if (compressResult.Size > divideSize || isBase64)
                        {
                            var divideResult = await AsyncDivideFile(compressResult.ResultFilePath, divideSize, isBase64, cts);
                            result.DivideFileResult = divideResult;
                            // After splitting, the uploader receives the folder holding the pieces
                            // rather than a single file.
                            uploadPath = divideResult.FolderPath;
                        }
                        else
                        {
                            uploadPath = compressResult.ResultFilePath;
                        }

                        // アップロード先が選択されていた場合、アップロードを行う
                        string uploadUrl = null;
                        if (uploaderType != null)
                        {
                            var uploader = UploadManager.GetUploader(uploaderType.Value);
                            // A null return from Upload is the failure signal, and canceling the
                            // shared source makes the check below skip the success fields.
                            uploadUrl = uploader.Upload(uploadPath);

                            // アップロードに失敗した場合、キャンセル扱いとする
                            if (uploadUrl == null)
                                cts.Cancel();
                            else
                                result.UploadUrl = uploadUrl;
                        }

                        if (!cts.IsCancellationRequested)
                        {
                            // Success fields are set only when compression, the optional split and
                            // the optional upload all left the token uncanceled.
                            result.IsCanceled = false;
                            result.ZipFilePath = compressResult.ResultFilePath;
                            result.Password = compressResult.Password;
                        }
                    }
                    form.Close();
                };

                // Display a modal dialog.Execution continues after the dialog has closed.
                form.ShowDialog();

                return result;
            }
        }

        /// <summary>
        /// Returned by CompressMultipleWithDivide. DivideFileResult stays null when the archive was
        /// not split, and UploadUrl stays null when no uploader was chosen or the upload failed.
        /// </summary>
        internal class AsyncCompressMultipleWithDivideResult
        {
            public bool IsCanceled;
            public string Password;
            public string UploadUrl;
            public string ZipFilePath;
            public AsyncDivideFileResult DivideFileResult;
        }

        /// <summary>
        /// 複数選択されたファイルを全て圧縮する処理
        /// </summary>
        /// <param name="targetList">暗号化するファイルのフルパス</param>
        /// <returns></returns>
        private static Task<AsyncCompressMultipleResult> AsyncCompressMultiple(List<string> targetList, bool isEncrypto, CancellationTokenSource cts)
        {
            // Runs on a pool thread and blocks on each inner compression with .Result, so the
            // steps run one after another. Whenever the token is canceled, it returns an empty
            // result whose ResultFilePath is null.
            return Task.Factory.StartNew(() =>
            {
                AttachFileProvider.CleanTmpFolder();

                // 複数ファイル圧縮用のフォルダを指定する
                var dir = AttachFileProvider.CreateTmpFolder();
                // The staging folder is named "File" plus the current time to the second as
                // fourteen digits, inside the folder returned by CreateTmpFolder.
                var multipleFilesZipDir = Directory.CreateDirectory(Path.Combine(dir.FullName, "File" + DateTime.Now.ToString("yyyyMMddHHmmss")));

                foreach (var file in targetList)
                {
                    // A subfolder is compressed on its own into the system temp path without a
                    // password, and its archive is moved into the staging folder. If that
                    // compression fails, the folder is left out and the loop continues.
                    if (Directory.Exists(file))
                    {
                        // フォルダの場合はCompressSingleFolderで圧縮した結果をコピーする
                        var fileCompressResult = AsyncCompressSingleFolder(file, Path.GetTempPath(), null, null, cts).Result;
                        if (fileCompressResult.Status == DialogResult.OK)
                        {
                            File.Move(fileCompressResult.FilePath, Path.Combine(multipleFilesZipDir.FullName, Path.GetFileName(fileCompressResult.FilePath)));
                        }
                    }
                    else
                    {
                        // ファイルの場合はそのままコピー
                        File.Copy(file, Path.Combine(multipleFilesZipDir.FullName, Path.GetFileName(file)), true);
                    }

                    // Cancellation is checked only after each item, so the item in progress is
                    // finished first.
                    if (cts.IsCancellationRequested)
                    {
                        return new AsyncCompressMultipleResult();
                    }
                }

                string passwordType = null;
                // Encryption passes the type string "3" with no argument to the password lookup;
                // without encryption the null type gives an archive with a null password.
                if (isEncrypto)
                    passwordType = "3";

                // フォルダ圧縮
                var listResult = AsyncCompressSingleFolder(multipleFilesZipDir.FullName, Path.GetDirectoryName(multipleFilesZipDir.FullName), passwordType, null, cts).Result;
                // 圧縮できなかった場合もキャンセル扱いとする
                if (listResult.Status != DialogResult.OK) cts.Cancel();

                // キャンセル
                if (cts.IsCancellationRequested)
                {
                    return new AsyncCompressMultipleResult();
                }

                System.Threading.Thread.Sleep(500);

                // Size is the archive length in bytes, which CompressMultipleWithDivide compares
                // with divideSize.
                var fileInfo = new FileInfo(listResult.FilePath);
                if (isEncrypto)
                {
                    return new AsyncCompressMultipleResult()
                    {
                        ResultFilePath = listResult.FilePath,
                        Size = fileInfo.Length,
                        Password = listResult.Password,
                    };
                }
                else
                {
                    return new AsyncCompressMultipleResult()
                    {
                        ResultFilePath = listResult.FilePath,
                        Size = fileInfo.Length,
                        Password = null,
                    };
                }
            });
        }

        /// <summary>
        /// An instance left at its defaults marks a canceled or failed run.
        /// </summary>
        public class AsyncCompressMultipleResult
        {
            public string Password;
            public string ResultFilePath;
            public long Size;
        }

        /// <summary>
        /// ファイルを分割する処理
        /// </summary>
        /// <param name="inputFilePath"></param>
        /// <returns></returns>
        private static Task<AsyncDivideFileResult> AsyncDivideFile(string inputFilePath, long requestOutputDivideSize, bool isBase64, CancellationTokenSource cts)
        {
            // Splits only when Base64 is requested or the file exceeds the requested size;
            // otherwise the input file alone is the list. FolderPath is the input's directory,
            // which also receives the pieces.
            return Task.Factory.StartNew(() =>
            {
                List<string> outputFiles;

                FileInfo fileInfo = new FileInfo(inputFilePath);
                if (isBase64 || fileInfo.Length > requestOutputDivideSize)
                {
                    outputFiles = DivideFile(inputFilePath, requestOutputDivideSize, isBase64, cts);
                }
                else
                {
                    outputFiles = new List<string>() { inputFilePath };
                }

                var result = new AsyncDivideFileResult();
                result.DivideFileList = outputFiles;
                result.FolderPath = Path.GetDirectoryName(inputFilePath);

                if (isBase64)
                {
                    foreach (var file in outputFiles)
                    {
                        var baseFile = Path.GetFileName(file);
                        // The decoded name is the piece name without its extension. For example,
                        // a.zip.0001.b64 decodes to a.zip.0001.bin when there are several pieces,
                        // or to a.zip.0001.zip when it is the only one.
                        var decodedFile = Path.GetFileNameWithoutExtension(file) + (outputFiles.Count == 1 ? ".zip" : ".bin");
                        result.OSWindowsJoinScript += "certutil -f -decode " + baseFile + " " + decodedFile + "\r\n";
                        result.OSMacJoinScript += "base64 -D " + baseFile + ">" + decodedFile + "\n";
                    }
                }
                // Non-Base64 pieces already end in .bin, so swapping the extension leaves their
                // names unchanged and only the join line is produced.
                if (outputFiles.Count > 1)
                {
                    // The join commands concatenate the .bin pieces in list order. Windows uses
                    // copy /B with "+" between pieces, and Mac uses cat with spaces. Both write
                    // the result to the original archive name.
                    var binaryFiles = outputFiles.Select(f => Path.GetFileNameWithoutExtension(f) + ".bin");
                    var scriptBuilder = new System.Text.StringBuilder();
                    // For pieces a.zip.0001 and a.zip.0002, this yields copy /B
                    // a.zip.0001.bin+a.zip.0002.bin a.zip on Windows and cat a.zip.0001.bin
                    // a.zip.0002.bin>a.zip on Mac.
                    scriptBuilder.Append("*0 " + string.Join("*1", binaryFiles));
                    scriptBuilder.Append("*2" + Path.GetFileName(inputFilePath));
                    result.OSWindowsJoinScript += scriptBuilder.ToString().Replace("*0", "copy /B").Replace("*1", "+").Replace("*2", " ");
                    result.OSMacJoinScript += scriptBuilder.ToString().Replace("*0", "cat").Replace("*1", " ").Replace("*2", ">");
                }
                return result;
            });
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
        private static List<string> DivideFile(string inputFilePath, long requestOutputDivideSize, bool isBase64, CancellationTokenSource cts)
        {
            var outputFiles = new List<string>();
            var inputBlockSize = isBase64 ? 570 : 1024;
            // Base64 of 570 bytes is 760 characters, which makes ten lines of 76 characters. The
            // nine inner CRLFs plus the CRLF written after each block add 20 bytes, so a full
            // block writes 780 bytes. Because 570 is a multiple of 57, every block ends on a line
            // boundary and the blocks join into one continuous encoding.
            var outputBlockSize = isBase64 ? inputBlockSize / 6 * 8 + inputBlockSize / 57 * 2 : inputBlockSize;
            // Base64 pieces are rounded down to whole blocks: a request of 10,000 gives 12 × 780 =
            // 9,360 bytes. A request under 780 becomes 0, so each piece then holds a single block.
            var outputDivideSize = isBase64 ? requestOutputDivideSize / outputBlockSize * outputBlockSize : requestOutputDivideSize;
            var extension = isBase64 ? "b64" : "bin";

            var inputBuffer = new byte[inputBlockSize];
            // int.MaxValue only lets the first pass start; the outer loop ends once a read returns
            // 0 or the token is canceled.
            int readSize = int.MaxValue;

            using (var inputStream = new FileStream(inputFilePath, FileMode.Open, FileAccess.Read))
            {
                for (int p = 0; readSize > 0 && !cts.IsCancellationRequested; p++)
                {
                    // Pieces are named after the full input path with a four-digit counter
                    // starting at 0001, e.g. a.zip.0001.b64.
                    string outputFile = string.Format(inputFilePath + ".{0:D4}." + extension, p + 1);
                    outputFiles.Add(outputFile);
                    using (var outputStream = new FileStream(outputFile, FileMode.Create, FileAccess.Write))
                    {
                        long outputSize = outputDivideSize;

                        // A piece ends once its remaining budget reaches zero or below, so raw
                        // pieces can exceed the request by up to 1023 bytes. For example, a
                        // 10,000-byte request takes ten 1024-byte reads and gives a 10,240-byte
                        // piece.
                        while ((readSize = inputStream.ReadAsync(inputBuffer, 0, inputBuffer.Length).Result) > 0 && !cts.IsCancellationRequested)
                        {
                            byte[] outputBuffer;
                            if (!isBase64)
                            {
                                outputBuffer = inputBuffer;
                                outputStream.WriteAsync(outputBuffer, 0, readSize).Wait();
                                outputSize -= readSize;
                            }
                            else
                            {
                                var base64string = System.Convert.ToBase64String(inputBuffer, 0, readSize, Base64FormattingOptions.InsertLineBreaks);
                                outputBuffer = System.Text.Encoding.ASCII.GetBytes(base64string);
                                outputStream.WriteAsync(outputBuffer, 0, outputBuffer.Length).Wait();
                                // This CRLF keeps the line structure across block boundaries,
                                // because ToBase64String adds no break after its last line.
                                outputStream.WriteByte(13);
                                outputStream.WriteByte(10);
                                outputSize -= outputBuffer.Length + 2;
                            }

                            if (outputSize <= 0)
                                break;
                        }
                    }
                }
            }
            System.Threading.Thread.Sleep(1000);

            // Deletes every subfolder and every file whose name does not end in the piece
            // extension from the input's folder, which includes the input archive itself. This
            // leaves only the pieces there, and it runs after a cancellation as well.
            var folder = Path.GetDirectoryName(inputFilePath);
            foreach (var dir in Directory.GetDirectories(folder))
            {
                Deleter.DeleteDirectory(dir);
            }
            foreach (var file in Directory.GetFiles(folder))
            {
                if (!file.EndsWith(extension))
                {
                    Deleter.DeleteFile(file);
                }
            }
            return outputFiles;
        }

        /// <summary>
        /// Status is OK only on success. On cancel or failure FilePath stays null, while Password
        /// keeps whatever was resolved.
        /// </summary>
        public sealed class AsyncCompressSingleFolderResult
        {
            public string FilePath { get; set; }

            public string Password { get; set; }

            public DialogResult Status { get; set; }
        }

        /// <summary>
        /// The scripts stay null when no decode or join step applies. Windows decode lines end in
        /// CRLF and Mac decode lines end in LF, with the join line appended last.
        /// </summary>
        public sealed class AsyncDivideFileResult
        {
            public string FolderPath { get; set; }

            public List<string> DivideFileList;

            public string OSWindowsJoinScript { get; set; }

            public string OSMacJoinScript { get; set; }
        }
    }
}
