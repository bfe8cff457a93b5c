namespace VELROVIKMapTools
{
	partial class MapsConfig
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
			this.lblMapProvider = new System.Windows.Forms.Label();
			this.cmbMapProvider = new System.Windows.Forms.ComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblMapProvider
			// 
			this.lblMapProvider.AutoSize = true;
			this.lblMapProvider.Location = new System.Drawing.Point(200, 18);
			this.lblMapProvider.Name = "lblMapProvider";
			this.lblMapProvider.TabIndex = 0;
			this.lblMapProvider.Text = "منبع نقشه:";
			// 
			// cmbMapProvider
			// 
			this.cmbMapProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMapProvider.Location = new System.Drawing.Point(12, 15);
			this.cmbMapProvider.Name = "cmbMapProvider";
			this.cmbMapProvider.Size = new System.Drawing.Size(180, 21);
			this.cmbMapProvider.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(93, 52);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "تأیید";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(12, 52);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "انصراف";
			// 
			// MapsConfig
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(290, 89);
			this.Controls.Add(this.lblMapProvider);
			this.Controls.Add(this.cmbMapProvider);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MapsConfig";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "پیکربندی نقشه‌ها";
			this.Load += new System.EventHandler(this.MapsConfig_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblMapProvider;
		private System.Windows.Forms.ComboBox cmbMapProvider;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
