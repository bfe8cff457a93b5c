namespace TalriVel
{
    partial class VELROVIKTreeForm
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
            this.trvBillOfLadings = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // trvBillOfLadings
            // 
            this.trvBillOfLadings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvBillOfLadings.Name = "trvBillOfLadings";
            this.trvBillOfLadings.RightToLeftLayout = true;
            this.trvBillOfLadings.TabIndex = 0;
            // 
            // VELROVIKTreeForm
            // 
            this.ClientSize = new System.Drawing.Size(360, 420);
            this.Controls.Add(this.trvBillOfLadings);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "VELROVIKTreeForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "بارنامه‌ها و کانتینرهای در راه";
            this.Load += new System.EventHandler(this.VELROVIKTreeForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView trvBillOfLadings;
    }
}
