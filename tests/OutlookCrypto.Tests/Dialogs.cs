using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace OutlookCrypto.Tests
{
    /// <summary>
    /// Answers the dialogs and message boxes that a job opens, in order, from a Windows Forms timer that runs in
    /// their message loop. Each step waits for a visible form it has not handled yet.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        private readonly Queue<Func<Form, bool>> steps = new Queue<Func<Form, bool>>();
        private readonly HashSet<Form> handled = new HashSet<Form>();
        private readonly Timer timer = new Timer { Interval = 100 };

        public Dialogs()
        {
            timer.Tick += (s, e) => Step();
            timer.Start();
        }

        /// <summary>The texts of the message boxes answered so far.</summary>
        public List<string> Messages { get; } = new List<string>();

        public bool Done { get { return steps.Count == 0; } }

        /// <summary>Answers the next form of type T.</summary>
        public Dialogs Then<T>(Action<T> answer) where T : Form
        {
            steps.Enqueue(form =>
            {
                if (!(form is T)) { return false; }
                answer((T)form);
                return true;
            });
            return this;
        }

        /// <summary>Answers the next message box with the button whose text is given ("OK", "Yes", "No").</summary>
        public Dialogs ThenMessageBox(string button)
        {
            steps.Enqueue(form =>
            {
                if (form.GetType().Name != "MessageBoxForm") { return false; }
                Messages.Add(MessageText(form));
                Click(form, button);
                return true;
            });
            return this;
        }

        public static void Click(Control parent, string text)
        {
            var button = Find<Button>(parent).First(b => b.Text.Replace("&", "") == text);
            button.PerformClick();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static IEnumerable<T> Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T) { yield return (T)child; }
                foreach (var grandChild in Find<T>(child)) { yield return grandChild; }
            }
        }

        private static string MessageText(Form form)
        {
            var field = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return field == null ? null : (string)field.GetValue(form);
        }

        private void Step()
        {
            if (steps.Count == 0) { return; }
            var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !handled.Contains(f));
            if (form == null) { return; }
            handled.Add(form);
            timer.Stop();
            try
            {
                if (steps.Peek()(form)) { steps.Dequeue(); }
            }
            finally
            {
                timer.Start();
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
