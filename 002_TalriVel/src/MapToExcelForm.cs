/*
 * Builds a dialog of five editable column pickers, each listing the headers of the sheet's
 * columns. It shows the columns saved in TalriVelSettings, and on OK writes each picker's text
 * back to them.
 */
using System;
using System.Windows.Forms;

namespace TalriVel
{
    /// <summary>
    /// Chooses the Excel column of each imported field, starting from TalriVelSettings; OK saves
    /// them back to TalriVelSettings.
    /// </summary>
    public partial class MapToExcelForm : Form
    {
        public MapToExcelForm(int nColumnCount)
        {
            InitializeComponent();

            // Every picker gets the same list: for nColumnCount 3 it holds the headers for indexes
            // 0, 1 and 2, and for 0 the lists stay empty.
            foreach (ComboBox cmb in new[] { cmbBLColumn, cmbContainerColumn, cmbMerchColumn, cmbSerialColumn, cmbDescColumn })
            {
                for (int c = 0; c < nColumnCount; c++)
                {
                    cmb.Items.Add(TalriVel.ColumnIndexToColumnHeader(c));
                }
            }
            cmbBLColumn.Text = TalriVelSettings.BLNoColumn;
            cmbContainerColumn.Text = TalriVelSettings.ContainerColumn;
            cmbMerchColumn.Text = TalriVelSettings.MerchColumn;
            cmbSerialColumn.Text = TalriVelSettings.SerialNoColumn;
            cmbDescColumn.Text = TalriVelSettings.SerialDescriptionColumn;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Text is saved as typed or picked, so an empty picker stores an empty string.
            TalriVelSettings.BLNoColumn = cmbBLColumn.Text;
            TalriVelSettings.ContainerColumn = cmbContainerColumn.Text;
            TalriVelSettings.MerchColumn = cmbMerchColumn.Text;
            TalriVelSettings.SerialNoColumn = cmbSerialColumn.Text;
            TalriVelSettings.SerialDescriptionColumn = cmbDescColumn.Text;
        }
    }
}
