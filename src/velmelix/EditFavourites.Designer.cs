namespace velmelix
{
	partial class EditFavourites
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
			this.dgvFavourites = new System.Windows.Forms.DataGridView();
			this.lblCount = new System.Windows.Forms.Label();
			this.btnGoto = new QuaneLio.FendaBex();
			this.btnSave = new QuaneLio.FendaBex();
			this.btnDelete = new QuaneLio.FendaBex();
			this.btnClose = new QuaneLio.FendaBex();
			((System.ComponentModel.ISupportInitialize)(this.dgvFavourites)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvFavourites
			// 
			this.dgvFavourites.AllowUserToAddRows = false;
			this.dgvFavourites.AllowUserToDeleteRows = false;
			this.dgvFavourites.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvFavourites.RowHeadersWidth = 24;
			this.dgvFavourites.Location = new System.Drawing.Point(8, 8);
			this.dgvFavourites.Name = "dgvFavourites";
			this.dgvFavourites.Size = new System.Drawing.Size(640, 300);
			this.dgvFavourites.TabIndex = 0;
			this.dgvFavourites.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvFavouritesCellDoubleClick);
			// 
			// lblCount
			// 
			this.lblCount.AutoSize = true;
			this.lblCount.Location = new System.Drawing.Point(8, 320);
			this.lblCount.Name = "lblCount";
			this.lblCount.Text = "";
			// 
			// btnGoto
			// 
			this.btnGoto.Location = new System.Drawing.Point(328, 314);
			this.btnGoto.Name = "btnGoto";
			this.btnGoto.Size = new System.Drawing.Size(76, 24);
			this.btnGoto.TabIndex = 1;
			this.btnGoto.Text = "Go to";
			this.btnGoto.Click += new System.EventHandler(this.BtnGotoClick);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(408, 314);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(76, 24);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.BtnSaveClick);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(488, 314);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(76, 24);
			this.btnDelete.TabIndex = 3;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.BtnDeleteClick);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(572, 314);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(76, 24);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// EditFavourites
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(656, 344);
			this.Controls.Add(this.dgvFavourites);
			this.Controls.Add(this.lblCount);
			this.Controls.Add(this.btnGoto);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditFavourites";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit favourites";
			((System.ComponentModel.ISupportInitialize)(this.dgvFavourites)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.DataGridView dgvFavourites;
		private System.Windows.Forms.Label lblCount;
		private QuaneLio.FendaBex btnGoto;
		private QuaneLio.FendaBex btnSave;
		private QuaneLio.FendaBex btnDelete;
		private QuaneLio.FendaBex btnClose;
	}
}
