using System;
using System.Windows.Forms;

namespace OutlookCrypto
{
    public interface IFormWait : IDisposable
    {
        event FormClosedEventHandler FormClosed;
        void Show();
        FormStartPosition StartPosition { get; set; }
        bool IsCanceled { get; }
    }
}
