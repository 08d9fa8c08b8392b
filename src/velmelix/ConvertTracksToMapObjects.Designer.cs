namespace velmelix
{
	partial class ConvertTracksToMapObjects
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
			this.clbTracks = new System.Windows.Forms.CheckedListBox();
			this.rbnLine = new System.Windows.Forms.RadioButton();
			this.rbnArea = new System.Windows.Forms.RadioButton();
			this.btnOk = new QuaneLio.FendaBex();
			this.btnCancel = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// clbTracks
			// 
			this.clbTracks.CheckOnClick = true;
			this.clbTracks.Location = new System.Drawing.Point(8, 8);
			this.clbTracks.Name = "clbTracks";
			this.clbTracks.Size = new System.Drawing.Size(220, 184);
			this.clbTracks.TabIndex = 0;
			// 
			// rbnLine
			// 
			this.rbnLine.Checked = true;
			this.rbnLine.Location = new System.Drawing.Point(8, 198);
			this.rbnLine.Name = "rbnLine";
			this.rbnLine.Size = new System.Drawing.Size(100, 20);
			this.rbnLine.TabIndex = 1;
			this.rbnLine.Text = "as lines";
			// 
			// rbnArea
			// 
			this.rbnArea.Location = new System.Drawing.Point(114, 198);
			this.rbnArea.Name = "rbnArea";
			this.rbnArea.Size = new System.Drawing.Size(100, 20);
			this.rbnArea.TabIndex = 2;
			this.rbnArea.Text = "as areas";
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(8, 226);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(76, 24);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(152, 226);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(76, 24);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// ConvertTracksToMapObjects
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(236, 258);
			this.Controls.Add(this.clbTracks);
			this.Controls.Add(this.rbnLine);
			this.Controls.Add(this.rbnArea);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ConvertTracksToMapObjects";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Add map objects from tracks";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.CheckedListBox clbTracks;
		private System.Windows.Forms.RadioButton rbnLine;
		private System.Windows.Forms.RadioButton rbnArea;
		private QuaneLio.FendaBex btnOk;
		private QuaneLio.FendaBex btnCancel;
	}
}
