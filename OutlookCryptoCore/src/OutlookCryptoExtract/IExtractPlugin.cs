namespace OutlookCryptoExtract
{
    /// <summary>
    /// 解凍プラグイン(PlugInフォルダのDLLが実装する)
    /// </summary>
    public interface IExtractPlugin
    {
        /// <summary>
        /// 対象のファイル拡張子(".PDF"など大文字)
        /// </summary>
        string[] GetTargetFileExtensions();
    }
}
