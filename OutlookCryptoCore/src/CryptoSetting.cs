/*
 * Holds the user settings as one lazily loaded, process-wide instance, stored in CryptoSetting.xml
 * under the application folder. The first access to Instance deserializes that file with
 * XmlSerializer, and falls back to default values when the file is missing or cannot be read.
 * Callers change properties on the shared instance and then call Update to save all of them at
 * once. Instance and Update take the same lock. The Sms classes below are plain serializable data
 * holders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace OutlookCryptoCore
{
    /// <summary>
    /// ユーザー設定(AppFolder.GetRoot() + "CryptoSetting.xml")
    /// </summary>
    public class CryptoSetting
    {
        /// <summary>
        /// Guards both the first creation of instance_ and the writes done by Update, so a save
        /// cannot overlap the initial load.
        /// </summary>
        private static readonly object lock_ = new object();
        private static CryptoSetting instance_;

        /// <summary>
        /// 設定(初回にファイルから読み込む。ファイルが無ければ既定値)
        /// </summary>
        public static CryptoSetting Instance
        {
            get
            {
                lock (lock_)
                {
                    if (instance_ == null)
                    {
                        instance_ = Load();
                    }
                    return instance_;
                }
            }
        }

        private static string GetFilePath()
        {
            return AppFolder.GetRoot() + "CryptoSetting.xml";
        }

        private static CryptoSetting Load()
        {
            string path = GetFilePath();
            if (File.Exists(path))
            {
                try
                {
                    using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        // Properties absent from the XML keep the values from their initializers,
                        // because XmlSerializer constructs the object before filling in members.
                        return (CryptoSetting)new XmlSerializer(typeof(CryptoSetting)).Deserialize(stream);
                    }
                }
                catch (Exception)
                {
                    // 読めない設定ファイルは既定値で置き換える
                }
            }
            return new CryptoSetting();
        }

        /// <summary>
        /// 設定をファイルに書き込む
        /// </summary>
        public void Update()
        {
            lock (lock_)
            {
                // Creates the folder on the first save; the call does nothing when the folder
                // already exists.
                Directory.CreateDirectory(AppFolder.GetRoot());
                // 改行(\r\n)をそのまま読み戻せるよう文字参照で書く
                var settings = new XmlWriterSettings() { Indent = true, NewLineHandling = NewLineHandling.Entitize };
                // Creating the writer from a path replaces any existing settings file rather than
                // appending to it.
                using (var writer = XmlWriter.Create(GetFilePath(), settings))
                {
                    new XmlSerializer(typeof(CryptoSetting)).Serialize(writer, this);
                }
            }
        }

        // ライセンス
        public string LicenseCode { get; set; }
        /// <summary>
        /// Null while no license is active; both deactivation paths reset it to null.
        /// </summary>
        public DateTime? LicenseLastDate { get; set; }

        // 0:送受信とも有効 1:送信のみ 2:受信のみ
        public int FuncEnable { get; set; }

        // 暗号化ルール
        public CryptoEntities CryptoEntities { get; set; } = new CryptoEntities();

        // 受信(解凍先)
        public SavePathEntities SavePathEntities { get; set; } = new SavePathEntities();
        public bool IsEnabledSavePathDefault { get; set; } = true;
        /// <summary>
        /// Defaults to the user's Documents folder, resolved each time a CryptoSetting is
        /// constructed, including during deserialization.
        /// </summary>
        public string DefaultSavePath { get; set; } = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        public bool IsEnabledSavePathDesktop { get; set; } = true;

        // 送信
        public LastSendingConfirmTypes LastSendingConfirmType { get; set; }
        public string BeforeTextForPasswordEMail { get; set; } = "";
        // 0-1:すぐ送信(待ち時間) 2:2分後 3:5分後
        public int SendPasswordTiming { get; set; }
    }

    [Serializable]
    public class SmsSend
    {
        public SmsSend()
        {

        }
        public List<SmsItem> SmsList { get; set; }
        public string Body { get; set; }
        public bool IsCheck { get; set; }
    }

    [Serializable]
    public class SmsItem
    {
        public SmsItem()
        {

        }
        public string Name { get; set; }
        public string Phone { get; set; }
    }

    [Serializable]
    public class SmsSetting
    {
        public SmsSetting()
        {

        }
        public List<string> SearchString { get; set; }
        public string TransferEMail { get; set; }
    }
}
