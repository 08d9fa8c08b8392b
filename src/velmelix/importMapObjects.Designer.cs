namespace velmelix
{
	partial class importMapObjects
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

		private void InitializeComponent()
		{
			this.lblFile = new System.Windows.Forms.Label();
			this.clbObjects = new System.Windows.Forms.CheckedListBox();
			this.btnOk = new QuaneLio.FendaBex();
			this.btnCancel = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// lblFile
			// 
			this.lblFile.AutoEllipsis = true;
			this.lblFile.Location = new System.Drawing.Point(8, 8);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(260, 16);
			// 
			// clbObjects
			// 
			this.clbObjects.CheckOnClick = true;
			this.clbObjects.Location = new System.Drawing.Point(8, 28);
			this.clbObjects.Name = "clbObjects";
			this.clbObjects.Size = new System.Drawing.Size(260, 184);
			this.clbObjects.TabIndex = 0;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(8, 220);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(76, 24);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "Import";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(192, 220);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(76, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// importMapObjects
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(276, 252);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.clbObjects);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "importMapObjects";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Import map objects";
			this.Load += new System.EventHandler(this.importMapObjects_Load);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.CheckedListBox clbObjects;
		private QuaneLio.FendaBex btnOk;
		private QuaneLio.FendaBex btnCancel;
	}
}
