using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Tools.Outlook;
using OutlookCrypto;
using OutlookCryptoCore;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookCrypto.Tests
{
    /// <summary>The add-in loaded once per process on the stand-in Outlook, as OutlookHost loads it.</summary>
    public sealed class AddInFixture : IDisposable
    {
        public AddInFixture()
        {
            ConfigHome = Path.Combine(Path.GetTempPath(), "OutlookCryptoTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ConfigHome);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigHome);
            Application = new Outlook.Application();
            var addIn = new ThisAddIn(new HostFactory(), Application);
            addIn.OnStartup();
            Ribbon = (Ribbon)addIn.CreateRibbonExtensibilityObject();
        }

        public string ConfigHome { get; }
        public Outlook.Application Application { get; }
        public Ribbon Ribbon { get; }

        public Outlook.Folder Folder(Outlook.OlDefaultFolders folder)
        {
            return Application.Session.GetDefaultFolder(folder);
        }

        /// <summary>The mails of a folder whose subject ends with the given text (each test uses its own).</summary>
        public List<Outlook.MailItem> Mails(Outlook.OlDefaultFolders folder, string subject)
        {
            return Folder(folder).Items.Cast<Outlook.MailItem>().Where(m => m.Subject != null && m.Subject.EndsWith(subject)).ToList();
        }

        /// <summary>Puts the settings back to their defaults.</summary>
        public void Reset()
        {
            var defaults = new CryptoSetting();
            foreach (var property in typeof(CryptoSetting).GetProperties().Where(p => p.CanWrite))
            {
                property.SetValue(CryptoSetting.Instance, property.GetValue(defaults));
            }
        }

        public Outlook.MailItem NewMail(string to, string subject, string body, params string[] files)
        {
            var mail = (Outlook.MailItem)Application.CreateItem(Outlook.OlItemType.olMailItem);
            mail.To = to;
            mail.Subject = subject;
            mail.Body = body;
            foreach (var file in files) { mail.Attachments.Add(file); }
            return mail;
        }

        public void Dispose()
        {
            try { Directory.Delete(ConfigHome, true); } catch { }
        }
    }

    /// <summary>Base of the test classes: the shared add-in with default settings, and the test's own UI context.</summary>
    public abstract class AddInTest : IDisposable
    {
        protected readonly AddInFixture addIn;
        private readonly ThreadUiContext ui = new ThreadUiContext();

        protected AddInTest(AddInFixture addIn)
        {
            this.addIn = addIn;
            addIn.Reset();
        }

        public virtual void Dispose()
        {
            ui.Dispose();
        }

        /// <summary>Runs the message loop until done() or the seconds are over.</summary>
        protected static void WaitFor(Func<bool> done, int seconds)
        {
            var until = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
        }
    }

    /// <summary>
    /// Mono's WindowsFormsSynchronizationContext posts to the thread that first used it, so after xunit moves to
    /// another thread the async Shown handlers of FormWait never resume. This one posts to the test's own thread.
    /// </summary>
    internal sealed class ThreadUiContext : SynchronizationContext, IDisposable
    {
        private readonly SynchronizationContext previous = Current;
        private readonly bool autoInstall = WindowsFormsSynchronizationContext.AutoInstall;
        private readonly Control control;

        public ThreadUiContext()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            control = new Control();
            control.CreateControl();
            SetSynchronizationContext(this);
        }

        public override void Post(SendOrPostCallback d, object state) { control.BeginInvoke(d, state); }

        public override void Send(SendOrPostCallback d, object state) { control.Invoke(d, state); }

        public void Dispose()
        {
            SetSynchronizationContext(previous);
            WindowsFormsSynchronizationContext.AutoInstall = autoInstall;
            control.Dispose();
        }
    }

    [CollectionDefinition("AddIn")]
    public sealed class AddInCollection : ICollectionFixture<AddInFixture>
    {
    }

    /// <summary>A ribbon control as Outlook hands it to a callback.</summary>
    public sealed class RibbonControl : Microsoft.Office.Core.IRibbonControl
    {
        public RibbonControl(string id, object context) { Id = id; Context = context; }
        public string Id { get; }
        public dynamic Context { get; }
        public string Tag { get { return null; } }
    }
}
