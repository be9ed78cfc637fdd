using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace OutlookCryptoCore
{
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
