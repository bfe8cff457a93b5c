/*
 * Imports serial numbers from Excel workbooks into container records through TadbirAPI, and also
 * opens a tree form, an about form and a settings form. The host queries names, commands and
 * permissions, then calls ExecuteCommand. The import command reads optional bill of lading and
 * container ids from the parameter string, lets the user pick workbooks, and runs ImportExcel on
 * each one while a shared progress dialog tracks files and rows. ImportExcel resolves each row's
 * bill of lading, container, merchandise and serial through per-file caches, uses
 * FindOrCreateProperCNArticleId to find a container article with room for one more serial, appends
 * the serial, and writes one log row per visited sheet row. Settings come from the static
 * TalriVelSettings, which ExecuteCommand changes when a context id is present, and the collected
 * log is shown once all files are done.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DotNetPluginCommon;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;

namespace TalriVel
{
    /// <summary>
    /// The constructor stores each new instance in PluginInstance, so that property refers to the
    /// most recently created one. The _ProgressDialog field is state shared by ExecuteCommand and
    /// ImportExcel for the length of one import.
    /// </summary>
    public class TalriVel : ITadbirPluginInterface
    {
        //{A8D1F09D-DCB7-4a4c-84CB-2DDAB48008DB}
        #region private Members

        public const string PluginGuid = "{A8D1F09D-DCB7-4a4c-84CB-2DDAB48008DB}";

        /// <summary>
        /// Command indexes passed by the host. COMMAND_GENERAL selects the about form.
        /// COMMAND_IMPORTCNSERIALS is the only index QueryCommand describes, and it also has a
        /// config form and permission queries. COMMAND_FOMTREE is handled only by ExecuteCommand.
        /// </summary>
        private const int COMMAND_GENERAL                       = -1;
        private const int COMMAND_IMPORTCNSERIALS               = 0;
        private const int COMMAND_FOMTREE                       = 1;

        /// <summary>
        /// Column positions in the log table built by ExecuteCommand. They must match the order in
        /// which those columns are added there, because ImportExcel writes each log row by index.
        /// </summary>
        public const int LOG_CLMN_FILENAME                      = 0;
        public const int LOG_CLMN_SHEET                         = 1;
        public const int LOG_CLMN_ROW                           = 2;
        public const int LOG_CLMN_BILLOFLADING                  = 3;
        public const int LOG_CLMN_CONTAINER                     = 4;
        public const int LOG_CLMN_MERCH                         = 5;
        public const int LOG_CLMN_SERIAL                        = 6;
        public const int LOG_CLMN_RESULT                        = 7;
        public const int LOG_CLMN_ERROR                         = 8;
        public const int LOG_CLMN_USERNAME                      = 9;


        /// <summary>
        /// ExecuteCommand creates this dialog for each import and disposes it afterwards.
        /// ImportExcel calls SetRowProgress on it without a null check, so ImportExcel may only run
        /// while the dialog exists.
        /// </summary>
        ImportProgressForm _ProgressDialog                      = null;

        
        #endregion

        public string GetPluginName()
        {
            return "سفارشات خارجی";
        }

        public string GetPluginDescription()
        {
            return "مجموعه فرمانهای مرتبط با سیستم سفارشات خارجی تدبیر";
        }

        public Guid GetPluginGuid()
        {
            return new Guid(PluginGuid);
        }

        /// <summary>
        /// Only COMMAND_IMPORTCNSERIALS gets text and returns true; every other index,
        /// COMMAND_FOMTREE included, gets empty strings and false. The out parameters must be
        /// assigned on every path, which is why the empty strings are set before returning false.
        /// </summary>
        public bool QueryCommand(int nCommandIndex, out string strCommandText, out string strCommandDesc)
        {
            if (nCommandIndex == COMMAND_IMPORTCNSERIALS)
            {
                strCommandText = "ورود فهرست بسته بندی";
                strCommandDesc = "جهت اجرای این فرمان لازم است روی فرم کانتینر ، " + Environment.NewLine + " دسترسی ایجاد و اصلاح و روی فرم ریز اقلام بارنامه" + Environment.NewLine + "  دسترسی ورود اطلاعات از اکسل داشته باشید. ";
                return true;
            }
            strCommandText = strCommandDesc = "";
            return false;
        }

        /// <summary>
        /// Returns true for the two handled commands, even when the import is cancelled or the
        /// subsystem check fails, and false for any other index. The import runs in this order:
        /// subsystem check, context ids from the parameter, log table, file dialog, then one
        /// ImportExcel call per chosen file.
        /// </summary>
        public bool ExecuteCommand(int nCommandIndex, string strParamater)
        {
            switch (nCommandIndex)
            {
                case COMMAND_IMPORTCNSERIALS:
                    {
                        
                        // Without the subsystem, the import is abandoned after the message, but
                        // true is still returned.
                        if (TadbirAPI.IsSubsystemAvailable(TadbirSubsystem.VELROVIK) == false)
                        {
                            TadbirMessageBox.Show("زیرسیستم سفارشات در تدبیر شما وجود ندارد. فرمانهای پلاگین به درستی کار نخواهند کرد.");
                            return true;
                        }

                        // Each id is -1 when the parameter lacks the tag or its value is not an
                        // integer. For example, a parameter of "[BillOfLading=42][Container=7]"
                        // gives 42 and 7.
                        int nContextBl = FindContextId("BillOfLading", strParamater);
                        int nContextContainer = FindContextId("Container", strParamater);

                        // A bill of lading or container open in the host overrides the settings.
                        // That value is written back into TalriVelSettings, so later runs in the
                        // same session also see it.
                        if (TalriVelSettings.LoadItemNoFromContext)
                        {
                            // A value of -1 means the tag was absent, so the matching setting
                            // stays as configured.
                            if (nContextBl != -1)
                            {
                                TalriVelSettings.LoadBLNoFromExcel = false;
                                TalriVelSettings.BLDefId = nContextBl;
                            }
                            if (nContextContainer != -1)
                            {
                                TalriVelSettings.LoadContainerFromExcel = false;
                                TalriVelSettings.ContainerDefId = nContextContainer;
                            }
                        }

                        // Columns are added in the order of the LOG_CLMN constants, and
                        // ImportExcel writes to them by index, so inserting or reordering a column
                        // here must be matched there. Sheet and row hold integers, and the result
                        // column holds a bool.
                        DataTable dtLog = new DataTable();
                        dtLog.Columns.Add("نام فایل");
                        dtLog.Columns.Add("برگه", typeof(int));
                        dtLog.Columns.Add("سطر", typeof(int));
                        dtLog.Columns.Add("بارنامه");
                        dtLog.Columns.Add("کانتینر");
                        dtLog.Columns.Add("کالا");
                        dtLog.Columns.Add("سریال");
                        dtLog.Columns.Add("بدون ایراد", typeof(bool));
                        dtLog.Columns.Add("ملاحظات");
                        dtLog.Columns.Add("کاربر");

                        using (OpenFileDialog openFile = new OpenFileDialog())
                        {
                            openFile.Filter = "Excel Files (*.xls, *.xlsx)|*.xls;*.xlsx";
                            // Several workbooks may be chosen; each is imported in turn into the
                            // same log table.
                            openFile.Multiselect = true;
                            if (openFile.ShowDialog() == DialogResult.OK)
                            {
                                // A dialog left over from an earlier run is disposed before a new
                                // one is created.
                                if (_ProgressDialog != null)
                                {
                                    _ProgressDialog.Dispose();
                                    _ProgressDialog = null;
                                }
                                _ProgressDialog = new ImportProgressForm();

                                _ProgressDialog.Show();
                                for (int fileCount = 0; fileCount < openFile.FileNames.Length; fileCount++)
                                {
                                    // A false return from SetFileProgress stops the remaining
                                    // files. Files already imported keep their serials and log
                                    // rows.
                                    if (_ProgressDialog.SetFileProgress(fileCount + 1, openFile.FileNames.Length) == false)
                                        break;

                                    string FileName = openFile.FileNames[fileCount];

                                    // With preview on, the settings form is shown for this file
                                    // while the progress dialog is hidden. Any result other than
                                    // OK stops this file and all later ones.
                                    if (TalriVelSettings.ShowPreview)
                                    {
                                        _ProgressDialog.Hide();
                                        using (ConfigureForm frm = new ConfigureForm(FileName))
                                        {
                                            if (frm.ShowDialog() != DialogResult.OK)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    _ProgressDialog.Show();
                                    // The context ids are passed as read from the parameter, even
                                    // when LoadItemNoFromContext left the settings unchanged, so
                                    // the mismatch prompts in ImportExcel still compare against
                                    // them.
                                    ImportExcel(FileName, nContextBl, nContextContainer, dtLog);

                                }
                                // Reached whether the loop ends normally or by break, so the
                                // dialog is disposed in both cases.
                                _ProgressDialog.Dispose();
                                _ProgressDialog = null;
                            }
                        }
                        // The log form appears only when some row was visited. A cancelled file
                        // dialog, or sheets with no rows past RowsToSkip, leave it unshown.
                        if (dtLog.Rows.Count > 0)
                        {
                            using (ImportLogForm frm = new ImportLogForm(dtLog))
                            {
                                frm.ShowDialog();
                            }
                        }
                    }
                    return true;

                // Opens the tree form modally; this command does no subsystem check and no context
                // parsing.
                case COMMAND_FOMTREE:
                    {
                        using (VELROVIKTreeForm frm = new VELROVIKTreeForm())
                        {
                            frm.ShowDialog();
                        }
                    }

                    return true;
            }
            return false;
        }

        /// <summary>
        /// The about form is offered only for COMMAND_GENERAL. ExecuteAbout passes this instance to
        /// the form and returns false for any other index.
        /// </summary>
        public bool DisplaysAbout(int nCommandIndex)
        {
            return nCommandIndex == COMMAND_GENERAL;
        }

        public bool ExecuteAbout(int nCommandIndex)
        {
            if (nCommandIndex == COMMAND_GENERAL)
            {
                using (PluginAboutForm frm = new PluginAboutForm(this))
                {
                    frm.ShowDialog();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Settings are offered only for the import command. ExecuteConfig opens the form without a
        /// file name, unlike the per-file preview in ExecuteCommand.
        /// </summary>
        public bool DisplaysConfig(int nCommandIndex)
        {
            return nCommandIndex == COMMAND_IMPORTCNSERIALS;
        }

        public bool ExecuteConfig(int nCommandIndex)
        {
            if (nCommandIndex == COMMAND_IMPORTCNSERIALS)
            {
                using (ConfigureForm frm = new ConfigureForm())
                {
                    frm.ShowDialog();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fixed string returned to the host as the API version.
        /// </summary>
        public string GetAPIVersion()
        {
            return "7.6.61.0";
        }

        public bool GetDebugMode()
        {
            return false;
        }

        /// <summary>
        /// For the import command, query index 0 requires Create and Edit on the container form,
        /// and index 1 requires LoadFromOtherProvider on the bill of lading detail form. Any other
        /// index or command returns false. The defaults at the top exist because out parameters
        /// must be set on every path, including the false ones.
        /// </summary>
        public bool QueryRequiredPermissions(int nCommandIndex, int nQueryIndex, out TadbirSubsystem nSys, out TadbirForm nForm, out TadbirRight nPermissions)
        {
            nSys = TadbirSubsystem.VELROVIK;
            nForm = TadbirForm.VELROVIK_Container;
            nPermissions = TadbirRight.Read;

            if (nCommandIndex == COMMAND_IMPORTCNSERIALS)
            {
                switch (nQueryIndex)
                {
                    case 0:
                        {
                            nSys = TadbirSubsystem.VELROVIK;
                            nForm = TadbirForm.VELROVIK_Container;
                            nPermissions = TadbirRight.Create | TadbirRight.Edit;
                        }
                        return true;
                    case 1:
                        {
                            nSys = TadbirSubsystem.VELROVIK;
                            nForm = TadbirForm.VELROVIK_BillOfLadingDetail;
                            nPermissions = TadbirRight.LoadFromOtherProvider;
                        }
                        return true;
                    default:
                        break;
                }
            }
            return false;
        }

        #region Singleton Instance

        /// <summary>
        /// Only the constructor sets this, so it points to the last constructed instance.
        /// </summary>
        public static TalriVel PluginInstance
        {
            get;
            private set;
        }

        #endregion
        /// <summary>
        /// The user name is read once here into a 256-character buffer, and every log row this
        /// instance produces carries it.
        /// </summary>
        public TalriVel()
        {
            PluginInstance = this;
            StringBuilder sb = new StringBuilder(256);
            TadbirAPI.GetLoggedOnUserName(sb);
            _LoggedOnUserName = sb.ToString();
        }
        #region Excel

        string _LoggedOnUserName = string.Empty;


        /// <summary>
        /// Imports one workbook into the log table. The file is opened read-only in a hidden Excel
        /// instance, the sheet chosen by TalriVelSettings.SheetIndex is read, and its rows are
        /// handled in order. A failing check writes false and a message into that row's log entry
        /// and moves on to the next row. The dictionaries are lookup caches that live for this one
        /// file, so host lookups repeat per file but not per row. ContextBL and ContextContainer
        /// are -1 when absent; otherwise rows that differ from them trigger a yes/no prompt.
        /// </summary>
        private void ImportExcel(string FileName, int ContextBL, int ContextContainer, DataTable dtLog)
        {
            // Shared by the bill of lading and container mismatch checks. The first mismatch of
            // either kind asks the user once, and that answer then applies to every later mismatch
            // of both kinds in this file.
            bool HasAnotherBL = false;
            bool ImportAnotherBL = true;

            Dictionary<string, int> InvoiceNoToInvoiceId = new Dictionary<string, int>();
            Dictionary<int, int> InvoiceIdToBLId = new Dictionary<int, int>();
            Dictionary<int, string> BLIdToBLNo = new Dictionary<int, string>();

            Dictionary<string, int> BLNoToBLId = new Dictionary<string, int>();
            Dictionary<string, int> ContainerNoToContainerId = new Dictionary<string, int>();
            Dictionary<string, int> MerchToMerchId = new Dictionary<string, int>();

            Dictionary<int, List<int>> MerchIdToKitIds = new Dictionary<int, List<int>>();
            // Keyed by a Point whose X is a bill of lading id and whose Y is a merchandise or kit
            // id. The value is the article id that bill of lading holds for that item; Point
            // serves only as a two-int key.
            Dictionary<Point, int> BLIdMerchIdToArticleId = new Dictionary<Point, int>();
            // For each container, the box ids to try in order, with 0 placed first. Filled once
            // per container, when it is first resolved and linked.
            Dictionary<int, List<int>> ContIdToBoxIds = new Dictionary<int, List<int>>();


            object misValue = System.Reflection.Missing.Value;

            // Excel work runs under en-US culture, while the host API calls below run under the
            // saved original culture, so most of those calls are wrapped in a switch to temp and
            // back. Value2.ToString on a numeric cell uses the current culture, so a cell holding
            // 1.5 is read as "1.5" here.
            var temp = System.Threading.Thread.CurrentThread.CurrentCulture;
            var engCulture = new System.Globalization.CultureInfo("en-US");
            System.Threading.Thread.CurrentThread.CurrentCulture = engCulture;

            //Start Excel and get Application object.
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();

            if (excelApp == null)
            {
                TadbirMessageBox.Show("دسترسی به excel امکان ندارد.");
                return;
            }
            // Excel runs hidden for the whole import; it is quit and released at the end of this
            // method.
            excelApp.Visible = false;
            excelApp.UserControl = true;
            // The third argument opens the workbook read-only. A file that cannot be opened still
            // quits Excel and restores the user's culture before the error goes on.
            Microsoft.Office.Interop.Excel.Workbook wkbook;
            try
            {
                wkbook = excelApp.Application.Workbooks.Open(FileName, misValue, true, misValue, misValue, misValue, misValue, misValue, misValue, true, misValue, misValue, misValue, misValue, misValue);
            }
            catch
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = temp;
                excelApp.Quit();
                Marshal.ReleaseComObject(excelApp);
                throw;
            }

            // SheetIndex is zero-based while Worksheets is one-based, so SheetIndex 0 opens the
            // first sheet. If the sheet does not exist, no row is read and nothing is logged for
            // this file.
            int xlSheetNo = TalriVelSettings.SheetIndex + 1;
            if (xlSheetNo <= wkbook.Worksheets.Count)
            {
                Microsoft.Office.Interop.Excel.Worksheet xlSheet = ((Microsoft.Office.Interop.Excel.Worksheet)wkbook.Worksheets[xlSheetNo]);

                // row_count is the used range's last row, which is past its row count when the
                // used range starts below row 1.
                int row_count = xlSheet.UsedRange.Row + xlSheet.UsedRange.Cells.Rows.Count - 1;
                int col_count = xlSheet.UsedRange.Cells.Columns.Count;

                // Read once per file, so this setting is fixed for all rows of the file.
                bool AutoCreateEntities = TalriVelSettings.AutoCreateEntities;
                // row counts from zero, and RowNum is the one-based Excel row. With RowsToSkip 1
                // and a used range covering rows 1 to 10, row_count is 10 and rows 2 to 10 are
                // read.
                for (int row = TalriVelSettings.RowsToSkip; row < row_count; row++)
                {
                    int RowNum = row + 1;
                    // A false return ends this file's rows; the code after the loop still releases
                    // Excel.
                    if (_ProgressDialog.SetRowProgress(RowNum, row_count) == false)
                        break;

                    // The log row is added before any check, so every visited row appears in the
                    // log whether it succeeds or not; later steps fill in its columns as they go.
                    DataRow dr = dtLog.NewRow();
                    dtLog.Rows.Add(dr);
                    dr[LOG_CLMN_FILENAME] = FileName;
                    dr[LOG_CLMN_SHEET] = xlSheetNo;
                    dr[LOG_CLMN_ROW] = RowNum;
                    dr[LOG_CLMN_USERNAME] = _LoggedOnUserName;

                    string BLNoOrInvoiceNo = "";

                    // Cells are addressed as the column letters plus RowNum, so column "B" and row
                    // 5 give "B5". An empty cell leaves the number as an empty string.
                    if (TalriVelSettings.LoadBLNoFromExcel == true && string.IsNullOrEmpty(TalriVelSettings.BLNoColumn) == false)
                    {
                        try
                        {
                            var BLRange = xlSheet.Cells.get_Range(TalriVelSettings.BLNoColumn + RowNum, TalriVelSettings.BLNoColumn + RowNum);
                            if (BLRange != null)
                            {
                                if (BLRange.Value2 != null)
                                    BLNoOrInvoiceNo = BLRange.Value2.ToString();
                                Marshal.ReleaseComObject(BLRange);
                            }
                        }
                        catch
                        {
                            dr[LOG_CLMN_RESULT] = false;
                            dr[LOG_CLMN_ERROR] = "خطا در دستیابی به ستون بارنامه اکسل";
                            continue;
                        }
                    }

                    int nInvoiceId = 0;
                    // Starts as the configured default bill of lading and is replaced below when
                    // numbers come from Excel.
                    int nBLId = TalriVelSettings.BLDefId;
                    string BLNo = "";
                    StringBuilder sb = new StringBuilder(256);

                    if (TalriVelSettings.LoadBLNoFromExcel == true)
                    {
                        // BLNo mode maps the cell straight to a bill of lading. InvoiceNo mode
                        // maps the cell to an invoice, then the invoice to its bill of lading and
                        // that bill's number. Results are cached so later rows with the same value
                        // skip the host calls. A zero id is not cached, so a missing number is
                        // looked up again on each row that has it.
                        switch (TalriVelSettings.BLSpecifier)
                        {
                            case BLSpecifier.BLNo:
                                BLNo = BLNoOrInvoiceNo;

                                if (!BLNoToBLId.TryGetValue(BLNoOrInvoiceNo, out nBLId))
                                {
                                    System.Threading.Thread.CurrentThread.CurrentCulture = temp;
                                    nBLId = TadbirAPI.VELROVIK_GetBLIdFromBLNo(BLNoOrInvoiceNo);
                                    System.Threading.Thread.CurrentThread.CurrentCulture = engCulture;
                                    if (nBLId != 0)
                                    {
                                        BLIdToBLNo.Add(nBLId, BLNo);
                                        BLNoToBLId.Add(BLNo, nBLId);
                                    }
                                }
                                else
                                {
                                    nBLId = BLNoToBLId[BLNoOrInvoiceNo];
                                    BLNo = BLNoOrInvoiceNo;
                                }
                                // Zero from the host means no such bill of lading; the row is
                                // logged with the number that was tried.
                                if (nBLId == 0)
                                {
                                    dr[LOG_CLMN_RESULT] = false;
                                    dr[LOG_CLMN_BILLOFLADING] = BLNoOrInvoiceNo;
                                    dr[LOG_CLMN_ERROR] = "بارنامه سطر وجود ندارد.";
                                    continue;
                                }

                                break;

                            case BLSpecifier.InvoiceNo:
                                if (!InvoiceNoToInvoiceId.TryGetValue(BLNoOrInvoiceNo, out nInvoiceId))
                                {
                                    System.Threading.Thread.CurrentThread.CurrentCulture = temp;
                                    nInvoiceId = TadbirAPI.VELROVIK_GetInvoiceIdFromInvoiceNo(BLNoOrInvoiceNo);
                                    if (nInvoiceId != 0)
                                    {
                                        nBLId = TadbirAPI.VELROVIK_GetBLIdFromInvoiceId(nInvoiceId);
                                        if (TadbirAPI.VELROVIK_GetBLNoFromBLId(nBLId, sb))
                                            BLNo = sb.ToString();
                                    }
                                    System.Threading.Thread.CurrentThread.CurrentCulture = engCulture;

                                    if (nInvoiceId != 0)
                                    {
                                        InvoiceNoToInvoiceId.Add(BLNoOrInvoiceNo, nInvoiceId);
                                        InvoiceIdToBLId.Add(nInvoiceId, nBLId);
                                        // The indexer is used here instead of Add because several
                                        // invoices may map to one bill of lading, and Add would
                                        // throw on the repeated key.
                                        BLIdToBLNo[nBLId] = BLNo;
                                    }
                                }
                                else
                                {
                                    // On a cache hit, the bill of lading id and number come from
                                    // the entries added when this invoice was first seen.
                                    nBLId = InvoiceIdToBLId[nInvoiceId];
                                    BLNo = BLIdToBLNo[nBLId];
                                }
                                if (nInvoiceId == 0)
                                {
                                    dr[LOG_CLMN_RESULT] = false;
                                    dr[LOG_CLMN_ERROR] = string.Format("صورتحساب سطر '{0}' وجود ندارد.", BLNoOrInvoiceNo);
                                    continue;
                                }

                                break;
                        }
                    }
                    else
                    {
                        // Settings mode: the bill of lading is the fixed BLDefId, and its number
                        // is fetched once per file and cached. A failed fetch caches an empty
                        // number.
                        if (!BLIdToBLNo.TryGetValue(nBLId, out BLNo))
                        {
                            System.Threading.Thread.CurrentThread.CurrentCulture = temp;
                            if (TadbirAPI.VELROVIK_GetBLNoFromBLId(nBLId, sb))
                                BLNo = sb.ToString();
                            else
                                BLNo = "";
                            System.Threading.Thread.CurrentThread.CurrentCulture = engCulture;

                            BLIdToBLNo.Add(nBLId, BLNo);
                            BLNoToBLId.Add(BLNo, nBLId);
                        }
                    }

                    dr[LOG_CLMN_BILLOFLADING] = BLNo;

                    // Only a context bill of lading triggers this check. The first row whose bill
                    // differs asks the user, sharing the flag with the container check below. A No
                    // answer rejects this row and every later differing row.
                    if (ContextBL != -1 && nBLId != ContextBL)
                    {
                        if (HasAnotherBL == false)
                        {
                            if (TadbirMessageBox.Show("بارنامۀ بعضی از سطور فایل انتخاب شده با بارنامۀ جاری متفاوت است. تمایل دارید این سطور هم وارد شوند؟ ", "پرسش", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                            {
                                ImportAnotherBL = true;
                            }
                            else
                            {
                                ImportAnotherBL = false;
                            }
                            HasAnotherBL = true;
                        }
                        if (ImportAnotherBL == false)
                        {
                            dr[LOG_CLMN_RESULT] = false;
                            dr[LOG_CLMN_BILLOFLADING] = BLNo;
                            dr[LOG_CLMN_ERROR] = "بارنامه سطر با بارنامۀ انتخاب شده متفاوت است.";
                            continue;
                        }
                    }

                    string ContainerNo = "";
                    // The container number comes from the row's cell or, when it is not loaded
                    // from Excel, from the configured ContainerDefId. Either way, an empty number
                    // rejects the row.
                    if (TalriVelSettings.LoadContainerFromExcel == true)
                    {
                        try
                        {
                            var ContainerRange = xlSheet.Cells.get_Range(TalriVelSettings.ContainerColumn + RowNum, TalriVelSettings.ContainerColumn + RowNum);
                            if (ContainerRange != null)
                            {
                                if (ContainerRange.Value2 != null)
                                    ContainerNo = ContainerRange.Value2.ToString();
                                Marshal.ReleaseComObject(ContainerRange);
                            }
                        }
                        catch
                        {
                            dr[LOG_CLMN_RESULT] = false;
                            dr[LOG_CLMN_ERROR] = "خطا در دستیابی به ستون کانتینر  اکسل";
                            continue;
                        }
                    }
                    else
                    {
                        TadbirAPI.VELROVIK_GetContainerNoFromContainerId(TalriVelSettings.ContainerDefId, sb);
                        ContainerNo = sb.ToString();
                    }

                    if (string.IsNullOrEmpty(ContainerNo))
                    {
                        dr[LOG_CLMN_RESULT] = false;
                        dr[LOG_CLMN_ERROR] = "کانتینر سطر نامعلوم است.";
                        continue;
                    }
                    dr[LOG_CLMN_CONTAINER] = ContainerNo;

                    // A container seen for the first time is looked up, created when
                    // AutoCreateEntities is set, and linked to this row's bill of lading if it is
                    // not linked already. A failed link sets nBLId to 0, which a check further
                    // down turns into a logged failure. Only a container that is found and linked
                    // is cached, together with its box list, so a failure is retried on the next
                    // row with the same number.
                    int nContainerId = 0;
                    if (!ContainerNoToContainerId.TryGetValue(ContainerNo, out nContainerId))
                    {
                        System.Threading.Thread.CurrentThread.CurrentCulture = temp;
                        nContainerId = TadbirAPI.VELROVIK_GetContainerIdFromContainerNo(ContainerNo);
                        if (nContainerId == 0 & AutoCreateEntities == true)
                        {
                            // NewContainerTypeId from the settings is the type given to containers
                            // created here. Zero back from the host leaves the container
                            // unresolved.
                            nContainerId = TadbirAPI.VELROVIK_CreateContainer(ContainerNo, TalriVelSettings.NewContainerTypeId);
                        }

                        if (nContainerId != 0 && !(TadbirAPI.VELROVIK_IsContainerAssociated(nContainerId, nBLId) || TadbirAPI.VELROVIK_AssociateContainer(nContainerId, nBLId)))
                        {
                            nBLId = 0;
                        }
                        System.Threading.Thread.CurrentThread.CurrentCulture = engCulture;

                        if (nContainerId != 0 && nBLId != 0)
                        {
                            ContainerNoToContainerId.Add(ContainerNo, nContainerId);

                            System.Threading.Thread.CurrentThread.CurrentCulture = temp;
                            // Box 0 is put first, then the container's boxes are fetched by index
                            // n = 0, 1, 2 and so on until the host returns 0. For a container with
                            // boxes 11 and 12, the list is 0, 11, 12.
                            List<int> boxIds = new List<int>();
                            boxIds.Add(0);
                            int boxId = 0;
                            int n = 0;
                            do
                            {
                                boxId = TadbirAPI.VELROVIK_GetNthBoxId(nContainerId, n);
                                if (boxId != 0)
                                {
                                    boxIds.Add(boxId);
                                    n++;
                                }
                            }
                            while (boxId != 0);
                            ContIdToBoxIds.Add(nContainerId, boxIds);
                            System.Threading.Thread.CurrentThread.CurrentCulture = engCulture;
                        }
                    }
                    else
                    {
                        // A cached container was linked to the bill of lading of an earlier row, so
                        // the link to this row's bill of lading is checked, and made, as above.
                        System.Threading.Thread.CurrentThread.CurrentCulture = temp;
                        if (!(TadbirAPI.VELROVIK_IsContainerAssociated(nContainerId, nBLId) || TadbirAPI.VELROVIK_AssociateContainer(nContainerId, nBLId)))
                        {
                            nBLId = 0;
                        }
                        System.Threading.Thread.CurrentThread.CurrentCulture = engCulture;
                    }

                    // The message differs depending on whether a create was attempted.
                    if (nContainerId == 0)
                    {
                        dr[LOG_CLMN_RESULT] = false;
                        if (AutoCreateEntities)
                        {
                            dr[LOG_CLMN_ERROR] = "کانتینر سطر وجود ندارد و تلاش برای ایجاد آن با خطا مواجه شد.";
                        }
                        else
                        {
                            dr[LOG_CLMN_ERROR] = "کانتینر سطر وجود ندارد.";
                        }

                        continue;
                    }


                    // Uses the same prompt logic as the bill of lading check and shares its flag,
                    // so an answer given there also decides container mismatches.
                    if (ContextContainer != -1 && nContainerId != ContextContainer)
                    {
                        if (HasAnotherBL == false)
                        {
                            if (TadbirMessageBox.Show("کانتینر بعضی از سطور فایل انتخاب شده با کانتینر جاری متفاوت است. تمایل دارید این سطور هم وارد شوند؟ ", "پرسش", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                            {
                                ImportAnotherBL = true;
                            }
                            else
                            {
                                ImportAnotherBL = false;
                            }
                            HasAnotherBL = true;
                        }
                        if (ImportAnotherBL == false)
                        {
                            dr[LOG_CLMN_RESULT] = false;
                            dr[LOG_CLMN_CONTAINER] = ContainerNo;
                            dr[LOG_CLMN_ERROR] = "کانتینر سطر با کانتینر انتخاب شده متفاوت است.";
                            continue;
                        }
                    }

                    // This check comes after the container steps because the link to the bill of
                    // lading is made there; zero here means that link failed.
                    if (nBLId == 0)
                    {
                        dr[LOG_CLMN_RESULT] = false;
                        dr[LOG_CLMN_ERROR] = "تلاش برای تخصیص کانتینر به بارنامه با خطا مواجه شد.";
                        continue;
                    }

                    // The merchandise comes from the row's cell, resolved by code, name or barcode
                    // according to MerchSpecifier. Otherwise it is the configured MerchDefId,
                    // whose name becomes the log text and cache key. A cell value already in
                    // MerchToMerchId skips the host lookup.
                    int nMerchId = TalriVelSettings.MerchDefId;
                    string MerchCode = "";
                    if (TalriVelSettings.LoadMerchandiseFromExcel == true)
                    {

                        try
                        {
                            var MerchRange = xlSheet.Cells.get_Range(TalriVelSettings.MerchColumn + RowNum, TalriVelSettings.MerchColumn + RowNum);
                            if (MerchRange != null)
                            {
                                if (MerchRange.Value2 != null)
                                    MerchCode = MerchRange.Value2.ToString();
                                Marshal.ReleaseComObject(MerchRange);
                            }
                        }
                        catch
                        {
                            dr[LOG_CLMN_RESULT] = false;
                            dr[LOG_CLMN_ERROR] = "خطا در دستیابی به ستون کالای  اکسل";
                            continue;
                        }
                        if (string.IsNullOrEmpty(MerchCode))
                        {
                            dr[LOG_CLMN_RESULT] = false;
                            dr[LOG_CLMN_ERROR] = "کالای سطر نامعلوم است.";
                            continue;
                        }
                        if (!MerchToMerchId.TryGetValue(MerchCode, out nMerchId))
                        {
                            switch (TalriVelSettings.MerchSpecifier)
                            {
                                case MerchSpecifier.Code:
                                    System.Threading.Thread.CurrentThread.CurrentCulture = temp;
                                    nMerchId = TadbirAPI.GetMerchandiseIdFromCode(MerchCode);
                                    System.Threading.Thread.CurrentThread.CurrentCulture = engCulture;
                                    break;
                                case MerchSpecifier.Name:
                                    System.Threading.Thread.CurrentThread.CurrentCulture = temp;
                                    nMerchId = TadbirAPI.GetMerchandiseIdFromName(MerchCode);
                                    System.Threading.Thread.CurrentThread.CurrentCulture = engCulture;
                                    break;
                                case MerchSpecifier.Barcode:
                                    nMerchId = TadbirAPI.GetMerchandiseIdFromBarcode(MerchCode);
                                    break;
                            }
                        }
                    }
                    else
                    {
                        System.Threading.Thread.CurrentThread.CurrentCulture = temp;
                        if (TadbirAPI.GetMerchandiseNameFromId(nMerchId, sb))
                            MerchCode = sb.ToString();
                        System.Threading.Thread.CurrentThread.CurrentCulture = engCulture;
                    }

                    dr[LOG_CLMN_MERCH] = MerchCode;
                    
                    int temp_int;
                    // For each new merchandise code, this collects the kits that contain it. Then,
                    // for every row, the article ids that the row's bill of lading holds for the
                    // merchandise and for each kit are looked up, as rows of one file may belong
                    // to other bills of lading. A zero or negative id caches nothing and fails
                    // below.
                    if (nMerchId > 0 && MerchToMerchId.TryGetValue(MerchCode, out temp_int) == false)
                    {
                        MerchToMerchId.Add(MerchCode, nMerchId);

                        System.Threading.Thread.CurrentThread.CurrentCulture = temp;
                        List<int> KitIds = new List<int>();
                        int KitId = 0;
                        int n = 0;
                        do
                        {
                            KitId = TadbirAPI.GetNthKitIdContainingMerchId(nMerchId, n);
                            if (KitId != 0)
                            {
                                KitIds.Add(KitId);
                                n++;
                            }
                        }
                        while (KitId != 0);
                        MerchIdToKitIds.Add(nMerchId, KitIds);
                        System.Threading.Thread.CurrentThread.CurrentCulture = engCulture;
                    }
                    // Article ids are looked up per bill of lading, since the key includes nBLId.
                    // A zero article id is not cached and is fetched again on later rows.
                    if (nMerchId > 0)
                    {
                        System.Threading.Thread.CurrentThread.CurrentCulture = temp;
                        int nArticleId;
                        if (BLIdMerchIdToArticleId.TryGetValue(new Point(nBLId, nMerchId), out nArticleId) == false)
                        {
                            nArticleId = TadbirAPI.VELROVIK_GetBLArticleIdFromMerchId(nBLId, nMerchId);
                            if (nArticleId != 0)
                            {
                                BLIdMerchIdToArticleId.Add(new Point(nBLId, nMerchId), nArticleId);
                            }
                        }

                        // Kits that contain this merchandise are also looked up on this bill of
                        // lading, as candidates for the container article chosen below.
                        foreach (int kitId in MerchIdToKitIds[nMerchId])
                        {
                            if (BLIdMerchIdToArticleId.TryGetValue(new Point(nBLId, kitId), out nArticleId) == false)
                            {
                                nArticleId = TadbirAPI.VELROVIK_GetBLArticleIdFromMerchId(nBLId, kitId);
                                if (nArticleId != 0)
                                {
                                    BLIdMerchIdToArticleId.Add(new Point(nBLId, kitId), nArticleId);
                                }
                            }
                        }
                        System.Threading.Thread.CurrentThread.CurrentCulture = engCulture;
                    }

                    // A zero or negative id rejects the row; such ids were not cached above.
                    if (nMerchId <= 0)
                    {
                        dr[LOG_CLMN_RESULT] = false;
                        dr[LOG_CLMN_ERROR] = "کالای سطر نامعلوم است.";
                        continue;
                    }



                    // A read error on the serial column is not logged on its own. It leaves
                    // SerialNo empty, and the empty check below gives the row its failure message.
                    string SerialNo = "";
                    try
                    {
                        var SerialRange = xlSheet.Cells.get_Range(TalriVelSettings.SerialNoColumn + RowNum, TalriVelSettings.SerialNoColumn + RowNum);
                        if (SerialRange != null)
                        {
                            if (SerialRange.Value2 != null)
                                SerialNo = SerialRange.Value2.ToString();
                            Marshal.ReleaseComObject(SerialRange);
                        }
                    }
                    catch
                    {

                    }
                    if (string.IsNullOrEmpty(SerialNo))
                    {
                        dr[LOG_CLMN_RESULT] = false;
                        dr[LOG_CLMN_ERROR] = "خطا در دستیابی به ستون سریال سطر  اکسل";
                        continue;
                    }

                    dr[LOG_CLMN_SERIAL] = SerialNo;

                    // A serial already recorded for this container and merchandise rejects the
                    // row. The merchandise name is fetched into sb only for the message.
                    System.Threading.Thread.CurrentThread.CurrentCulture = temp;
                    bool SerialExists = TadbirAPI.VELROVIK_IsSerialInUse(SerialNo, nContainerId, nMerchId);
                    System.Threading.Thread.CurrentThread.CurrentCulture = engCulture;
                    if (SerialExists)
                    {
                        System.Threading.Thread.CurrentThread.CurrentCulture = temp;
                        TadbirAPI.GetMerchandiseNameFromId(nMerchId, sb);
                        System.Threading.Thread.CurrentThread.CurrentCulture = engCulture;
                        dr[LOG_CLMN_RESULT] = false;
                        dr[LOG_CLMN_ERROR] = string.Format("سریال '{0}' پیش  تر در کانتینر '{1}' برای کالای '{2}' ثبت شده است.", SerialNo, ContainerNo, sb.ToString());
                        continue;
                    }

                    // Descriptions read from Excel are passed as strings. The configured DescDef
                    // instead has its Persian yeh replaced by the Arabic yeh and is converted to
                    // bytes by SamanConverter, and UsePersianEncoding then picks the byte overload
                    // of VELROVIK_AppendSerialNo. An empty description cell keeps DescDef as a
                    // plain string.
                    string SerialDesc = TalriVelSettings.DescDef;
                    byte[] SerialDescUnicode = null;
                    bool UsePersianEncoding = false;
                    if (TalriVelSettings.LoadDescriptionFromExcel == true)
                    {
                        try
                        {
                            var DescRange = xlSheet.Cells.get_Range(TalriVelSettings.SerialDescriptionColumn + RowNum, TalriVelSettings.SerialDescriptionColumn + RowNum);
                            if (DescRange != null)
                            {
                                if (DescRange.Value2 != null)
                                    SerialDesc = DescRange.Value2.ToString();
                                Marshal.ReleaseComObject(DescRange);
                            }
                        }
                        catch
                        {
                            dr[LOG_CLMN_RESULT] = false;
                            dr[LOG_CLMN_ERROR] = "خطا در دستیابی به ستون شرح سطر  اکسل";
                            continue;
                        }
                    }
                    else
                    {
                        SerialDesc = SerialDesc.Replace('ی', 'ي');
                        SerialDescUnicode = new SPPC.CPConverter.SamanConverter().UnicodeToSaman(SerialDesc);
                        UsePersianEncoding = true;
                    }

                    // kitIds holds candidate bill of lading article ids, and merchIds holds the
                    // matching merchandise or kit id at the same index. The merchandise's own
                    // article comes first, if it has one, followed by each containing kit that has
                    // an article on this bill of lading. For example, merchandise 50 with article
                    // 900 and kit 70 with article 901 give [900, 901] and [50, 70].
                    List<int> kitIds = new List<int>();
                    List<int> merchIds = new List<int>();
                    int tempArticleId;
                    if (BLIdMerchIdToArticleId.TryGetValue(new Point(nBLId, nMerchId), out tempArticleId))
                    {
                        kitIds.Add(tempArticleId);
                        merchIds.Add(nMerchId);
                    }
                    foreach (int kitId in MerchIdToKitIds[nMerchId])
                    {
                        if (BLIdMerchIdToArticleId.TryGetValue(new Point(nBLId, kitId), out tempArticleId))
                        {
                            kitIds.Add(tempArticleId);
                            merchIds.Add(kitId);
                        }
                    }

                    // With no candidate, the row cannot be placed in the container.
                    if (kitIds.Count == 0)
                    {
                        dr[LOG_CLMN_RESULT] = false;
                        dr[LOG_CLMN_ERROR] = "کالای سطر در بارنامه مرتبط درج نشده است و جز کیت متناظری نیز نیست.";
                        continue;
                    }

                    // merchId receives the bill of lading article id of the merchandise itself, or
                    // 0 when it has none. The loop below compares each candidate with it.
                    int articleId = 0;
                    int merchId = 0;
                    if (!BLIdMerchIdToArticleId.TryGetValue(new Point(nBLId, nMerchId), out merchId))
                    {
                        merchId = 0;
                    }

                    System.Threading.Thread.CurrentThread.CurrentCulture = temp;
                    // Boxes are tried in list order, box 0 first, and within each box the
                    // candidates are tried in order; the first non-zero article id ends both
                    // loops. A candidate equal to the merchandise's own article is passed with kit
                    // 0, and the others with their kit id. In the example above, 900 is tried as
                    // kit 0 and 901 as kit 70.
                    foreach (int boxId in ContIdToBoxIds[nContainerId])
                    {
                        for (int i = 0; i < kitIds.Count; i++)
                        {
                            articleId = FindOrCreateProperCNArticleId(AutoCreateEntities, nBLId, nContainerId, nMerchId, articleId, kitIds[i] == merchId ? 0 : merchIds[i], boxId);
                            if (articleId != 0)
                                break;
                        }
                        if (articleId != 0)
                            break;
                    }
                    System.Threading.Thread.CurrentThread.CurrentCulture = engCulture;
                    // Zero means no box and candidate gave an article with room for another
                    // serial.
                    if (articleId == 0)
                    {
                        dr[LOG_CLMN_ERROR] = "سطر متناظر در کانتینر پیدا نشد یا قابل درج نیست.";
                        dr[LOG_CLMN_RESULT] = false;
                        continue;
                    }

                    int retVal;

                    System.Threading.Thread.CurrentThread.CurrentCulture = temp;
                    if (UsePersianEncoding)
                    {
                        retVal = TadbirAPI.VELROVIK_AppendSerialNo(nContainerId, articleId, SerialNo, SerialDescUnicode);
                    }
                    else
                    {
                        retVal = TadbirAPI.VELROVIK_AppendSerialNo(nContainerId, articleId, SerialNo, SerialDesc);
                    }
                    System.Threading.Thread.CurrentThread.CurrentCulture = engCulture;

                    // A zero return from the host marks the append as failed; any other value
                    // counts as success.
                    if (retVal == 0)
                    {
                        dr[LOG_CLMN_ERROR] = "تلاش برای درج سریال با خطا مواجه شد.";
                        dr[LOG_CLMN_RESULT] = false;
                    }
                    else
                    {
                        dr[LOG_CLMN_RESULT] = true;
                        continue;
                    }
                }
                // The sheet is released only when it existed. The workbook and Excel are released
                // below in either case, after the original culture is restored.
                Marshal.ReleaseComObject(xlSheet);
            }
            System.Threading.Thread.CurrentThread.CurrentCulture = temp;

            Marshal.ReleaseComObject(wkbook);
            excelApp.Quit();
            Marshal.ReleaseComObject(excelApp);
            excelApp = null;
            // The forced collection follows the release of the Excel objects, so remaining COM
            // wrappers created during the import can be finalized.
            GC.Collect();

        }
        /// <summary>
        /// Extracts the integer between "[name=" and the next ']' in the host's parameter string.
        /// Returns -1 when the tag, the closing bracket or a valid integer is missing. For
        /// "[Container=7]", the value starts at index 11, ']' is found at 12, and "7" parses to 7.
        /// A real value of -1 cannot be told apart from absence.
        /// </summary>
        private int FindContextId(string strContextName, string strParameter)
        {
            string BLDef = "[" + strContextName + "=";
            int BLVal = strParameter.IndexOf(BLDef);
            if (BLVal == -1)
            {
                return -1;
            }
            BLVal += BLDef.Length;
            int BLValEnd = strParameter.IndexOf(']', BLVal + 1);
            if (BLValEnd == -1)
            {
                return -1;
            }
            int BLValInt;
            if (int.TryParse(strParameter.Substring(BLVal, BLValEnd - BLVal), out BLValInt))
            {
                return BLValInt;
            }
            return -1;
        }
        /// <summary>
        /// Converts a zero-based column index to Excel letters: 0 gives A and 25 gives Z. For 26,
        /// the recursion on 26 / 26 - 1 = 0 gives the prefix A, and 26 % 26 adds A, for AA. 701
        /// gives ZZ. Subtracting one keeps the prefix zero-based as well.
        /// </summary>
        public static string ColumnIndexToColumnHeader(int ColumnIndex)
        {
            string strResult = "";
            if (ColumnIndex > ('z' - 'a'))
            {
                strResult = ColumnIndexToColumnHeader((ColumnIndex / ('z' - 'a' + 1)) - 1);
            }
            strResult += (char)((ColumnIndex % (('z' - 'a' + 1)) + 'A'));
            return strResult;
        }

        /// <summary>
        /// Returns a container article for this box, bill of lading, merchandise and kit that can
        /// take one more serial, or 0. An existing article is looked up first. With
        /// AutoCreateEntities and a positive assignable amount, a missing one is inserted with
        /// amount 1. If every unit already has a serial, automatic mode raises the amount by one
        /// when the assignable maximum allows it; otherwise 0 is returned. For example, amount 3
        /// with 3 serials and a maximum of 5 sets the amount to 4. The first lookup replaces the
        /// CNArticleId argument.
        /// </summary>
        private static int FindOrCreateProperCNArticleId(bool bAutoCreateEntities, int BLId, int ContainerId, int MerchId, int CNArticleId, int KitId, int BoxId)
        {
            CNArticleId = TadbirAPI.VELROVIK_GetCNArticleIdFromBLMerchKit(ContainerId, BoxId, BLId, MerchId, KitId);

            if (CNArticleId == 0 & bAutoCreateEntities == true && (int)TadbirAPI.VELROVIK_CNGetMaxAssignableAmount(ContainerId, BoxId, KitId, MerchId, BLId) > 0)
            {
                CNArticleId = TadbirAPI.VELROVIK_InsertCNArticle(ContainerId, BoxId, BLId, MerchId, KitId, 1);
            }

            if (CNArticleId != 0)
            {
                int amount = (int)TadbirAPI.VELROVIK_GetCNArticleAmount(ContainerId, CNArticleId);
                int serialedCount = TadbirAPI.VELROVIK_GetSerialedAmountOfCNArticle(ContainerId, CNArticleId);
                // The article is kept whenever the serial count differs from the amount; only a
                // full article goes through the growth step.
                if (serialedCount == amount)
                {
                    if (bAutoCreateEntities == true)
                    {
                        if (TadbirAPI.VELROVIK_CNGetMaxAssignableAmount(ContainerId, BoxId, KitId, MerchId, BLId) >= serialedCount + 1)
                        {
                            if (!TadbirAPI.VELROVIK_SetCNArticleAmount(ContainerId, BoxId, BLId, MerchId, KitId, serialedCount + 1))
                            {
                                CNArticleId = 0;
                            }
                        }
                        else
                        {
                            CNArticleId = 0;
                        }
                    }
                    else
                    {
                        CNArticleId = 0;
                    }
                }
            }
            return CNArticleId;
        }

        #endregion
    }
}
