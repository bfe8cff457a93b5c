using System;
using System.Data;
using System.Windows.Forms;

namespace TalriVel
{
    /// <summary>
    /// Shows the import log, one row per processed Excel row, read-only.
    /// </summary>
    public partial class ImportLogForm : Form
    {
        public ImportLogForm(DataTable dtLog)
        {
            InitializeComponent();
            grdLog.DataSource = dtLog;
        }

        private void ImportLogForm_Shown(object sender, EventArgs e)
        {
            grdLog.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }
    }
}
