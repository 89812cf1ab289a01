using System;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Windows.Forms;

namespace RUIANLibrary
{
    /// <summary>
    /// Downloads one exchange file (a .zip archive) from URL to the zip path and unpacks its XML
    /// to exactly the xml path the readers use. DownloadAndUnpack works without a window and
    /// throws on failure; ShowDialog does the same in a window and returns OK or Abort.
    /// </summary>
    public partial class DownloadInfoForm : Form
    {
        private string _strZipPath;
        private string _strName;
        private string _strXmlPath;

        public string URL { get; set; }

        public DownloadInfoForm(string strZipPath, string strName, string strUrl, string strXmlPath, bool bSilent)
        {
            InitializeComponent();
            Text = Properties.Resources.STR_APPNAME;
            _strZipPath = strZipPath;
            _strName = strName;
            _strXmlPath = strXmlPath;
            URL = strUrl;
            if (bSilent)
                Opacity = 0;
        }

        public void DownloadAndUnpack()
        {
            Download(null);
            Unpack();
        }

        private void Download(BackgroundWorker worker)
        {
            WebRequest request = WebRequest.Create(URL);
            using (WebResponse response = request.GetResponse())
            using (ProgressStream stream = new ProgressStream(response.GetResponseStream()))
            using (FileStream file = File.Create(_strZipPath))
            {
                byte[] buffer = new byte[65536];
                int len;
                while ((len = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    file.Write(buffer, 0, len);
                    if (worker != null)
                        worker.ReportProgress(0, stream.BytesRead);
                }
            }
        }

        /// <summary>
        /// Extracts the archive's XML entry (the first one, when there are more), replacing an
        /// older file.
        /// </summary>
        private void Unpack()
        {
            using (ZipArchive archive = ZipFile.OpenRead(_strZipPath))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    if (entry.Name.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                    {
                        entry.ExtractToFile(_strXmlPath, true);
                        return;
                    }
                }
            }
            throw new InvalidDataException(_strZipPath);
        }

        private void DownloadInfoForm_Shown(object sender, EventArgs e)
        {
            label_Url.Text = Properties.Resources.STR_DOWNLOADING + ": " + URL;
            label_Bytes.Text = _strName;
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.DoWork += (s, args) => { Download(worker); Unpack(); };
            worker.ProgressChanged += (s, args) => label_Bytes.Text = _strName + ": " + args.UserState + " B";
            worker.RunWorkerCompleted += (s, args) => DialogResult = args.Error == null ? DialogResult.OK : DialogResult.Abort;
            worker.RunWorkerAsync();
        }
    }
}
