using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RUIANLibrary
{
    /// <summary>
    /// Modal progress window that runs one worker method on a BackgroundWorker. ShowDialog returns
    /// OK only when the worker ended without setting e.Cancel and without an exception, Abort
    /// otherwise.
    /// </summary>
    public partial class ProgressInfoForm : Form
    {
        private DoWorkEventHandler _workerMethod;
        private object _argument;

        public ProgressInfoForm()
        {
            InitializeComponent();
            Text = Properties.Resources.STR_APPNAME;
        }

        public void Init(string strCaption, ProgressBarStyle style, bool bTopMost, bool bSilent)
        {
            Init(strCaption, string.Empty, style, bTopMost, bSilent);
        }

        /// <summary>
        /// bTopMost keeps the window above the others; bSilent keeps it out of sight.
        /// </summary>
        public void Init(string strCaption, string strDetail, ProgressBarStyle style, bool bTopMost, bool bSilent)
        {
            label_Caption.Text = strCaption;
            label_Detail.Text = strDetail;
            progressBar1.Style = style;
            TopMost = bTopMost;
            if (bSilent)
                Opacity = 0;
        }

        public DoWorkEventHandler SET_WORKER_METHOD
        {
            set { _workerMethod = value; }
        }

        /// <summary>
        /// Keeps the argument for the worker, which starts when the dialog is shown.
        /// </summary>
        public void StartProgress(object argument)
        {
            _argument = argument;
        }

        private void ProgressInfoForm_Shown(object sender, EventArgs e)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += _workerMethod;
            worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            worker.RunWorkerAsync(_argument);
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DialogResult = (e.Error == null && !e.Cancelled) ? DialogResult.OK : DialogResult.Abort;
        }
    }
}
