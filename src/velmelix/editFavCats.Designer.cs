namespace velmelix
{
	partial class editFavCats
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
			this.lblCategory = new System.Windows.Forms.Label();
			this.cmbCategory = new System.Windows.Forms.ComboBox();
			this.lblInfo = new System.Windows.Forms.Label();
			this.clbFavourites = new System.Windows.Forms.CheckedListBox();
			this.btnClose = new QuaneLio.FendaBex();
			this.SuspendLayout();
			// 
			// lblCategory
			// 
			this.lblCategory.AutoSize = true;
			this.lblCategory.Location = new System.Drawing.Point(8, 11);
			this.lblCategory.Name = "lblCategory";
			this.lblCategory.Text = "Category";
			// 
			// cmbCategory
			// 
			this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCategory.Location = new System.Drawing.Point(70, 8);
			this.cmbCategory.Name = "cmbCategory";
			this.cmbCategory.Size = new System.Drawing.Size(230, 21);
			this.cmbCategory.TabIndex = 0;
			this.cmbCategory.SelectedIndexChanged += new System.EventHandler(this.CmbCategorySelectedIndexChanged);
			// 
			// lblInfo
			// 
			this.lblInfo.AutoSize = true;
			this.lblInfo.Location = new System.Drawing.Point(8, 36);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Text = "Ticked favourites are in this category";
			// 
			// clbFavourites
			// 
			this.clbFavourites.CheckOnClick = true;
			this.clbFavourites.IntegralHeight = false;
			this.clbFavourites.Location = new System.Drawing.Point(8, 54);
			this.clbFavourites.Name = "clbFavourites";
			this.clbFavourites.Size = new System.Drawing.Size(292, 260);
			this.clbFavourites.TabIndex = 1;
			this.clbFavourites.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ClbFavouritesItemCheck);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(224, 320);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(76, 24);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// editFavCats
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(308, 350);
			this.Controls.Add(this.lblCategory);
			this.Controls.Add(this.cmbCategory);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.clbFavourites);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "editFavCats";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Favourites in a category";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblCategory;
		private System.Windows.Forms.ComboBox cmbCategory;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.CheckedListBox clbFavourites;
		private QuaneLio.FendaBex btnClose;
	}
}
