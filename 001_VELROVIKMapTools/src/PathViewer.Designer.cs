namespace VELROVIKMapTools
{
	partial class PathViewer
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PathViewer));
			this.stsBar = new System.Windows.Forms.StatusStrip();
			this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.mapMain = new GMap.NET.WindowsForms.GMapControl();
			this.stsBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// stsBar
			// 
			this.stsBar.Font = new System.Drawing.Font("Tahoma", 9F);
			this.stsBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
			this.stsBar.Location = new System.Drawing.Point(0, 340);
			this.stsBar.Name = "stsBar";
			this.stsBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.stsBar.Size = new System.Drawing.Size(529, 22);
			this.stsBar.TabIndex = 2;
			this.stsBar.Text = "نوار وضعیت";
			// 
			// lblStatus
			// 
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(139, 17);
			this.lblStatus.Text = "در حال دریافت اطلاعات ...";
			// 
			// mapMain
			// 
			this.mapMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.mapMain.Bearing = 0F;
			this.mapMain.CanDragMap = true;
			this.mapMain.GrayScaleMode = false;
			this.mapMain.LevelsKeepInMemmory = 5;
			this.mapMain.Location = new System.Drawing.Point(0, 0);
			this.mapMain.MarkersEnabled = true;
			this.mapMain.MaxZoom = 2;
			this.mapMain.MinZoom = 2;
			this.mapMain.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionAndCenter;
			this.mapMain.Name = "mapMain";
			this.mapMain.NegativeMode = false;
			this.mapMain.PolygonsEnabled = true;
			this.mapMain.RetryLoadTile = 0;
			this.mapMain.RoutesEnabled = true;
			this.mapMain.ShowTileGridLines = false;
			this.mapMain.Size = new System.Drawing.Size(529, 339);
			this.mapMain.TabIndex = 3;
			this.mapMain.Zoom = 0D;
			// 
			// PathViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(529, 362);
			this.Controls.Add(this.mapMain);
			this.Controls.Add(this.stsBar);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "PathViewer";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "نقشه‌های جغرافیایی تدبیر";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PathViewer_FormClosing);
			this.Load += new System.EventHandler(this.PathViewer_Load);
			this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PathViewer_PreviewKeyDown);
			this.stsBar.ResumeLayout(false);
			this.stsBar.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.StatusStrip stsBar;
		private System.Windows.Forms.ToolStripStatusLabel lblStatus;
		private GMap.NET.WindowsForms.GMapControl mapMain;

	}
}
