using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace RUIAN.Tests
{
    /// <summary>
    /// Answers the modal windows the code under test opens, from a background thread, while the
    /// test thread is blocked in ShowDialog / MessageBox.Show. Under Mono a message box is a Form
    /// (MessageBox+MessageBoxForm) listed in Application.OpenForms; each one is answered with the
    /// given result and its text kept in Texts. A handler may deal with other forms: it runs on the
    /// form's own thread and returns true when it has dealt with the form.
    /// Use: using (var windows = new ModalWindows()) { ...code that shows message boxes... }
    /// </summary>
    public sealed class ModalWindows : IDisposable
    {
        private readonly DialogResult _answer;
        private readonly Func<Form, bool> _handler;
        private readonly HashSet<Form> _handled = new HashSet<Form>();
        private readonly Thread _thread;
        private volatile bool _stop;

        /// <summary>
        /// Texts of the message boxes answered so far.
        /// </summary>
        public readonly List<string> Texts = new List<string>();

        public ModalWindows(DialogResult answer = DialogResult.OK, Func<Form, bool> handler = null)
        {
            _answer = answer;
            _handler = handler;
            _thread = new Thread(Run) { IsBackground = true };
            _thread.Start();
        }

        private void Run()
        {
            while (!_stop)
            {
                Thread.Sleep(100);
                Form[] forms;
                try
                {
                    forms = Application.OpenForms.Cast<Form>().ToArray();
                }
                catch (InvalidOperationException)
                {
                    continue; // the collection changed while being copied
                }
                foreach (Form form in forms)
                {
                    if (_handled.Contains(form) || !form.Visible || !form.IsHandleCreated)
                        continue;
                    if (form.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
                    {
                        _handled.Add(form);
                        string text = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                        lock (Texts)
                            Texts.Add(text);
                        form.BeginInvoke(new Action(() => form.DialogResult = _answer));
                    }
                    else if (_handler != null && (bool)form.Invoke(_handler, form))
                    {
                        _handled.Add(form);
                    }
                }
            }
        }

        public void Dispose()
        {
            _stop = true;
            _thread.Join();
        }
    }
}
