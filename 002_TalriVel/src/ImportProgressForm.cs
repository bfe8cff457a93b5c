using System;
using System.Windows.Forms;

namespace TalriVel
{
    /// <summary>
    /// Shows the progress of an import over the files and over the rows of the current file.
    /// </summary>
    public partial class ImportProgressForm : Form
    {
        private bool _Cancelled;

        public ImportProgressForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false once the user has pressed Cancel.
        /// </summary>
        public bool SetFileProgress(int nFile, int nFileCount)
        {
            return SetProgress(prgFiles, lblFiles, "فایل", nFile, nFileCount);
        }

        public bool SetRowProgress(int nRow, int nRowCount)
        {
            return SetProgress(prgRows, lblRows, "سطر", nRow, nRowCount);
        }

        private bool SetProgress(ProgressBar bar, Label label, string caption, int n, int count)
        {
            bar.Maximum = Math.Max(count, 1);
            bar.Value = Math.Min(Math.Max(n, 0), bar.Maximum);
            label.Text = string.Format("{0} {1} از {2}", caption, n, count);
            Application.DoEvents();
            return !_Cancelled;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _Cancelled = true;
        }
    }
}
