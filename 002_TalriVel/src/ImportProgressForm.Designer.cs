namespace TalriVel
{
    partial class ImportProgressForm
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
            this.lblFiles = new System.Windows.Forms.Label();
            this.prgFiles = new System.Windows.Forms.ProgressBar();
            this.lblRows = new System.Windows.Forms.Label();
            this.prgRows = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFiles
            // 
            this.lblFiles.Location = new System.Drawing.Point(12, 9);
            this.lblFiles.Name = "lblFiles";
            this.lblFiles.Size = new System.Drawing.Size(360, 18);
            // 
            // prgFiles
            // 
            this.prgFiles.Location = new System.Drawing.Point(12, 30);
            this.prgFiles.Name = "prgFiles";
            this.prgFiles.Size = new System.Drawing.Size(360, 18);
            // 
            // lblRows
            // 
            this.lblRows.Location = new System.Drawing.Point(12, 56);
            this.lblRows.Name = "lblRows";
            this.lblRows.Size = new System.Drawing.Size(360, 18);
            // 
            // prgRows
            // 
            this.prgRows.Location = new System.Drawing.Point(12, 77);
            this.prgRows.Name = "prgRows";
            this.prgRows.Size = new System.Drawing.Size(360, 18);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(147, 106);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ImportProgressForm
            // 
            this.ClientSize = new System.Drawing.Size(384, 141);
            this.ControlBox = false;
            this.Controls.Add(this.lblFiles);
            this.Controls.Add(this.prgFiles);
            this.Controls.Add(this.lblRows);
            this.Controls.Add(this.prgRows);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ImportProgressForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ورود فهرست بسته بندی";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblFiles;
        private System.Windows.Forms.ProgressBar prgFiles;
        private System.Windows.Forms.Label lblRows;
        private System.Windows.Forms.ProgressBar prgRows;
        private System.Windows.Forms.Button btnCancel;
    }
}
