namespace TalriVel
{
    partial class MapToExcelForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblBLColumn = new System.Windows.Forms.Label();
            this.cmbBLColumn = new System.Windows.Forms.ComboBox();
            this.lblContainerColumn = new System.Windows.Forms.Label();
            this.cmbContainerColumn = new System.Windows.Forms.ComboBox();
            this.lblMerchColumn = new System.Windows.Forms.Label();
            this.cmbMerchColumn = new System.Windows.Forms.ComboBox();
            this.lblSerialColumn = new System.Windows.Forms.Label();
            this.cmbSerialColumn = new System.Windows.Forms.ComboBox();
            this.lblDescColumn = new System.Windows.Forms.Label();
            this.cmbDescColumn = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBLColumn
            // 
            this.lblBLColumn.AutoSize = true;
            this.lblBLColumn.Location = new System.Drawing.Point(150, 18);
            this.lblBLColumn.Name = "lblBLColumn";
            this.lblBLColumn.Text = "بارنامه / صورتحساب:";
            // 
            // cmbBLColumn
            // 
            this.cmbBLColumn.Location = new System.Drawing.Point(12, 15);
            this.cmbBLColumn.Name = "cmbBLColumn";
            this.cmbBLColumn.Size = new System.Drawing.Size(130, 21);
            this.cmbBLColumn.TabIndex = 0;
            // 
            // lblContainerColumn
            // 
            this.lblContainerColumn.AutoSize = true;
            this.lblContainerColumn.Location = new System.Drawing.Point(150, 48);
            this.lblContainerColumn.Name = "lblContainerColumn";
            this.lblContainerColumn.Text = "کانتینر:";
            // 
            // cmbContainerColumn
            // 
            this.cmbContainerColumn.Location = new System.Drawing.Point(12, 45);
            this.cmbContainerColumn.Name = "cmbContainerColumn";
            this.cmbContainerColumn.Size = new System.Drawing.Size(130, 21);
            this.cmbContainerColumn.TabIndex = 1;
            // 
            // lblMerchColumn
            // 
            this.lblMerchColumn.AutoSize = true;
            this.lblMerchColumn.Location = new System.Drawing.Point(150, 78);
            this.lblMerchColumn.Name = "lblMerchColumn";
            this.lblMerchColumn.Text = "کالا:";
            // 
            // cmbMerchColumn
            // 
            this.cmbMerchColumn.Location = new System.Drawing.Point(12, 75);
            this.cmbMerchColumn.Name = "cmbMerchColumn";
            this.cmbMerchColumn.Size = new System.Drawing.Size(130, 21);
            this.cmbMerchColumn.TabIndex = 2;
            // 
            // lblSerialColumn
            // 
            this.lblSerialColumn.AutoSize = true;
            this.lblSerialColumn.Location = new System.Drawing.Point(150, 108);
            this.lblSerialColumn.Name = "lblSerialColumn";
            this.lblSerialColumn.Text = "سریال:";
            // 
            // cmbSerialColumn
            // 
            this.cmbSerialColumn.Location = new System.Drawing.Point(12, 105);
            this.cmbSerialColumn.Name = "cmbSerialColumn";
            this.cmbSerialColumn.Size = new System.Drawing.Size(130, 21);
            this.cmbSerialColumn.TabIndex = 3;
            // 
            // lblDescColumn
            // 
            this.lblDescColumn.AutoSize = true;
            this.lblDescColumn.Location = new System.Drawing.Point(150, 138);
            this.lblDescColumn.Name = "lblDescColumn";
            this.lblDescColumn.Text = "ملاحظات:";
            // 
            // cmbDescColumn
            // 
            this.cmbDescColumn.Location = new System.Drawing.Point(12, 135);
            this.cmbDescColumn.Name = "cmbDescColumn";
            this.cmbDescColumn.Size = new System.Drawing.Size(130, 21);
            this.cmbDescColumn.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(93, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "تأیید";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "انصراف";
            // 
            // MapToExcelForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(290, 207);
            this.Controls.Add(this.lblBLColumn);
            this.Controls.Add(this.cmbBLColumn);
            this.Controls.Add(this.lblContainerColumn);
            this.Controls.Add(this.cmbContainerColumn);
            this.Controls.Add(this.lblMerchColumn);
            this.Controls.Add(this.cmbMerchColumn);
            this.Controls.Add(this.lblSerialColumn);
            this.Controls.Add(this.cmbSerialColumn);
            this.Controls.Add(this.lblDescColumn);
            this.Controls.Add(this.cmbDescColumn);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MapToExcelForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ارتباط ستونهای اکسل با فیلدها";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblBLColumn;
        private System.Windows.Forms.ComboBox cmbBLColumn;
        private System.Windows.Forms.Label lblContainerColumn;
        private System.Windows.Forms.ComboBox cmbContainerColumn;
        private System.Windows.Forms.Label lblMerchColumn;
        private System.Windows.Forms.ComboBox cmbMerchColumn;
        private System.Windows.Forms.Label lblSerialColumn;
        private System.Windows.Forms.ComboBox cmbSerialColumn;
        private System.Windows.Forms.Label lblDescColumn;
        private System.Windows.Forms.ComboBox cmbDescColumn;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
