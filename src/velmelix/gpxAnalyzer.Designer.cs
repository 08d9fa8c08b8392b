namespace velmelix
{
	partial class gpxAnalyzer
	{
		private System.ComponentModel.IContainer components = null;
		protected System.Windows.Forms.Label lblFile;
		protected System.Windows.Forms.Label lblSummary;
		protected System.Windows.Forms.CheckedListBox clbContents;
		protected System.Windows.Forms.Button btnImport;
		protected System.Windows.Forms.Button btnCancel;

		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblFile = new System.Windows.Forms.Label();
			this.lblSummary = new System.Windows.Forms.Label();
			this.clbContents = new System.Windows.Forms.CheckedListBox();
			this.btnImport = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblFile
			// 
			this.lblFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblFile.AutoEllipsis = true;
			this.lblFile.Location = new System.Drawing.Point(12, 9);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(376, 17);
			this.lblFile.TabIndex = 0;
			// 
			// lblSummary
			// 
			this.lblSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblSummary.Location = new System.Drawing.Point(12, 28);
			this.lblSummary.Name = "lblSummary";
			this.lblSummary.Size = new System.Drawing.Size(376, 17);
			this.lblSummary.TabIndex = 1;
			// 
			// clbContents
			// 
			this.clbContents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.clbContents.CheckOnClick = true;
			this.clbContents.Location = new System.Drawing.Point(12, 50);
			this.clbContents.Name = "clbContents";
			this.clbContents.Size = new System.Drawing.Size(376, 184);
			this.clbContents.TabIndex = 2;
			// 
			// btnImport
			// 
			this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnImport.Location = new System.Drawing.Point(226, 244);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(78, 24);
			this.btnImport.TabIndex = 3;
			this.btnImport.Text = "Import";
			this.btnImport.Click += new System.EventHandler(this.BtnImportClick);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(310, 244);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(78, 24);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// gpxAnalyzer
			// 
			this.AcceptButton = this.btnImport;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(400, 280);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.lblSummary);
			this.Controls.Add(this.clbContents);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.Name = "gpxAnalyzer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import GPX file";
			this.ResumeLayout(false);
		}
	}
}
