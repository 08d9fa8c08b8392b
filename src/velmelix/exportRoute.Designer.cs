namespace velmelix
{
	partial class exportRoute
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblMessage = new System.Windows.Forms.Label();
			this.clbRoutes = new System.Windows.Forms.CheckedListBox();
			this.lblFile = new System.Windows.Forms.Label();
			this.txbFile = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.AutoSize = true;
			this.lblMessage.Location = new System.Drawing.Point(12, 9);
			this.lblMessage.Name = "lblMessage";
			// 
			// clbRoutes
			// 
			this.clbRoutes.CheckOnClick = true;
			this.clbRoutes.Location = new System.Drawing.Point(12, 28);
			this.clbRoutes.Name = "clbRoutes";
			this.clbRoutes.Size = new System.Drawing.Size(380, 94);
			this.clbRoutes.TabIndex = 0;
			// 
			// lblFile
			// 
			this.lblFile.AutoSize = true;
			this.lblFile.Location = new System.Drawing.Point(12, 134);
			this.lblFile.Name = "lblFile";
			this.lblFile.Text = "GPX file";
			// 
			// txbFile
			// 
			this.txbFile.Location = new System.Drawing.Point(65, 131);
			this.txbFile.Name = "txbFile";
			this.txbFile.Size = new System.Drawing.Size(290, 20);
			this.txbFile.TabIndex = 1;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(361, 129);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(31, 23);
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new System.EventHandler(this.BtnBrowseClick);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(236, 165);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 25);
			this.btnSave.TabIndex = 3;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.BtnSaveClick);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(317, 165);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// exportRoute
			// 
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(404, 202);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.clbRoutes);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.txbFile);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "exportRoute";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export route(s)";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.CheckedListBox clbRoutes;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.TextBox txbFile;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
	}
}
