namespace velmelix
{
	partial class showPictures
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
			this.lstPictures = new System.Windows.Forms.ListBox();
			this.pxbPicture = new System.Windows.Forms.PictureBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.btnAdd = new QuaneLio.FendaBex();
			this.btnEdit = new QuaneLio.FendaBex();
			this.btnDelete = new QuaneLio.FendaBex();
			this.btnClose = new QuaneLio.FendaBex();
			((System.ComponentModel.ISupportInitialize)(this.pxbPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// lstPictures
			// 
			this.lstPictures.IntegralHeight = false;
			this.lstPictures.Location = new System.Drawing.Point(8, 8);
			this.lstPictures.Name = "lstPictures";
			this.lstPictures.Size = new System.Drawing.Size(180, 220);
			this.lstPictures.TabIndex = 0;
			this.lstPictures.SelectedIndexChanged += new System.EventHandler(this.LstPicturesSelectedIndexChanged);
			// 
			// pxbPicture
			// 
			this.pxbPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pxbPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pxbPicture.Location = new System.Drawing.Point(196, 8);
			this.pxbPicture.Name = "pxbPicture";
			this.pxbPicture.Size = new System.Drawing.Size(300, 220);
			this.pxbPicture.TabIndex = 1;
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(196, 234);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(300, 34);
			this.lblDescription.Text = "";
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(8, 236);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(58, 24);
			this.btnAdd.TabIndex = 2;
			this.btnAdd.Text = "Add";
			this.btnAdd.Click += new System.EventHandler(this.BtnAddClick);
			// 
			// btnEdit
			// 
			this.btnEdit.Location = new System.Drawing.Point(69, 236);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(58, 24);
			this.btnEdit.TabIndex = 3;
			this.btnEdit.Text = "Edit";
			this.btnEdit.Click += new System.EventHandler(this.BtnEditClick);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(130, 236);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(58, 24);
			this.btnDelete.TabIndex = 4;
			this.btnDelete.Text = "Remove";
			this.btnDelete.Click += new System.EventHandler(this.BtnDeleteClick);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(420, 270);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(76, 24);
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// showPictures
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(504, 300);
			this.Controls.Add(this.lstPictures);
			this.Controls.Add(this.pxbPicture);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "showPictures";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Pictures";
			((System.ComponentModel.ISupportInitialize)(this.pxbPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ListBox lstPictures;
		private System.Windows.Forms.PictureBox pxbPicture;
		private System.Windows.Forms.Label lblDescription;
		private QuaneLio.FendaBex btnAdd;
		private QuaneLio.FendaBex btnEdit;
		private QuaneLio.FendaBex btnDelete;
		private QuaneLio.FendaBex btnClose;
	}
}
