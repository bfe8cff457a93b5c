/*
 * Lets the user set up how serial rows are imported from an Excel workbook: it previews a sample
 * sheet and chooses where each field comes from. On load, LoadSettings copies TalriVelSettings
 * into the controls, turns stored default ids into display text through TadbirAPI, and fills the
 * container type combo. With a preview file, LoadFile then reads the sheet names and the chosen
 * sheet through Excel interop into grdExcel, whose column headers become the items of the five
 * column combos. cmbSampleSheet, numSampleSheet and numInputSheet stay in step through their
 * change events. On OK, SaveSettings writes the controls back into TalriVelSettings; the active
 * tab is stored on any close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DotNetPluginCommon;
using SPPC.CPConverter;
using Excel = Microsoft.Office.Interop.Excel;

namespace TalriVel
{
    public partial class ConfigureForm : Form
    {
        #region Private fields

        /// <summary>
        /// Path given to the constructor; when not empty it selects preview mode. In that mode the
        /// file is loaded on start, browsing is disabled, btnOK_Click validates the column choices,
        /// and FillContainerTypeNames may disable OK.
        /// </summary>
        private string _PreviewFile;
        /// <summary>
        /// Id of the default merchandise, or -1 for none, as the reset handler sets it;
        /// LoadSettings always overwrites the initial 0.
        /// </summary>
        private int _SelectedMerchId;
        private int _SelectedBLId;
        private int _SelectedContainerId;
        /// <summary>
        /// Maps a container type id to its item index in cmbNewContainerType, so that LoadSettings
        /// can reselect the stored type.
        /// </summary>
        private Dictionary<int, int> _dicContainerIdToOrder = new Dictionary<int, int>();
        /// <summary>
        /// Reverse of the map above: combo index to container type id, used by SaveSettings. Both
        /// maps are filled only by FillContainerTypeNames and never cleared.
        /// </summary>
        private Dictionary<int, int> _dicContainerOrderToId = new Dictionary<int, int>();

        #endregion

        #region Constructors

        /// <summary>
        /// No preview file: the form opens for plain editing of settings, and OK skips the column
        /// checks.
        /// </summary>
        public ConfigureForm() : this(string.Empty)
        {
        }

        public ConfigureForm(string PreviewFile)
        {
            InitializeComponent();
            _PreviewFile = PreviewFile;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// LoadSettings must run before LoadFile, because LoadFile reads numInputSheet to pick
        /// which sheet to show.
        /// </summary>
        private void ConfigureForm_Load(object sender, EventArgs e)
        {
            LoadSettings();

            if (!TadbirAPI.IsSubsystemAvailable(TadbirSubsystem.Order))
            {
                TadbirMessageBox.Show("زیرسیستم سفارشات در تدبیر شما وجود ندارد. فرمانهای پلاگین به درستی کار نخواهند کرد.");
            }

            if (!string.IsNullOrEmpty(_PreviewFile))
            {
                // DoEvents lets the wait cursor appear before the blocking Excel work starts.
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();

                LoadFile(_PreviewFile);

                this.Cursor = Cursors.Default;
                // The preview file is fixed for this session, so choosing or editing another path
                // is turned off.
                btnLoadSample.Enabled = false;
                txtSampleFilePath.ReadOnly = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Checks run only in preview mode. Each failure sets DialogResult to None, which
            // cancels the OK result the designer assigned to btnOK and keeps the form open.
            // Returning early also skips SaveSettings. Only non-empty text is required; the text
            // is not matched against the grid headers.
            if (!string.IsNullOrEmpty(_PreviewFile))
            {
                if (string.IsNullOrEmpty(cmbSerialExcel.Text))
                {
                    TadbirMessageBox.Show("لطفاً ستون سریال را مشخص کنید.");
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }

                // Exactly one bill-of-lading source is required: a column when reading from Excel,
                // otherwise a picked default number.
                if (rdBLExcel.Checked)
                {
                    if (string.IsNullOrEmpty(cmbBLExcel.Text))
                    {
                        TadbirMessageBox.Show("لطفاً ستون بارنامه یا صورتحساب را مشخص کنید.");
                        this.DialogResult = System.Windows.Forms.DialogResult.None;
                        return;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(txtDefBLNo.Text))
                    {
                        TadbirMessageBox.Show("لطفاً بارنامۀ پیش‌فرض را مشخص کنید.");
                        this.DialogResult = System.Windows.Forms.DialogResult.None;
                        return;
                    }
                }

                if (rdMerchandiseExcel.Checked && string.IsNullOrEmpty(cmbMerchExcel.Text))
                {
                    TadbirMessageBox.Show("لطفاً ستون کالا را مشخص کنید.");
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
                if (rdContainerfExcel.Checked && string.IsNullOrEmpty(cmbContainerExecl.Text))
                {
                    TadbirMessageBox.Show("لطفاً ستون کانتینر را مشخص کنید.");
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
                if (rdDescExcel.Checked && string.IsNullOrEmpty(cmbDescExcel.Text))
                {
                    TadbirMessageBox.Show("لطفاً ستون ملاحظات را مشخص کنید.");
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
            }

            // Reached only when every check passed, or at once outside preview mode.
            SaveSettings();
        }

        /// <summary>
        /// Copies every control into TalriVelSettings. It runs only from an accepted OK, so Cancel
        /// and Escape leave the settings untouched.
        /// </summary>
        private void SaveSettings()
        {
            TalriVelSettings.ShowPreview = chkShowPreview.Checked;
            TalriVelSettings.LimitSampleFileRows = chkLimitSamplePreview.Checked;
            TalriVelSettings.SampleFilePreviewLimit = (int)numLimitSamplePreview.Value;

            // The sheet is stored zero-based; LoadSettings adds the 1 back. For example, input
            // sheet 2 is stored as SheetIndex 1.
            TalriVelSettings.SheetIndex = (int)numInputSheet.Value - 1;
            TalriVelSettings.RowsToSkip = (int)numSkipRows.Value;
            TalriVelSettings.LoadItemNoFromContext = chkLoadItemsFromContext.Checked;

            TalriVelSettings.LoadBLNoFromExcel = rdBLExcel.Checked;
            TalriVelSettings.BLNoColumn = cmbBLExcel.Text;
            // The combo index is cast straight to the enum, so the item order must match
            // BLSpecifier's numeric values; the same holds for MerchSpecifier below.
            TalriVelSettings.BLSpecifier = (BLSpecifier)cmbBLProperty.SelectedIndex;
            TalriVelSettings.BLDefId = _SelectedBLId;

            TalriVelSettings.SerialNoColumn = cmbSerialExcel.Text;

            TalriVelSettings.LoadMerchandiseFromExcel = rdMerchandiseExcel.Checked;
            TalriVelSettings.MerchDefId = _SelectedMerchId;
            TalriVelSettings.MerchColumn = cmbMerchExcel.Text;
            TalriVelSettings.MerchSpecifier = (MerchSpecifier)cmbMerchProperty.SelectedIndex;

            TalriVelSettings.LoadContainerFromExcel = rdContainerfExcel.Checked;
            TalriVelSettings.ContainerColumn = cmbContainerExecl.Text;
            TalriVelSettings.ContainerDefId = _SelectedContainerId;
            TalriVelSettings.AutoCreateEntities = chkFillItems.Checked;
            int containerTypeId;
            // With no type selected (index -1) the lookup fails, and the stored NewContainerTypeId
            // keeps its previous value.
            if (_dicContainerOrderToId.TryGetValue(cmbNewContainerType.SelectedIndex, out containerTypeId))
            {
                TalriVelSettings.NewContainerTypeId = containerTypeId;
            }

            TalriVelSettings.LoadDescriptionFromExcel = rdDescExcel.Checked;
            TalriVelSettings.SerialDescriptionColumn = cmbDescExcel.Text;
            TalriVelSettings.DescDef = txtDefDesc.Text;
        }

        /// <summary>
        /// NumericUpDown.Value throws when given a number outside its range. So the stored preview
        /// limit must lie in 1..100, and the stored SheetIndex must lie in -1..9999.
        /// </summary>
        private void LoadSettings()
        {
            tabFields.SelectedIndex = TalriVelSettings.LastActiveFieldTab;

            chkShowPreview.Checked = TalriVelSettings.ShowPreview;
            chkLimitSamplePreview.Checked = TalriVelSettings.LimitSampleFileRows;
            numLimitSamplePreview.Value = TalriVelSettings.SampleFilePreviewLimit;

            numInputSheet.Value = TalriVelSettings.SheetIndex + 1;
            numSkipRows.Value = TalriVelSettings.RowsToSkip;
            chkLoadItemsFromContext.Checked = TalriVelSettings.LoadItemNoFromContext;
            chkFillItems.Checked = TalriVelSettings.AutoCreateEntities;

            StringBuilder Buffer = new StringBuilder(256);
            // Both buttons of each pair are set explicitly. Setting one radio to false does not
            // check its partner; only setting one to true unchecks the others.
            rdBLExcel.Checked = TalriVelSettings.LoadBLNoFromExcel;
            rdBLDefault.Checked = !rdBLExcel.Checked;
            cmbBLExcel.Text = TalriVelSettings.BLNoColumn;
            cmbBLProperty.SelectedIndex = (int)TalriVelSettings.BLSpecifier;
            _SelectedBLId = TalriVelSettings.BLDefId;
            // -1 means no default bill of lading. The number text is filled only when the lookup
            // succeeds, otherwise the box stays as it was.
            if (_SelectedBLId != -1)
            {
                if (TadbirAPI.VELROVIK_GetBLNoFromBLId(_SelectedBLId, Buffer))
                {
                    txtDefBLNo.Text = Buffer.ToString();
                }
            }

            cmbSerialExcel.Text = TalriVelSettings.SerialNoColumn;        

            rdMerchandiseExcel.Checked = TalriVelSettings.LoadMerchandiseFromExcel;
            rdMerchandiseAuto.Checked = !rdMerchandiseExcel.Checked;
            _SelectedMerchId = TalriVelSettings.MerchDefId;
            if (_SelectedMerchId != -1)
            {
                if (TadbirAPI.GetMerchandiseCodeFromId(_SelectedMerchId, Buffer))
                {
                    // Setting this text raises txtDefMerchCode_TextChanged, which looks up and
                    // shows the merchandise name.
                    txtDefMerchCode.Text = Buffer.ToString();
                }
            }
            cmbMerchExcel.Text = TalriVelSettings.MerchColumn;
            cmbMerchProperty.SelectedIndex = (int)TalriVelSettings.MerchSpecifier;

            rdContainerfExcel.Checked = TalriVelSettings.LoadContainerFromExcel;
            rdContainerDefault.Checked = !rdContainerfExcel.Checked;
            _SelectedContainerId = TalriVelSettings.ContainerDefId;
            if (_SelectedContainerId != -1)
            {
                if (TadbirAPI.VELROVIK_GetContainerNoFromContainerId(_SelectedContainerId, Buffer))
                {
                    txtDefContainerNo.Text = Buffer.ToString();
                }
            }
            cmbContainerExecl.Text = TalriVelSettings.ContainerColumn;
            // Fills the type list and selects item 0 first; the stored type then overrides that
            // choice when its id is among the listed types.
            FillContainerTypeNames();
            int containerOrder;
            if (_dicContainerIdToOrder.TryGetValue(TalriVelSettings.NewContainerTypeId, out containerOrder))
            {
                cmbNewContainerType.SelectedIndex = containerOrder;
            }

            rdDescExcel.Checked = TalriVelSettings.LoadDescriptionFromExcel;
            cmbDescExcel.Text = TalriVelSettings.SerialDescriptionColumn;
            txtDefDesc.Text = TalriVelSettings.DescDef;

            // Runs every enable rule once more. A radio's CheckedChanged does not fire when a
            // loaded value equals the designer default, so some control states would otherwise not
            // be updated.
            EnableRdBtnRelatedItems();
        }

        private void EnableSampleSheetRelatedControls(bool enable)
        {
            // Turns the sheet picker, the order box and the grid on or off together; LoadIntoGrid
            // turns them on after a successful read.
            lblSampleSheet.Enabled = cmbSampleSheet.Enabled = lblSampleOrder.Enabled = numSampleSheet.Enabled = grdExcel.Enabled = enable;
        }

        private void btnLoadSample_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog OpenDialog = new OpenFileDialog())
            {
                // Starts the dialog at the current path. Cancelling the dialog leaves the file,
                // grid and combos unchanged.
                OpenDialog.FileName = txtSampleFilePath.Text;
                OpenDialog.Filter = "Excel Files (*.xls, *.xlsx)|*.xls;*.xlsx";
                if (OpenDialog.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    Application.DoEvents();

                    LoadFile(OpenDialog.FileName);

                    this.Cursor = Cursors.Default;
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Shows the path, then loads the sheet names and selects a sheet, which in turn loads the
        /// grid.
        /// </summary>
        private void LoadFile(string FileName)
        {
            txtSampleFilePath.Text = FileName;

            try
            {
                // If numInputSheet is 0, the combo index becomes -1, so no sheet is selected and
                // the grid is not reloaded.
                LoadSheetNames(txtSampleFilePath.Text);

                // Setting SelectedIndex raises cmbSampleSheet_SelectedIndexChanged, which loads
                // that sheet into the grid. The input sheet number is 1-based, the combo index
                // zero-based. An input sheet past the file's last sheet shows the last one.
                cmbSampleSheet.SelectedIndex = Math.Min((int)numInputSheet.Value, cmbSampleSheet.Items.Count) - 1;
            }
            catch (FileNotFoundException ex)
            {
                // Only FileNotFoundException is caught, and a message appears only when the
                // missing file is the Excel interop assembly. Other missing files are silently
                // ignored, and all other exceptions reach the caller.
                if (ex.FileName.IndexOf("Microsoft.Office.Interop.Excel") != -1)
                {
                    TadbirMessageBox.Show("Please check Microsoft Office 2007 and its interop assemblies are properly installed on your system.");
                }
            }
        }

        /// <summary>
        /// Lists the workbook's sheet names in cmbSampleSheet and caps numSampleSheet at the sheet
        /// count. The workbook is opened read-only in a hidden Excel instance that is quit before
        /// returning.
        /// </summary>
        private void LoadSheetNames(string FilePath)
        {
            object missingValue = System.Reflection.Missing.Value;
            CultureInfo instCulture = Thread.CurrentThread.CurrentCulture;
            // The en-US culture is in effect while Excel is created and the workbook is opened.
            // The thread's own culture returns before the sheet names are read, and again in
            // finally.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Excel.Application excelApp = new Excel.Application();
            if (excelApp == null)
            {
                TadbirMessageBox.Show("دسترسی به excel امکان ندارد.");
                return;
            }

            excelApp.Visible = false;
            excelApp.UserControl = true;
            Excel.Workbook xlWorkBook = null;
            // The cleanup runs even when opening or reading the workbook throws, so the hidden
            // Excel instance is still quit and the thread's culture restored.
            try
            {
                xlWorkBook = excelApp.Application.Workbooks.Open(FilePath, missingValue, true, missingValue, missingValue,
                                                                 missingValue, missingValue, missingValue,
                                                                 missingValue, true, missingValue, missingValue,
                                                                 missingValue, missingValue, missingValue);

                // The old names are cleared only after Open succeeds, so a failed open keeps the
                // previous list.
                cmbSampleSheet.Items.Clear();
                Thread.CurrentThread.CurrentCulture = instCulture;
                if (xlWorkBook.Worksheets.Count > 0)
                {
                    for (int i = 0; i < xlWorkBook.Worksheets.Count; i++)
                    {
                        // Worksheets are indexed from 1 in interop, hence i + 1. Each sheet's COM
                        // reference is released straight after its name is read.
                        Excel.Worksheet wSheet = (Excel.Worksheet)xlWorkBook.Worksheets[i + 1];
                        cmbSampleSheet.Items.Add(wSheet.Name);
                        Marshal.ReleaseComObject(wSheet);
                    }
                    // Keeps the order box within the real sheets, so that
                    // cmbSampleSheet_SelectedIndexChanged can always assign SelectedIndex + 1 to
                    // it.
                    numSampleSheet.Maximum = xlWorkBook.Worksheets.Count;
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = instCulture;
                if (xlWorkBook != null)
                    Marshal.ReleaseComObject(xlWorkBook);

                // Quitting and releasing the application and workbook, then forcing a collection,
                // ends the hidden Excel instance even on failure.
                excelApp.Quit();
                Marshal.ReleaseComObject(excelApp);
                excelApp = null;
                GC.Collect();
            }
        }

        /// <summary>
        /// Reads one sheet cell by cell into a string DataTable bound to grdExcel; limit -1 reads
        /// every used row. SheetNumber is 1-based, and a number past the last sheet leaves the grid
        /// unchanged. The column combos are refreshed and the sheet controls enabled unless an
        /// exception escapes.
        /// </summary>
        private void LoadIntoGrid(string FilePath, int SheetNumber, int limit = -1)
        {
            object missingValue = System.Reflection.Missing.Value;
            CultureInfo instCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Excel.Application excelApp = new Excel.Application();
            if (excelApp == null)
            {
                TadbirMessageBox.Show("دسترسی به excel امکان ندارد.");
                return;
            }

            excelApp.Visible = false;
            excelApp.UserControl = true;
            Excel.Workbook xlWorkBook = null;
            // As in LoadSheetNames, the cleanup runs even when opening or reading the
            // workbook throws.
            try
            {
                xlWorkBook = excelApp.Application.Workbooks.Open(FilePath, missingValue, true, missingValue, missingValue,
                                                                 missingValue, missingValue, missingValue,
                                                                 missingValue, true, missingValue, missingValue,
                                                                 missingValue, missingValue, missingValue);
                if (SheetNumber <= xlWorkBook.Worksheets.Count)
                {
                    Excel.Worksheet wSheet = (Excel.Worksheet)xlWorkBook.Worksheets[SheetNumber];
                    // The grid starts at A1, so it reaches the used range's last row and column
                    // even when the used range starts below row 1 or right of column A.
                    int rows = wSheet.UsedRange.Row + wSheet.UsedRange.Cells.Rows.Count - 1;
                    if (limit != -1)
                    {
                        // With limit 100 and a used range ending at row 250, only rows 1..100 are
                        // read.
                        rows = Math.Min(rows, limit);
                    }
                    // For example, a used range B3:D10 gives rows 3 + 8 - 1 = 10 and cols 2 + 3 -
                    // 1 = 4, so the grid covers A1:D10.
                    int cols = wSheet.UsedRange.Column + wSheet.UsedRange.Cells.Columns.Count - 1;

                    DataTable tbl = new DataTable();
                    for (int c = 0; c < cols; c++)
                    {
                        // The grid's column names are the sheet's letter headers. The column
                        // combos later take these names as their items.
                        string hdr = TalriVel.ColumnIndexToColumnHeader(c);
                        tbl.Columns.Add(hdr, typeof(string));
                    }

                    for (int r = 0; r < rows; r++)
                    {
                        tbl.Rows.Add(tbl.NewRow());
                    }

                    for (int r = 0; r < rows; r++)
                    {
                        for (int c = 0; c < cols; c++)
                        {
                            string hdr = TalriVel.ColumnIndexToColumnHeader(c);
                            int rc = r + 1;
                            // Builds an A1-style address from the column header and the 1-based
                            // row, and fetches that single cell.
                            Excel.Range range = wSheet.Cells.get_Range(hdr + rc, hdr + rc);
                            // A numeric cell whose number format contains any of the letters m, y
                            // or d, in either case, is treated as a date. Its OLE Automation value
                            // is shown as MM/dd/yyyy. A format such as "General" or "0.00"
                            // contains none of them and keeps the plain number text.
                            if ((range.Value2 != null) && range.Value2.GetType() == typeof(double) && range.NumberFormat != null && range.NumberFormat.ToString().IndexOfAny("mMyYdD".ToCharArray()) != -1)
                            {
                                tbl.Rows[r][c] = DateTime.FromOADate(range.Value2).ToString("MM/dd/yyyy");
                            }
                            else
                            {
                                // An empty cell becomes an empty string, so every grid cell holds
                                // text.
                                tbl.Rows[r][c] = range.Value2 == null ? "" : range.Value2.ToString();
                            }

                            Marshal.ReleaseComObject(range);
                        }
                    }
                    Marshal.ReleaseComObject(wSheet);

                    grdExcel.DataSource = tbl;
                    for (int col = 0; col < cols; col++)
                    {
                        // Sorting is turned off so the grid rows stay in sheet order, matching the
                        // row numbers.
                        grdExcel.Columns[col].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = instCulture;
                if (xlWorkBook != null)
                    Marshal.ReleaseComObject(xlWorkBook);

                excelApp.Quit();
                Marshal.ReleaseComObject(excelApp);
                excelApp = null;
                GC.Collect();
            }

            // Runs after the finally block, so the combos are refilled from whichever columns the
            // grid holds now.
            LoadExcelComboboxesItems();

            EnableSampleSheetRelatedControls(true);
        }

        private void chkLimitSamplePreview_CheckedChanged(object sender, EventArgs e)
        {
            numLimitSamplePreview.Enabled = chkLimitSamplePreview.Checked;
        }

        /// <summary>
        /// Setting numSampleSheet raises numSampleSheet_ValueChanged. That handler sees the value
        /// already matching the selection and does not reselect, so no loop forms. The preview row
        /// limit applies only while its box is checked.
        /// </summary>
        private void cmbSampleSheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSampleFilePath.Text) && (cmbSampleSheet.SelectedIndex != -1))
            {
                numSampleSheet.Value = cmbSampleSheet.SelectedIndex + 1;
                LoadIntoGrid(txtSampleFilePath.Text, cmbSampleSheet.SelectedIndex + 1, chkLimitSamplePreview.Checked ? (int)numLimitSamplePreview.Value : -1);
            }
        }

        private void numSampleSheet_ValueChanged(object sender, EventArgs e)
        {
            // The sample sheet chosen here also becomes the input sheet that SaveSettings stores.
            numInputSheet.Value = numSampleSheet.Value;
            if ((cmbSampleSheet.Items.Count > 0) && (numSampleSheet.Value != cmbSampleSheet.SelectedIndex + 1))
            {
                // For example, typing 3 while sheet 1 is selected selects index 2, and
                // cmbSampleSheet_SelectedIndexChanged then loads sheet 3 into the grid.
                cmbSampleSheet.SelectedIndex = (int)numSampleSheet.Value - 1;
            }
        }

        #region Excel comboboxes

        /// <summary>
        /// Gives all five column combos the same list of grid headers.
        /// </summary>
        private void LoadExcelComboboxesItems()
        {
            foreach (ComboBox cmb in new[] { cmbBLExcel, cmbMerchExcel, cmbContainerExecl, cmbDescExcel, cmbSerialExcel })
            {
                LoadExcelComboBoxItems(cmb);
            }
        }

        /// <summary>
        /// Replaces the items with the grid's column headers but keeps the text already typed or
        /// loaded. An empty grid returns false and leaves the items untouched.
        /// </summary>
        private bool LoadExcelComboBoxItems(ComboBox cmb)
        {
            if (grdExcel.ColumnCount == 0)
            {
                return false;
            }
            string saveCboText = cmb.Text;
            cmb.Items.Clear();
            foreach (DataGridViewColumn col in grdExcel.Columns)
            {
                cmb.Items.Add(col.HeaderText);
            }
            cmb.Text = saveCboText;
            return true;
        }

        #endregion

        #region Merchandise related functionality

        private void btnSelectMerch_Click(object sender, EventArgs e)
        {
            StringBuilder MerchName = new StringBuilder(256);
            StringBuilder MerchCode = new StringBuilder(256);
            // -1 means the selection was cancelled, so the previous default stays.
            int MerchId = TadbirAPI.DoSelectMerchandise(MerchName, MerchCode, false, false);
            if (MerchId != -1)
            {
                // Setting the code raises txtDefMerchCode_TextChanged, which refreshes the
                // displayed name.
                txtDefMerchCode.Text = MerchCode.ToString();
                _SelectedMerchId = MerchId;
            }
        }

        private void txtDefMerchCode_TextChanged(object sender, EventArgs e)
        {
            StringBuilder MerchName = new StringBuilder(256);
            // An empty code after a reset, or an unknown code, clears the name box.
            if (TadbirAPI.GetMerchandiseNameFromCode(txtDefMerchCode.Text, MerchName))
            {
                txtMerchName.Text = MerchName.ToString();
            }
            else
            {
                txtMerchName.Text = "";
            }
        }

        #endregion

        #region BL related functionality

        private void btnSelectBL_Click(object sender, EventArgs e)
        {
            StringBuilder BillofLadingNo = new StringBuilder(256);
            // -1 means nothing was picked, so the previous bill of lading is kept.
            int BillofLadingId = TadbirAPI.DoSelectBillOfLading(BillofLadingNo);
            if (BillofLadingId != -1)
            {
                txtDefBLNo.Text = BillofLadingNo.ToString();
                _SelectedBLId = BillofLadingId;
            }
        }
        #endregion

        private void ConfigureForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including Cancel and Escape, unlike SaveSettings. LoadSettings
            // restores the tab on the next open.
            TalriVelSettings.LastActiveFieldTab = tabFields.SelectedIndex; 
        }

        private void btnSelectContainer_Click(object sender, EventArgs e)
        {
            StringBuilder ConatinerNo = new StringBuilder(256);
            // -1 means nothing was picked, so the previous container is kept.
            int ConatinerId = TadbirAPI.DoSelectContainer(ConatinerNo);
            if (ConatinerId != -1)
            {
                txtDefContainerNo.Text = ConatinerNo.ToString();
                _SelectedContainerId = ConatinerId;
            }
        }

        private void btnSelectCabinet_Click(object sender, EventArgs e)
        {
            StringBuilder CabinetName = new StringBuilder(256);
            if (string.IsNullOrEmpty(txtDefContainerNo.Text))
            {
                TadbirMessageBox.Show(Properties.Resources.SelectContainer);
                return;
            }
        }

        private void ConfigureForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void btnResetMerch_Click(object sender, EventArgs e)
        {
            // -1 is the "no default" marker that SaveSettings stores and LoadSettings checks
            // before any lookup.
            _SelectedMerchId = -1;
            txtDefMerchCode.Text = "";
        }

        private void btnResetBL_Click(object sender, EventArgs e)
        {
            _SelectedBLId = -1;
            txtDefBLNo.Text = "";
        }

        private void btnResetContainer_Click(object sender, EventArgs e)
        {
            _SelectedContainerId = -1;
            txtDefContainerNo.Text = "";
        }

        private void btnMapFields_Click(object sender, EventArgs e)
        {
            // The grid has one column for each sheet column from A, so its column count is passed
            // on: a last header "AB" gives 28. An empty grid passes 0.
            using (MapToExcelForm frm = new MapToExcelForm(grdExcel.ColumnCount))
            {
                // After OK, the five column combos are filled again from the column settings held
                // in TalriVelSettings.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    cmbBLExcel.Text = TalriVelSettings.BLNoColumn;
                    cmbMerchExcel.Text = TalriVelSettings.MerchColumn;
                    cmbContainerExecl.Text = TalriVelSettings.ContainerColumn;
                    cmbDescExcel.Text = TalriVelSettings.SerialDescriptionColumn;
                    cmbSerialExcel.Text = TalriVelSettings.SerialNoColumn;
                }
            }
        }
        #region Enable/Disable radio button related controls

        private void rdBLNoExcel_CheckedChanged(object sender, EventArgs e)
        {
            EnableBLRelatedItems();
        }

        private void rdMerchandiseExcel_CheckedChanged(object sender, EventArgs e)
        {
            EnableMerchRelatedItems();
        }

        private void rdContainerExcel_CheckedChanged(object sender, EventArgs e)
        {
            // The auto-create rule reads chkFillItems.Enabled, so it must run after the container
            // rule has updated it.
            EnableContainerRelatedItems();
            EnableAutoCreateRelatedItems();
        }

        private void rdDescExcel_CheckedChanged(object sender, EventArgs e)
        {
            EnableDescriptionRelatedItems();
        }

        private void chkFillItems_CheckedChanged(object sender, EventArgs e)
        {
            EnableAutoCreateRelatedItems();
        }

        /// <summary>
        /// Applies every radio-driven enable rule at once. The auto-create rule comes last because
        /// it depends on the container rule.
        /// </summary>
        private void EnableRdBtnRelatedItems()
        {
            EnableBLRelatedItems();
            EnableMerchRelatedItems();
            EnableContainerRelatedItems();
            EnableDescriptionRelatedItems();
            EnableAutoCreateRelatedItems();
        }

        private void EnableDescriptionRelatedItems()
        {
            cmbDescExcel.Enabled = rdDescExcel.Checked;
            txtDefDesc.Enabled = rdDescAuto.Checked;
        }

        private void EnableContainerRelatedItems()
        {   
            // Creating missing entities is offered only when containers come from an Excel column;
            // the picked default container needs the opposite radio.
            chkFillItems.Enabled = cmbContainerExecl.Enabled = rdContainerfExcel.Checked;
            txtDefContainerNo.Enabled = btnSelectContainer.Enabled = btnResetContainer.Enabled = rdContainerDefault.Checked;
        }

        private void EnableMerchRelatedItems()
        {
            // The property combo describes what the Excel column holds, so it follows the Excel
            // radio.
            lblMerchProperty.Enabled = cmbMerchExcel.Enabled = cmbMerchProperty.Enabled = rdMerchandiseExcel.Checked;
            txtDefMerchCode.Enabled = btnSelectMerch.Enabled = btnResetMerch.Enabled = txtMerchName.Enabled = rdMerchandiseAuto.Checked;
        }

        private void EnableBLRelatedItems()
        {
            lblBLProperty.Enabled = cmbBLExcel.Enabled = cmbBLProperty.Enabled = rdBLExcel.Checked;
            txtDefBLNo.Enabled = btnSelectBL.Enabled = btnResetBL.Enabled = rdBLDefault.Checked;
        }

        private void EnableAutoCreateRelatedItems()
        {
            // The new-container type is enabled only when the checkbox is both enabled and
            // checked.
            lblNewContainerType.Enabled = cmbNewContainerType.Enabled = chkFillItems.Enabled && chkFillItems.Checked;
        }

        #endregion

        /// <summary>
        /// Lists the container type names in cmbNewContainerType and records the index/id pairs in
        /// both maps. The maps are added to, never cleared, so this is meant to run once per form;
        /// LoadSettings is its only caller.
        /// </summary>
        private void FillContainerTypeNames()
        {
            List<string> containerTypeNames = new List<string>();

            int containerTypeCount = TadbirAPI.VELROVIK_GetContainerTypesCount();
            // With no container types the combo stays empty, and in preview mode OK is disabled.
            if (containerTypeCount == 0)
            {
                if (!string.IsNullOrEmpty(_PreviewFile))
                {
                    btnOK.Enabled = false;
                }
                TadbirMessageBox.Show("لطفاً حداقل یک نوع کانتینر تعریف کنید");
            }

            StringBuilder Buffer = new StringBuilder(256);

            SamanConverter conv = new SamanConverter();
            bool isLatin = TadbirAPI.IsTadbirInLatinMode();
            
            for (int i = 0; i < containerTypeCount; i++)
            {
                int containerTypeId = TadbirAPI.VELROVIK_GetNthContainerTypeId(i);

                // Types whose name lookup fails are skipped, so combo indices stay contiguous. For
                // example, ids 7, 9 and 12 with the lookup failing for 9 give index 0 for 7 and
                // index 1 for 12.
                if (TadbirAPI.VELROVIK_GetContainerTypeName(containerTypeId, Buffer))
                {
                    _dicContainerOrderToId.Add(containerTypeNames.Count, containerTypeId);
                    _dicContainerIdToOrder.Add(containerTypeId, containerTypeNames.Count);
                    // In Latin mode the name is encoded with code page 1252 and the bytes are
                    // passed through SamanToUnicode; otherwise the text is used as it is.
                    containerTypeNames.Add(isLatin ? conv.SamanToUnicode(Encoding.GetEncoding(1252).GetBytes(Buffer.ToString())) : Buffer.ToString());
                }
            }

            cmbNewContainerType.Items.Clear();
            cmbNewContainerType.Items.AddRange(containerTypeNames.ToArray());
            if (cmbNewContainerType.Items.Count > 0)
            {
                // Item 0 is selected by default; LoadSettings may then select the stored type
                // instead.
                cmbNewContainerType.SelectedIndex = 0;
            }
        }

        #endregion
    }
}
