namespace velmelix
{
	partial class ShowHideMapObjects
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
			this.clbObjects = new System.Windows.Forms.CheckedListBox();
			this.btnClose = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// clbObjects
			// 
			this.clbObjects.CheckOnClick = true;
			this.clbObjects.Location = new System.Drawing.Point(8, 8);
			this.clbObjects.Name = "clbObjects";
			this.clbObjects.Size = new System.Drawing.Size(220, 244);
			this.clbObjects.TabIndex = 0;
			this.clbObjects.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbObjects_ItemCheck);
			this.clbObjects.DoubleClick += new System.EventHandler(this.clbObjects_DoubleClick);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(162, 260);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(66, 24);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// ShowHideMapObjects
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(236, 292);
			this.Controls.Add(this.clbObjects);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ShowHideMapObjects";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Show / hide map objects";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.CheckedListBox clbObjects;
		private QuaneLio.FendaBex btnClose;
	}
}
