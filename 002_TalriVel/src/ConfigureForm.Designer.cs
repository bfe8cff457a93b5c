using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalriVel
{
    partial class ConfigureForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox grpExcelFile;
        private PictureBox pbxExcel;
        private Button btnLoadSample;
        private TextBox txtSampleFilePath;
        private Label lblSamplePath;
        private ComboBox cmbSampleSheet;
        private Label lblSampleSheet;
        private DataGridView grdExcel;
        private NumericUpDown numLimitSamplePreview;
        private CheckBox chkLimitSamplePreview;
        private Button btnOK;
        private Button btnCancel;
        private GroupBox grpInputSheet;
        private NumericUpDown numInputSheet;
        private Label lblInputSheet;
        private NumericUpDown numSkipRows;
        private Label lblSkipRows;
        private GroupBox grpFields;
        private Panel pnlMain;
        private NumericUpDown numSampleSheet;
        private Label lblSampleOrder;
        private Button btnMapFields;
        private ToolTip toolTip;
        private CheckBox chkShowPreview;
        private TabControl tabFields;
        private TabPage pageBillOfLading;
        private Panel pnlBillOfLading;
        private PictureBox pbxBillOfLading;
        private GroupBox grpBLSource;
        private RadioButton rdBLExcel;
        private ComboBox cmbBLExcel;
        private TabPage pageMerch;
        private Panel pnlMerchandise;
        private PictureBox pbxMerch;
        private GroupBox grpMerch;
        private Button btnResetMerch;
        private TextBox txtMerchName;
        private ComboBox cmbMerchExcel;
        private RadioButton rdMerchandiseExcel;
        private Button btnSelectMerch;
        private TextBox txtDefMerchCode;
        private RadioButton rdMerchandiseAuto;
        private TabPage pageContainer;
        private Panel pnlContainer;
        private GroupBox grpContainer;
        private Button btnResetContainer;
        private ComboBox cmbContainerExecl;
        private RadioButton rdContainerfExcel;
        private Button btnSelectContainer;
        private TextBox txtDefContainerNo;
        private RadioButton rdContainerDefault;
        private PictureBox pbxContainer;
        private TabPage pageDesc;
        private Panel pnlDesc;
        private GroupBox grpDesc;
        private ComboBox cmbDescExcel;
        private RadioButton rdDescExcel;
        private TextBox txtDefDesc;
        private RadioButton rdDescAuto;
        private PictureBox pbxDesc;
        private Button btnResetBL;
        private Button btnSelectBL;
        private TextBox txtDefBLNo;
        private RadioButton rdBLDefault;
        private TabPage pageSerial;
        private Panel pnlSerial;
        private GroupBox grpSerial;
        private Label lblSerialExcelColumn;
        private ComboBox cmbSerialExcel;
        private PictureBox pbxSerial;
        private ComboBox cmbMerchProperty;
        private Label lblMerchProperty;
        private PictureBox pbxShip;
        private ComboBox cmbBLProperty;
        private Label lblBLProperty;
        private CheckBox chkFillItems;
        private ComboBox cmbNewContainerType;
        private Label lblNewContainerType;
        private CheckBox chkLoadItemsFromContext;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureForm));
            this.grpExcelFile = new System.Windows.Forms.GroupBox();
            this.chkShowPreview = new System.Windows.Forms.CheckBox();
            this.btnMapFields = new System.Windows.Forms.Button();
            this.numSampleSheet = new System.Windows.Forms.NumericUpDown();
            this.lblSampleOrder = new System.Windows.Forms.Label();
            this.numLimitSamplePreview = new System.Windows.Forms.NumericUpDown();
            this.chkLimitSamplePreview = new System.Windows.Forms.CheckBox();
            this.cmbSampleSheet = new System.Windows.Forms.ComboBox();
            this.lblSampleSheet = new System.Windows.Forms.Label();
            this.grdExcel = new System.Windows.Forms.DataGridView();
            this.btnLoadSample = new System.Windows.Forms.Button();
            this.txtSampleFilePath = new System.Windows.Forms.TextBox();
            this.lblSamplePath = new System.Windows.Forms.Label();
            this.pbxExcel = new System.Windows.Forms.PictureBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpInputSheet = new System.Windows.Forms.GroupBox();
            this.numSkipRows = new System.Windows.Forms.NumericUpDown();
            this.lblSkipRows = new System.Windows.Forms.Label();
            this.numInputSheet = new System.Windows.Forms.NumericUpDown();
            this.lblInputSheet = new System.Windows.Forms.Label();
            this.grpFields = new System.Windows.Forms.GroupBox();
            this.pbxShip = new System.Windows.Forms.PictureBox();
            this.tabFields = new System.Windows.Forms.TabControl();
            this.pageBillOfLading = new System.Windows.Forms.TabPage();
            this.pnlBillOfLading = new System.Windows.Forms.Panel();
            this.chkLoadItemsFromContext = new System.Windows.Forms.CheckBox();
            this.pbxBillOfLading = new System.Windows.Forms.PictureBox();
            this.grpBLSource = new System.Windows.Forms.GroupBox();
            this.cmbBLProperty = new System.Windows.Forms.ComboBox();
            this.lblBLProperty = new System.Windows.Forms.Label();
            this.btnResetBL = new System.Windows.Forms.Button();
            this.btnSelectBL = new System.Windows.Forms.Button();
            this.txtDefBLNo = new System.Windows.Forms.TextBox();
            this.rdBLDefault = new System.Windows.Forms.RadioButton();
            this.rdBLExcel = new System.Windows.Forms.RadioButton();
            this.cmbBLExcel = new System.Windows.Forms.ComboBox();
            this.pageContainer = new System.Windows.Forms.TabPage();
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.grpContainer = new System.Windows.Forms.GroupBox();
            this.cmbNewContainerType = new System.Windows.Forms.ComboBox();
            this.lblNewContainerType = new System.Windows.Forms.Label();
            this.chkFillItems = new System.Windows.Forms.CheckBox();
            this.btnResetContainer = new System.Windows.Forms.Button();
            this.cmbContainerExecl = new System.Windows.Forms.ComboBox();
            this.rdContainerfExcel = new System.Windows.Forms.RadioButton();
            this.btnSelectContainer = new System.Windows.Forms.Button();
            this.txtDefContainerNo = new System.Windows.Forms.TextBox();
            this.rdContainerDefault = new System.Windows.Forms.RadioButton();
            this.pbxContainer = new System.Windows.Forms.PictureBox();
            this.pageMerch = new System.Windows.Forms.TabPage();
            this.pnlMerchandise = new System.Windows.Forms.Panel();
            this.pbxMerch = new System.Windows.Forms.PictureBox();
            this.grpMerch = new System.Windows.Forms.GroupBox();
            this.cmbMerchProperty = new System.Windows.Forms.ComboBox();
            this.lblMerchProperty = new System.Windows.Forms.Label();
            this.btnResetMerch = new System.Windows.Forms.Button();
            this.txtMerchName = new System.Windows.Forms.TextBox();
            this.cmbMerchExcel = new System.Windows.Forms.ComboBox();
            this.rdMerchandiseExcel = new System.Windows.Forms.RadioButton();
            this.btnSelectMerch = new System.Windows.Forms.Button();
            this.txtDefMerchCode = new System.Windows.Forms.TextBox();
            this.rdMerchandiseAuto = new System.Windows.Forms.RadioButton();
            this.pageSerial = new System.Windows.Forms.TabPage();
            this.pnlSerial = new System.Windows.Forms.Panel();
            this.grpSerial = new System.Windows.Forms.GroupBox();
            this.lblSerialExcelColumn = new System.Windows.Forms.Label();
            this.cmbSerialExcel = new System.Windows.Forms.ComboBox();
            this.pbxSerial = new System.Windows.Forms.PictureBox();
            this.pageDesc = new System.Windows.Forms.TabPage();
            this.pnlDesc = new System.Windows.Forms.Panel();
            this.grpDesc = new System.Windows.Forms.GroupBox();
            this.cmbDescExcel = new System.Windows.Forms.ComboBox();
            this.rdDescExcel = new System.Windows.Forms.RadioButton();
            this.txtDefDesc = new System.Windows.Forms.TextBox();
            this.rdDescAuto = new System.Windows.Forms.RadioButton();
            this.pbxDesc = new System.Windows.Forms.PictureBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.grpExcelFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSampleSheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLimitSamplePreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdExcel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxExcel)).BeginInit();
            this.grpInputSheet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSkipRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInputSheet)).BeginInit();
            this.grpFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxShip)).BeginInit();
            this.tabFields.SuspendLayout();
            this.pageBillOfLading.SuspendLayout();
            this.pnlBillOfLading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBillOfLading)).BeginInit();
            this.grpBLSource.SuspendLayout();
            this.pageContainer.SuspendLayout();
            this.pnlContainer.SuspendLayout();
            this.grpContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxContainer)).BeginInit();
            this.pageMerch.SuspendLayout();
            this.pnlMerchandise.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMerch)).BeginInit();
            this.grpMerch.SuspendLayout();
            this.pageSerial.SuspendLayout();
            this.pnlSerial.SuspendLayout();
            this.grpSerial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSerial)).BeginInit();
            this.pageDesc.SuspendLayout();
            this.pnlDesc.SuspendLayout();
            this.grpDesc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDesc)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpExcelFile
            // 
            this.grpExcelFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpExcelFile.Controls.Add(this.chkShowPreview);
            this.grpExcelFile.Controls.Add(this.btnMapFields);
            this.grpExcelFile.Controls.Add(this.numSampleSheet);
            this.grpExcelFile.Controls.Add(this.lblSampleOrder);
            this.grpExcelFile.Controls.Add(this.numLimitSamplePreview);
            this.grpExcelFile.Controls.Add(this.chkLimitSamplePreview);
            this.grpExcelFile.Controls.Add(this.cmbSampleSheet);
            this.grpExcelFile.Controls.Add(this.lblSampleSheet);
            this.grpExcelFile.Controls.Add(this.grdExcel);
            this.grpExcelFile.Controls.Add(this.btnLoadSample);
            this.grpExcelFile.Controls.Add(this.txtSampleFilePath);
            this.grpExcelFile.Controls.Add(this.lblSamplePath);
            this.grpExcelFile.Controls.Add(this.pbxExcel);
            this.grpExcelFile.Location = new System.Drawing.Point(6, 2);
            this.grpExcelFile.Name = "grpExcelFile";
            this.grpExcelFile.Size = new System.Drawing.Size(747, 202);
            this.grpExcelFile.TabIndex = 0;
            this.grpExcelFile.TabStop = false;
            this.grpExcelFile.Text = "فایل نمونه: ";
            // 
            // chkShowPreview
            // 
            this.chkShowPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowPreview.AutoSize = true;
            this.chkShowPreview.Checked = true;
            this.chkShowPreview.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowPreview.Location = new System.Drawing.Point(374, 178);
            this.chkShowPreview.Name = "chkShowPreview";
            this.chkShowPreview.Size = new System.Drawing.Size(361, 17);
            this.chkShowPreview.TabIndex = 11;
            this.chkShowPreview.Text = "پیش از انتقال اطلاعات فایلهای انتخاب شده پیش‌نمایش آنها نشان داده شود.";
            this.chkShowPreview.UseVisualStyleBackColor = true;
            // 
            // btnMapFields
            // 
            this.btnMapFields.Image = global::TalriVel.Properties.Resources.map48;
            this.btnMapFields.Location = new System.Drawing.Point(13, 21);
            this.btnMapFields.Name = "btnMapFields";
            this.btnMapFields.Size = new System.Drawing.Size(51, 51);
            this.btnMapFields.TabIndex = 10;
            this.toolTip.SetToolTip(this.btnMapFields, "ارتباط ستونهای اکسل با فیلدهای سریالهای بارنامه/کانتینر");
            this.btnMapFields.UseVisualStyleBackColor = true;
            this.btnMapFields.Click += new System.EventHandler(this.btnMapFields_Click);
            // 
            // numSampleSheet
            // 
            this.numSampleSheet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numSampleSheet.Enabled = false;
            this.numSampleSheet.Location = new System.Drawing.Point(413, 49);
            this.numSampleSheet.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numSampleSheet.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSampleSheet.Name = "numSampleSheet";
            this.numSampleSheet.Size = new System.Drawing.Size(40, 21);
            this.numSampleSheet.TabIndex = 6;
            this.numSampleSheet.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSampleSheet.ValueChanged += new System.EventHandler(this.numSampleSheet_ValueChanged);
            // 
            // lblSampleOrder
            // 
            this.lblSampleOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSampleOrder.AutoSize = true;
            this.lblSampleOrder.Location = new System.Drawing.Point(458, 52);
            this.lblSampleOrder.Name = "lblSampleOrder";
            this.lblSampleOrder.Size = new System.Drawing.Size(36, 13);
            this.lblSampleOrder.TabIndex = 5;
            this.lblSampleOrder.Text = "ترتیب:";
            // 
            // numLimitSamplePreview
            // 
            this.numLimitSamplePreview.Location = new System.Drawing.Point(70, 49);
            this.numLimitSamplePreview.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numLimitSamplePreview.Name = "numLimitSamplePreview";
            this.numLimitSamplePreview.Size = new System.Drawing.Size(54, 21);
            this.numLimitSamplePreview.TabIndex = 8;
            this.numLimitSamplePreview.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // chkLimitSamplePreview
            // 
            this.chkLimitSamplePreview.AutoSize = true;
            this.chkLimitSamplePreview.Checked = true;
            this.chkLimitSamplePreview.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLimitSamplePreview.Location = new System.Drawing.Point(130, 51);
            this.chkLimitSamplePreview.Name = "chkLimitSamplePreview";
            this.chkLimitSamplePreview.Size = new System.Drawing.Size(180, 17);
            this.chkLimitSamplePreview.TabIndex = 7;
            this.chkLimitSamplePreview.Text = "محدودیت تعداد ردیفهای پیش\u200Cنمایش";
            this.chkLimitSamplePreview.UseVisualStyleBackColor = true;
            this.chkLimitSamplePreview.CheckedChanged += new System.EventHandler(this.chkLimitSamplePreview_CheckedChanged);
            // 
            // cmbSampleSheet
            // 
            this.cmbSampleSheet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSampleSheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSampleSheet.DropDownWidth = 300;
            this.cmbSampleSheet.Enabled = false;
            this.cmbSampleSheet.FormattingEnabled = true;
            this.cmbSampleSheet.Location = new System.Drawing.Point(499, 49);
            this.cmbSampleSheet.Name = "cmbSampleSheet";
            this.cmbSampleSheet.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbSampleSheet.Size = new System.Drawing.Size(145, 21);
            this.cmbSampleSheet.TabIndex = 4;
            this.cmbSampleSheet.SelectedIndexChanged += new System.EventHandler(this.cmbSampleSheet_SelectedIndexChanged);
            // 
            // lblSampleSheet
            // 
            this.lblSampleSheet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSampleSheet.AutoSize = true;
            this.lblSampleSheet.Enabled = false;
            this.lblSampleSheet.Location = new System.Drawing.Point(646, 52);
            this.lblSampleSheet.Name = "lblSampleSheet";
            this.lblSampleSheet.Size = new System.Drawing.Size(30, 13);
            this.lblSampleSheet.TabIndex = 3;
            this.lblSampleSheet.Text = "برگه:";
            // 
            // grdExcel
            // 
            this.grdExcel.AllowUserToAddRows = false;
            this.grdExcel.AllowUserToDeleteRows = false;
            this.grdExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdExcel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdExcel.Enabled = false;
            this.grdExcel.Location = new System.Drawing.Point(12, 78);
            this.grdExcel.Name = "grdExcel";
            this.grdExcel.ReadOnly = true;
            this.grdExcel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grdExcel.Size = new System.Drawing.Size(723, 95);
            this.grdExcel.TabIndex = 9;
            // 
            // btnLoadSample
            // 
            this.btnLoadSample.Image = global::TalriVel.Properties.Resources.open16;
            this.btnLoadSample.Location = new System.Drawing.Point(69, 20);
            this.btnLoadSample.Name = "btnLoadSample";
            this.btnLoadSample.Size = new System.Drawing.Size(23, 23);
            this.btnLoadSample.TabIndex = 2;
            this.toolTip.SetToolTip(this.btnLoadSample, "انتخاب فایل");
            this.btnLoadSample.UseVisualStyleBackColor = true;
            this.btnLoadSample.Click += new System.EventHandler(this.btnLoadSample_Click);
            // 
            // txtSampleFilePath
            // 
            this.txtSampleFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSampleFilePath.Location = new System.Drawing.Point(91, 22);
            this.txtSampleFilePath.Name = "txtSampleFilePath";
            this.txtSampleFilePath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSampleFilePath.Size = new System.Drawing.Size(553, 21);
            this.txtSampleFilePath.TabIndex = 1;
            // 
            // lblSamplePath
            // 
            this.lblSamplePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSamplePath.AutoSize = true;
            this.lblSamplePath.Location = new System.Drawing.Point(646, 25);
            this.lblSamplePath.Name = "lblSamplePath";
            this.lblSamplePath.Size = new System.Drawing.Size(38, 13);
            this.lblSamplePath.TabIndex = 0;
            this.lblSamplePath.Text = "مسیر:";
            // 
            // pbxExcel
            // 
            this.pbxExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxExcel.Image = global::TalriVel.Properties.Resources.excel48;
            this.pbxExcel.Location = new System.Drawing.Point(687, 25);
            this.pbxExcel.Name = "pbxExcel";
            this.pbxExcel.Size = new System.Drawing.Size(48, 48);
            this.pbxExcel.TabIndex = 0;
            this.pbxExcel.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(678, 483);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "تأیید";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(597, 483);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grpInputSheet
            // 
            this.grpInputSheet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpInputSheet.Controls.Add(this.numSkipRows);
            this.grpInputSheet.Controls.Add(this.lblSkipRows);
            this.grpInputSheet.Controls.Add(this.numInputSheet);
            this.grpInputSheet.Controls.Add(this.lblInputSheet);
            this.grpInputSheet.Location = new System.Drawing.Point(6, 210);
            this.grpInputSheet.Name = "grpInputSheet";
            this.grpInputSheet.Size = new System.Drawing.Size(747, 44);
            this.grpInputSheet.TabIndex = 1;
            this.grpInputSheet.TabStop = false;
            this.grpInputSheet.Text = "برگۀ ورودی: ";
            // 
            // numSkipRows
            // 
            this.numSkipRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numSkipRows.Location = new System.Drawing.Point(419, 17);
            this.numSkipRows.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numSkipRows.Name = "numSkipRows";
            this.numSkipRows.Size = new System.Drawing.Size(81, 21);
            this.numSkipRows.TabIndex = 3;
            this.numSkipRows.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // lblSkipRows
            // 
            this.lblSkipRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSkipRows.AutoSize = true;
            this.lblSkipRows.Location = new System.Drawing.Point(506, 18);
            this.lblSkipRows.Name = "lblSkipRows";
            this.lblSkipRows.Size = new System.Drawing.Size(88, 13);
            this.lblSkipRows.TabIndex = 2;
            this.lblSkipRows.Text = "ردیفهای غیر داده:";
            // 
            // numInputSheet
            // 
            this.numInputSheet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numInputSheet.Location = new System.Drawing.Point(600, 15);
            this.numInputSheet.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numInputSheet.Name = "numInputSheet";
            this.numInputSheet.Size = new System.Drawing.Size(81, 21);
            this.numInputSheet.TabIndex = 1;
            this.numInputSheet.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblInputSheet
            // 
            this.lblInputSheet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInputSheet.AutoSize = true;
            this.lblInputSheet.Location = new System.Drawing.Point(687, 18);
            this.lblInputSheet.Name = "lblInputSheet";
            this.lblInputSheet.Size = new System.Drawing.Size(36, 13);
            this.lblInputSheet.TabIndex = 0;
            this.lblInputSheet.Text = "ترتیب:";
            // 
            // grpFields
            // 
            this.grpFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFields.Controls.Add(this.pbxShip);
            this.grpFields.Controls.Add(this.tabFields);
            this.grpFields.Location = new System.Drawing.Point(7, 254);
            this.grpFields.Name = "grpFields";
            this.grpFields.Size = new System.Drawing.Size(746, 213);
            this.grpFields.TabIndex = 2;
            this.grpFields.TabStop = false;
            this.grpFields.Text = "فیلدها: ";
            // 
            // pbxShip
            // 
            this.pbxShip.Image = global::TalriVel.Properties.Resources.ship128;
            this.pbxShip.Location = new System.Drawing.Point(12, 53);
            this.pbxShip.Name = "pbxShip";
            this.pbxShip.Size = new System.Drawing.Size(143, 136);
            this.pbxShip.TabIndex = 13;
            this.pbxShip.TabStop = false;
            // 
            // tabFields
            // 
            this.tabFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabFields.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabFields.Controls.Add(this.pageBillOfLading);
            this.tabFields.Controls.Add(this.pageContainer);
            this.tabFields.Controls.Add(this.pageMerch);
            this.tabFields.Controls.Add(this.pageSerial);
            this.tabFields.Controls.Add(this.pageDesc);
            this.tabFields.Location = new System.Drawing.Point(161, 20);
            this.tabFields.Name = "tabFields";
            this.tabFields.RightToLeftLayout = true;
            this.tabFields.SelectedIndex = 0;
            this.tabFields.Size = new System.Drawing.Size(571, 187);
            this.tabFields.TabIndex = 11;
            // 
            // pageBillOfLading
            // 
            this.pageBillOfLading.Controls.Add(this.pnlBillOfLading);
            this.pageBillOfLading.Location = new System.Drawing.Point(4, 25);
            this.pageBillOfLading.Name = "pageBillOfLading";
            this.pageBillOfLading.Padding = new System.Windows.Forms.Padding(3);
            this.pageBillOfLading.Size = new System.Drawing.Size(563, 158);
            this.pageBillOfLading.TabIndex = 0;
            this.pageBillOfLading.Text = "بارنامه";
            this.pageBillOfLading.UseVisualStyleBackColor = true;
            // 
            // pnlBillOfLading
            // 
            this.pnlBillOfLading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBillOfLading.Controls.Add(this.chkLoadItemsFromContext);
            this.pnlBillOfLading.Controls.Add(this.pbxBillOfLading);
            this.pnlBillOfLading.Controls.Add(this.grpBLSource);
            this.pnlBillOfLading.Location = new System.Drawing.Point(3, 3);
            this.pnlBillOfLading.Name = "pnlBillOfLading";
            this.pnlBillOfLading.Size = new System.Drawing.Size(555, 131);
            this.pnlBillOfLading.TabIndex = 2;
            // 
            // chkLoadItemsFromContext
            // 
            this.chkLoadItemsFromContext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkLoadItemsFromContext.AutoSize = true;
            this.chkLoadItemsFromContext.Location = new System.Drawing.Point(30, 93);
            this.chkLoadItemsFromContext.Name = "chkLoadItemsFromContext";
            this.chkLoadItemsFromContext.Size = new System.Drawing.Size(469, 17);
            this.chkLoadItemsFromContext.TabIndex = 9;
            this.chkLoadItemsFromContext.Text = "در صورت فراخوانی از بارنامه یا کانتینر خاص شمارۀ بارنامه یا کانتینر به عنوان پیش‌فرض انتخاب شود.";
            this.chkLoadItemsFromContext.UseVisualStyleBackColor = true;
            // 
            // pbxBillOfLading
            // 
            this.pbxBillOfLading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxBillOfLading.Image = global::TalriVel.Properties.Resources.factorno48;
            this.pbxBillOfLading.Location = new System.Drawing.Point(499, 12);
            this.pbxBillOfLading.Name = "pbxBillOfLading";
            this.pbxBillOfLading.Size = new System.Drawing.Size(48, 48);
            this.pbxBillOfLading.TabIndex = 8;
            this.pbxBillOfLading.TabStop = false;
            // 
            // grpBLSource
            // 
            this.grpBLSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBLSource.Controls.Add(this.cmbBLProperty);
            this.grpBLSource.Controls.Add(this.lblBLProperty);
            this.grpBLSource.Controls.Add(this.btnResetBL);
            this.grpBLSource.Controls.Add(this.btnSelectBL);
            this.grpBLSource.Controls.Add(this.txtDefBLNo);
            this.grpBLSource.Controls.Add(this.rdBLDefault);
            this.grpBLSource.Controls.Add(this.rdBLExcel);
            this.grpBLSource.Controls.Add(this.cmbBLExcel);
            this.grpBLSource.Location = new System.Drawing.Point(3, 3);
            this.grpBLSource.Name = "grpBLSource";
            this.grpBLSource.Size = new System.Drawing.Size(496, 84);
            this.grpBLSource.TabIndex = 7;
            this.grpBLSource.TabStop = false;
            this.grpBLSource.Text = "بارنامه:";
            // 
            // cmbBLProperty
            // 
            this.cmbBLProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBLProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBLProperty.FormattingEnabled = true;
            this.cmbBLProperty.Items.AddRange(new object[] {
            "شماره بارنامه",
            "شماره صورتحساب"});
            this.cmbBLProperty.Location = new System.Drawing.Point(65, 45);
            this.cmbBLProperty.Name = "cmbBLProperty";
            this.cmbBLProperty.Size = new System.Drawing.Size(141, 21);
            this.cmbBLProperty.TabIndex = 18;
            // 
            // lblBLProperty
            // 
            this.lblBLProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBLProperty.AutoSize = true;
            this.lblBLProperty.Location = new System.Drawing.Point(209, 49);
            this.lblBLProperty.Name = "lblBLProperty";
            this.lblBLProperty.Size = new System.Drawing.Size(82, 13);
            this.lblBLProperty.TabIndex = 17;
            this.lblBLProperty.Text = "مشخصۀ بارنامه:";
            // 
            // btnResetBL
            // 
            this.btnResetBL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetBL.Image = global::TalriVel.Properties.Resources.delete16;
            this.btnResetBL.Location = new System.Drawing.Point(149, 19);
            this.btnResetBL.Name = "btnResetBL";
            this.btnResetBL.Size = new System.Drawing.Size(27, 23);
            this.btnResetBL.TabIndex = 16;
            this.btnResetBL.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip.SetToolTip(this.btnResetBL, "پاک کردن مقدار");
            this.btnResetBL.UseVisualStyleBackColor = true;
            this.btnResetBL.Click += new System.EventHandler(this.btnResetBL_Click);
            // 
            // btnSelectBL
            // 
            this.btnSelectBL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectBL.Location = new System.Drawing.Point(176, 19);
            this.btnSelectBL.Name = "btnSelectBL";
            this.btnSelectBL.Size = new System.Drawing.Size(27, 23);
            this.btnSelectBL.TabIndex = 14;
            this.btnSelectBL.Text = "...";
            this.btnSelectBL.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip.SetToolTip(this.btnSelectBL, "انتخاب بارنامه");
            this.btnSelectBL.UseVisualStyleBackColor = true;
            this.btnSelectBL.Click += new System.EventHandler(this.btnSelectBL_Click);
            // 
            // txtDefBLNo
            // 
            this.txtDefBLNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDefBLNo.Location = new System.Drawing.Point(202, 20);
            this.txtDefBLNo.Name = "txtDefBLNo";
            this.txtDefBLNo.ReadOnly = true;
            this.txtDefBLNo.Size = new System.Drawing.Size(128, 21);
            this.txtDefBLNo.TabIndex = 13;
            // 
            // rdBLDefault
            // 
            this.rdBLDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdBLDefault.AutoSize = true;
            this.rdBLDefault.Location = new System.Drawing.Point(356, 20);
            this.rdBLDefault.Name = "rdBLDefault";
            this.rdBLDefault.Size = new System.Drawing.Size(101, 17);
            this.rdBLDefault.TabIndex = 12;
            this.rdBLDefault.Text = "بارنامه پیش‌فرض:";
            this.rdBLDefault.UseVisualStyleBackColor = true;
            this.rdBLDefault.CheckedChanged += new System.EventHandler(this.rdBLNoExcel_CheckedChanged);
            // 
            // rdBLExcel
            // 
            this.rdBLExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdBLExcel.AutoSize = true;
            this.rdBLExcel.Checked = true;
            this.rdBLExcel.Location = new System.Drawing.Point(340, 45);
            this.rdBLExcel.Name = "rdBLExcel";
            this.rdBLExcel.Size = new System.Drawing.Size(116, 17);
            this.rdBLExcel.TabIndex = 6;
            this.rdBLExcel.TabStop = true;
            this.rdBLExcel.Text = "ورود از ستون اکسل";
            this.rdBLExcel.UseVisualStyleBackColor = true;
            this.rdBLExcel.CheckedChanged += new System.EventHandler(this.rdBLNoExcel_CheckedChanged);
            // 
            // cmbBLExcel
            // 
            this.cmbBLExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBLExcel.FormattingEnabled = true;
            this.cmbBLExcel.Location = new System.Drawing.Point(296, 45);
            this.cmbBLExcel.Name = "cmbBLExcel";
            this.cmbBLExcel.Size = new System.Drawing.Size(43, 21);
            this.cmbBLExcel.TabIndex = 2;
            // 
            // pageContainer
            // 
            this.pageContainer.Controls.Add(this.pnlContainer);
            this.pageContainer.Location = new System.Drawing.Point(4, 25);
            this.pageContainer.Name = "pageContainer";
            this.pageContainer.Padding = new System.Windows.Forms.Padding(3);
            this.pageContainer.Size = new System.Drawing.Size(563, 158);
            this.pageContainer.TabIndex = 4;
            this.pageContainer.Text = "کانتینر";
            this.pageContainer.UseVisualStyleBackColor = true;
            // 
            // pnlContainer
            // 
            this.pnlContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlContainer.Controls.Add(this.grpContainer);
            this.pnlContainer.Controls.Add(this.pbxContainer);
            this.pnlContainer.Location = new System.Drawing.Point(3, 3);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(555, 149);
            this.pnlContainer.TabIndex = 4;
            // 
            // grpContainer
            // 
            this.grpContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpContainer.Controls.Add(this.cmbNewContainerType);
            this.grpContainer.Controls.Add(this.lblNewContainerType);
            this.grpContainer.Controls.Add(this.chkFillItems);
            this.grpContainer.Controls.Add(this.btnResetContainer);
            this.grpContainer.Controls.Add(this.cmbContainerExecl);
            this.grpContainer.Controls.Add(this.rdContainerfExcel);
            this.grpContainer.Controls.Add(this.btnSelectContainer);
            this.grpContainer.Controls.Add(this.txtDefContainerNo);
            this.grpContainer.Controls.Add(this.rdContainerDefault);
            this.grpContainer.Location = new System.Drawing.Point(3, 4);
            this.grpContainer.Name = "grpContainer";
            this.grpContainer.Size = new System.Drawing.Size(496, 137);
            this.grpContainer.TabIndex = 11;
            this.grpContainer.TabStop = false;
            this.grpContainer.Text = "کانتینر: ";
            // 
            // cmbNewContainerType
            // 
            this.cmbNewContainerType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbNewContainerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNewContainerType.FormattingEnabled = true;
            this.cmbNewContainerType.Location = new System.Drawing.Point(236, 97);
            this.cmbNewContainerType.Name = "cmbNewContainerType";
            this.cmbNewContainerType.Size = new System.Drawing.Size(121, 21);
            this.cmbNewContainerType.TabIndex = 15;
            // 
            // lblNewContainerType
            // 
            this.lblNewContainerType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNewContainerType.AutoSize = true;
            this.lblNewContainerType.Location = new System.Drawing.Point(357, 99);
            this.lblNewContainerType.Name = "lblNewContainerType";
            this.lblNewContainerType.Size = new System.Drawing.Size(103, 13);
            this.lblNewContainerType.TabIndex = 14;
            this.lblNewContainerType.Text = "نوع کانتینرهای جدید:";
            // 
            // chkFillItems
            // 
            this.chkFillItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkFillItems.AutoSize = true;
            this.chkFillItems.Checked = true;
            this.chkFillItems.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFillItems.Location = new System.Drawing.Point(-6, 76);
            this.chkFillItems.Name = "chkFillItems";
            this.chkFillItems.Size = new System.Drawing.Size(468, 17);
            this.chkFillItems.TabIndex = 13;
            this.chkFillItems.Text = "در صورت عدم وجود کانتینر یا ناکافی بودن موجودی کالا موجودیتهای متناظر ایجاد یا به‌روز شود.";
            this.chkFillItems.UseVisualStyleBackColor = true;
            this.chkFillItems.CheckedChanged += new System.EventHandler(this.chkFillItems_CheckedChanged);
            // 
            // btnResetContainer
            // 
            this.btnResetContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetContainer.Image = global::TalriVel.Properties.Resources.delete16;
            this.btnResetContainer.Location = new System.Drawing.Point(177, 19);
            this.btnResetContainer.Name = "btnResetContainer";
            this.btnResetContainer.Size = new System.Drawing.Size(27, 23);
            this.btnResetContainer.TabIndex = 11;
            this.btnResetContainer.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip.SetToolTip(this.btnResetContainer, "پاک کردن مقدار");
            this.btnResetContainer.UseVisualStyleBackColor = true;
            this.btnResetContainer.Click += new System.EventHandler(this.btnResetContainer_Click);
            // 
            // cmbContainerExecl
            // 
            this.cmbContainerExecl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbContainerExecl.FormattingEnabled = true;
            this.cmbContainerExecl.Location = new System.Drawing.Point(302, 47);
            this.cmbContainerExecl.Name = "cmbContainerExecl";
            this.cmbContainerExecl.Size = new System.Drawing.Size(43, 21);
            this.cmbContainerExecl.TabIndex = 8;
            // 
            // rdContainerfExcel
            // 
            this.rdContainerfExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdContainerfExcel.AutoSize = true;
            this.rdContainerfExcel.Checked = true;
            this.rdContainerfExcel.Location = new System.Drawing.Point(346, 47);
            this.rdContainerfExcel.Name = "rdContainerfExcel";
            this.rdContainerfExcel.Size = new System.Drawing.Size(116, 17);
            this.rdContainerfExcel.TabIndex = 7;
            this.rdContainerfExcel.TabStop = true;
            this.rdContainerfExcel.Text = "ورود از ستون اکسل";
            this.rdContainerfExcel.UseVisualStyleBackColor = true;
            this.rdContainerfExcel.CheckedChanged += new System.EventHandler(this.rdContainerExcel_CheckedChanged);
            // 
            // btnSelectContainer
            // 
            this.btnSelectContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectContainer.Location = new System.Drawing.Point(204, 19);
            this.btnSelectContainer.Name = "btnSelectContainer";
            this.btnSelectContainer.Size = new System.Drawing.Size(27, 23);
            this.btnSelectContainer.TabIndex = 6;
            this.btnSelectContainer.Text = "...";
            this.btnSelectContainer.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip.SetToolTip(this.btnSelectContainer, "انتخاب کانتینر");
            this.btnSelectContainer.UseVisualStyleBackColor = true;
            this.btnSelectContainer.Click += new System.EventHandler(this.btnSelectContainer_Click);
            // 
            // txtDefContainerNo
            // 
            this.txtDefContainerNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDefContainerNo.Location = new System.Drawing.Point(230, 20);
            this.txtDefContainerNo.Name = "txtDefContainerNo";
            this.txtDefContainerNo.ReadOnly = true;
            this.txtDefContainerNo.Size = new System.Drawing.Size(128, 21);
            this.txtDefContainerNo.TabIndex = 5;
            // 
            // rdContainerDefault
            // 
            this.rdContainerDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdContainerDefault.AutoSize = true;
            this.rdContainerDefault.Location = new System.Drawing.Point(360, 20);
            this.rdContainerDefault.Name = "rdContainerDefault";
            this.rdContainerDefault.Size = new System.Drawing.Size(102, 17);
            this.rdContainerDefault.TabIndex = 4;
            this.rdContainerDefault.Text = "کانتینر پیش‌فرض:";
            this.rdContainerDefault.UseVisualStyleBackColor = true;
            this.rdContainerDefault.CheckedChanged += new System.EventHandler(this.rdContainerExcel_CheckedChanged);
            // 
            // pbxContainer
            // 
            this.pbxContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxContainer.Image = global::TalriVel.Properties.Resources.Container481;
            this.pbxContainer.Location = new System.Drawing.Point(499, 12);
            this.pbxContainer.Name = "pbxContainer";
            this.pbxContainer.Size = new System.Drawing.Size(48, 48);
            this.pbxContainer.TabIndex = 10;
            this.pbxContainer.TabStop = false;
            // 
            // pageMerch
            // 
            this.pageMerch.Controls.Add(this.pnlMerchandise);
            this.pageMerch.Location = new System.Drawing.Point(4, 25);
            this.pageMerch.Name = "pageMerch";
            this.pageMerch.Padding = new System.Windows.Forms.Padding(3);
            this.pageMerch.Size = new System.Drawing.Size(563, 158);
            this.pageMerch.TabIndex = 3;
            this.pageMerch.Text = "کالا";
            this.pageMerch.UseVisualStyleBackColor = true;
            // 
            // pnlMerchandise
            // 
            this.pnlMerchandise.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMerchandise.Controls.Add(this.pbxMerch);
            this.pnlMerchandise.Controls.Add(this.grpMerch);
            this.pnlMerchandise.Location = new System.Drawing.Point(3, 3);
            this.pnlMerchandise.Name = "pnlMerchandise";
            this.pnlMerchandise.Size = new System.Drawing.Size(555, 131);
            this.pnlMerchandise.TabIndex = 5;
            // 
            // pbxMerch
            // 
            this.pbxMerch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxMerch.Image = global::TalriVel.Properties.Resources.merch48;
            this.pbxMerch.Location = new System.Drawing.Point(499, 12);
            this.pbxMerch.Name = "pbxMerch";
            this.pbxMerch.Size = new System.Drawing.Size(48, 48);
            this.pbxMerch.TabIndex = 9;
            this.pbxMerch.TabStop = false;
            // 
            // grpMerch
            // 
            this.grpMerch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpMerch.Controls.Add(this.cmbMerchProperty);
            this.grpMerch.Controls.Add(this.lblMerchProperty);
            this.grpMerch.Controls.Add(this.btnResetMerch);
            this.grpMerch.Controls.Add(this.txtMerchName);
            this.grpMerch.Controls.Add(this.cmbMerchExcel);
            this.grpMerch.Controls.Add(this.rdMerchandiseExcel);
            this.grpMerch.Controls.Add(this.btnSelectMerch);
            this.grpMerch.Controls.Add(this.txtDefMerchCode);
            this.grpMerch.Controls.Add(this.rdMerchandiseAuto);
            this.grpMerch.Location = new System.Drawing.Point(3, 3);
            this.grpMerch.Name = "grpMerch";
            this.grpMerch.Size = new System.Drawing.Size(495, 113);
            this.grpMerch.TabIndex = 8;
            this.grpMerch.TabStop = false;
            this.grpMerch.Text = "کالا: ";
            // 
            // cmbMerchProperty
            // 
            this.cmbMerchProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMerchProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMerchProperty.FormattingEnabled = true;
            this.cmbMerchProperty.Items.AddRange(new object[] {
            "نام",
            "کد",
            "بارکد"});
            this.cmbMerchProperty.Location = new System.Drawing.Point(161, 50);
            this.cmbMerchProperty.Name = "cmbMerchProperty";
            this.cmbMerchProperty.Size = new System.Drawing.Size(84, 21);
            this.cmbMerchProperty.TabIndex = 12;
            // 
            // lblMerchProperty
            // 
            this.lblMerchProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMerchProperty.AutoSize = true;
            this.lblMerchProperty.Location = new System.Drawing.Point(248, 54);
            this.lblMerchProperty.Name = "lblMerchProperty";
            this.lblMerchProperty.Size = new System.Drawing.Size(69, 13);
            this.lblMerchProperty.TabIndex = 11;
            this.lblMerchProperty.Text = "مشخصۀ کالا:";
            // 
            // btnResetMerch
            // 
            this.btnResetMerch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetMerch.Image = global::TalriVel.Properties.Resources.delete16;
            this.btnResetMerch.Location = new System.Drawing.Point(175, 22);
            this.btnResetMerch.Name = "btnResetMerch";
            this.btnResetMerch.Size = new System.Drawing.Size(27, 23);
            this.btnResetMerch.TabIndex = 10;
            this.btnResetMerch.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip.SetToolTip(this.btnResetMerch, "پاک کردن مقدار");
            this.btnResetMerch.UseVisualStyleBackColor = true;
            this.btnResetMerch.Click += new System.EventHandler(this.btnResetMerch_Click);
            // 
            // txtMerchName
            // 
            this.txtMerchName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMerchName.Location = new System.Drawing.Point(6, 23);
            this.txtMerchName.Name = "txtMerchName";
            this.txtMerchName.ReadOnly = true;
            this.txtMerchName.Size = new System.Drawing.Size(168, 21);
            this.txtMerchName.TabIndex = 9;
            // 
            // cmbMerchExcel
            // 
            this.cmbMerchExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMerchExcel.FormattingEnabled = true;
            this.cmbMerchExcel.Location = new System.Drawing.Point(322, 50);
            this.cmbMerchExcel.Name = "cmbMerchExcel";
            this.cmbMerchExcel.Size = new System.Drawing.Size(43, 21);
            this.cmbMerchExcel.TabIndex = 8;
            // 
            // rdMerchandiseExcel
            // 
            this.rdMerchandiseExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdMerchandiseExcel.AutoSize = true;
            this.rdMerchandiseExcel.Checked = true;
            this.rdMerchandiseExcel.Location = new System.Drawing.Point(366, 50);
            this.rdMerchandiseExcel.Name = "rdMerchandiseExcel";
            this.rdMerchandiseExcel.Size = new System.Drawing.Size(116, 17);
            this.rdMerchandiseExcel.TabIndex = 7;
            this.rdMerchandiseExcel.TabStop = true;
            this.rdMerchandiseExcel.Text = "ورود از ستون اکسل";
            this.rdMerchandiseExcel.UseVisualStyleBackColor = true;
            this.rdMerchandiseExcel.CheckedChanged += new System.EventHandler(this.rdMerchandiseExcel_CheckedChanged);
            // 
            // btnSelectMerch
            // 
            this.btnSelectMerch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectMerch.Location = new System.Drawing.Point(201, 22);
            this.btnSelectMerch.Name = "btnSelectMerch";
            this.btnSelectMerch.Size = new System.Drawing.Size(27, 23);
            this.btnSelectMerch.TabIndex = 6;
            this.btnSelectMerch.Text = "...";
            this.btnSelectMerch.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip.SetToolTip(this.btnSelectMerch, "انتخاب کالا");
            this.btnSelectMerch.UseVisualStyleBackColor = true;
            this.btnSelectMerch.Click += new System.EventHandler(this.btnSelectMerch_Click);
            // 
            // txtDefMerchCode
            // 
            this.txtDefMerchCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDefMerchCode.Location = new System.Drawing.Point(230, 23);
            this.txtDefMerchCode.Name = "txtDefMerchCode";
            this.txtDefMerchCode.ReadOnly = true;
            this.txtDefMerchCode.Size = new System.Drawing.Size(145, 21);
            this.txtDefMerchCode.TabIndex = 5;
            this.txtDefMerchCode.TextChanged += new System.EventHandler(this.txtDefMerchCode_TextChanged);
            // 
            // rdMerchandiseAuto
            // 
            this.rdMerchandiseAuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdMerchandiseAuto.AutoSize = true;
            this.rdMerchandiseAuto.Location = new System.Drawing.Point(385, 23);
            this.rdMerchandiseAuto.Name = "rdMerchandiseAuto";
            this.rdMerchandiseAuto.Size = new System.Drawing.Size(97, 17);
            this.rdMerchandiseAuto.TabIndex = 4;
            this.rdMerchandiseAuto.Text = "کالای پیش‌فرض:";
            this.rdMerchandiseAuto.UseVisualStyleBackColor = true;
            this.rdMerchandiseAuto.CheckedChanged += new System.EventHandler(this.rdMerchandiseExcel_CheckedChanged);
            // 
            // pageSerial
            // 
            this.pageSerial.Controls.Add(this.pnlSerial);
            this.pageSerial.Location = new System.Drawing.Point(4, 25);
            this.pageSerial.Name = "pageSerial";
            this.pageSerial.Padding = new System.Windows.Forms.Padding(3);
            this.pageSerial.Size = new System.Drawing.Size(563, 158);
            this.pageSerial.TabIndex = 9;
            this.pageSerial.Text = "سریال";
            this.pageSerial.UseVisualStyleBackColor = true;
            // 
            // pnlSerial
            // 
            this.pnlSerial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSerial.Controls.Add(this.grpSerial);
            this.pnlSerial.Controls.Add(this.pbxSerial);
            this.pnlSerial.Location = new System.Drawing.Point(3, 3);
            this.pnlSerial.Name = "pnlSerial";
            this.pnlSerial.Size = new System.Drawing.Size(555, 131);
            this.pnlSerial.TabIndex = 9;
            // 
            // grpSerial
            // 
            this.grpSerial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSerial.Controls.Add(this.lblSerialExcelColumn);
            this.grpSerial.Controls.Add(this.cmbSerialExcel);
            this.grpSerial.Location = new System.Drawing.Point(0, 3);
            this.grpSerial.Name = "grpSerial";
            this.grpSerial.Size = new System.Drawing.Size(499, 125);
            this.grpSerial.TabIndex = 14;
            this.grpSerial.TabStop = false;
            // 
            // lblSerialExcelColumn
            // 
            this.lblSerialExcelColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSerialExcelColumn.AutoSize = true;
            this.lblSerialExcelColumn.Location = new System.Drawing.Point(416, 19);
            this.lblSerialExcelColumn.Name = "lblSerialExcelColumn";
            this.lblSerialExcelColumn.Size = new System.Drawing.Size(69, 13);
            this.lblSerialExcelColumn.TabIndex = 16;
            this.lblSerialExcelColumn.Text = "ستون اکسل:";
            // 
            // cmbSerialExcel
            // 
            this.cmbSerialExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSerialExcel.FormattingEnabled = true;
            this.cmbSerialExcel.Location = new System.Drawing.Point(369, 16);
            this.cmbSerialExcel.Name = "cmbSerialExcel";
            this.cmbSerialExcel.Size = new System.Drawing.Size(43, 21);
            this.cmbSerialExcel.TabIndex = 15;
            // 
            // pbxSerial
            // 
            this.pbxSerial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxSerial.Image = global::TalriVel.Properties.Resources.SerialNo48;
            this.pbxSerial.Location = new System.Drawing.Point(499, 12);
            this.pbxSerial.Name = "pbxSerial";
            this.pbxSerial.Size = new System.Drawing.Size(48, 48);
            this.pbxSerial.TabIndex = 13;
            this.pbxSerial.TabStop = false;
            // 
            // pageDesc
            // 
            this.pageDesc.Controls.Add(this.pnlDesc);
            this.pageDesc.Location = new System.Drawing.Point(4, 25);
            this.pageDesc.Name = "pageDesc";
            this.pageDesc.Padding = new System.Windows.Forms.Padding(3);
            this.pageDesc.Size = new System.Drawing.Size(563, 158);
            this.pageDesc.TabIndex = 8;
            this.pageDesc.Text = "ملاحظات";
            this.pageDesc.UseVisualStyleBackColor = true;
            // 
            // pnlDesc
            // 
            this.pnlDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDesc.Controls.Add(this.grpDesc);
            this.pnlDesc.Controls.Add(this.pbxDesc);
            this.pnlDesc.Location = new System.Drawing.Point(3, 3);
            this.pnlDesc.Name = "pnlDesc";
            this.pnlDesc.Size = new System.Drawing.Size(555, 131);
            this.pnlDesc.TabIndex = 8;
            // 
            // grpDesc
            // 
            this.grpDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDesc.Controls.Add(this.cmbDescExcel);
            this.grpDesc.Controls.Add(this.rdDescExcel);
            this.grpDesc.Controls.Add(this.txtDefDesc);
            this.grpDesc.Controls.Add(this.rdDescAuto);
            this.grpDesc.Location = new System.Drawing.Point(0, 3);
            this.grpDesc.Name = "grpDesc";
            this.grpDesc.Size = new System.Drawing.Size(499, 125);
            this.grpDesc.TabIndex = 14;
            this.grpDesc.TabStop = false;
            // 
            // cmbDescExcel
            // 
            this.cmbDescExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDescExcel.FormattingEnabled = true;
            this.cmbDescExcel.Location = new System.Drawing.Point(323, 44);
            this.cmbDescExcel.Name = "cmbDescExcel";
            this.cmbDescExcel.Size = new System.Drawing.Size(43, 21);
            this.cmbDescExcel.TabIndex = 15;
            // 
            // rdDescExcel
            // 
            this.rdDescExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdDescExcel.AutoSize = true;
            this.rdDescExcel.Location = new System.Drawing.Point(372, 45);
            this.rdDescExcel.Name = "rdDescExcel";
            this.rdDescExcel.Size = new System.Drawing.Size(119, 17);
            this.rdDescExcel.TabIndex = 14;
            this.rdDescExcel.Text = "ورود از ستون اکسل:";
            this.rdDescExcel.UseVisualStyleBackColor = true;
            this.rdDescExcel.CheckedChanged += new System.EventHandler(this.rdDescExcel_CheckedChanged);
            // 
            // txtDefDesc
            // 
            this.txtDefDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDefDesc.Location = new System.Drawing.Point(6, 20);
            this.txtDefDesc.MaxLength = 63;
            this.txtDefDesc.Name = "txtDefDesc";
            this.txtDefDesc.Size = new System.Drawing.Size(357, 21);
            this.txtDefDesc.TabIndex = 13;
            // 
            // rdDescAuto
            // 
            this.rdDescAuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdDescAuto.AutoSize = true;
            this.rdDescAuto.Checked = true;
            this.rdDescAuto.Location = new System.Drawing.Point(382, 20);
            this.rdDescAuto.Name = "rdDescAuto";
            this.rdDescAuto.Size = new System.Drawing.Size(108, 17);
            this.rdDescAuto.TabIndex = 12;
            this.rdDescAuto.TabStop = true;
            this.rdDescAuto.Text = "ملاحظات پیش‌فرض:";
            this.rdDescAuto.UseVisualStyleBackColor = true;
            this.rdDescAuto.CheckedChanged += new System.EventHandler(this.rdDescExcel_CheckedChanged);
            // 
            // pbxDesc
            // 
            this.pbxDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxDesc.Image = global::TalriVel.Properties.Resources.desc48;
            this.pbxDesc.Location = new System.Drawing.Point(499, 12);
            this.pbxDesc.Name = "pbxDesc";
            this.pbxDesc.Size = new System.Drawing.Size(48, 48);
            this.pbxDesc.TabIndex = 13;
            this.pbxDesc.TabStop = false;
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.AutoScroll = true;
            this.pnlMain.Controls.Add(this.grpFields);
            this.pnlMain.Controls.Add(this.grpInputSheet);
            this.pnlMain.Controls.Add(this.grpExcelFile);
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(758, 477);
            this.pnlMain.TabIndex = 6;
            // 
            // ConfigureForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(758, 513);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ConfigureForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "پیکربندی ورود سریالهای بارنامه/کانتینر از Excel";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigureForm_FormClosing);
            this.Load += new System.EventHandler(this.ConfigureForm_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ConfigureForm_KeyUp);
            this.grpExcelFile.ResumeLayout(false);
            this.grpExcelFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSampleSheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLimitSamplePreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdExcel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxExcel)).EndInit();
            this.grpInputSheet.ResumeLayout(false);
            this.grpInputSheet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSkipRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInputSheet)).EndInit();
            this.grpFields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxShip)).EndInit();
            this.tabFields.ResumeLayout(false);
            this.pageBillOfLading.ResumeLayout(false);
            this.pnlBillOfLading.ResumeLayout(false);
            this.pnlBillOfLading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBillOfLading)).EndInit();
            this.grpBLSource.ResumeLayout(false);
            this.grpBLSource.PerformLayout();
            this.pageContainer.ResumeLayout(false);
            this.pnlContainer.ResumeLayout(false);
            this.grpContainer.ResumeLayout(false);
            this.grpContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxContainer)).EndInit();
            this.pageMerch.ResumeLayout(false);
            this.pnlMerchandise.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxMerch)).EndInit();
            this.grpMerch.ResumeLayout(false);
            this.grpMerch.PerformLayout();
            this.pageSerial.ResumeLayout(false);
            this.pnlSerial.ResumeLayout(false);
            this.grpSerial.ResumeLayout(false);
            this.grpSerial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSerial)).EndInit();
            this.pageDesc.ResumeLayout(false);
            this.pnlDesc.ResumeLayout(false);
            this.grpDesc.ResumeLayout(false);
            this.grpDesc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDesc)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
