namespace velmelix
{
	partial class Radius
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
			this.lblCentre = new System.Windows.Forms.Label();
			this.lblRadius = new System.Windows.Forms.Label();
			this.numRadius = new System.Windows.Forms.NumericUpDown();
			this.lblUnit = new System.Windows.Forms.Label();
			this.lblColour = new System.Windows.Forms.Label();
			this.pxbColour = new System.Windows.Forms.PictureBox();
			this.lblMapCentre = new System.Windows.Forms.Label();
			this.cmbMapCentre = new System.Windows.Forms.ComboBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numRadius)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pxbColour)).BeginInit();
			this.SuspendLayout();
			// 
			// lblCentre
			// 
			this.lblCentre.AutoSize = true;
			this.lblCentre.Location = new System.Drawing.Point(12, 12);
			this.lblCentre.Name = "lblCentre";
			// 
			// lblRadius
			// 
			this.lblRadius.AutoSize = true;
			this.lblRadius.Location = new System.Drawing.Point(12, 42);
			this.lblRadius.Name = "lblRadius";
			this.lblRadius.Text = "Radius";
			// 
			// numRadius
			// 
			this.numRadius.DecimalPlaces = 2;
			this.numRadius.Location = new System.Drawing.Point(120, 40);
			this.numRadius.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.numRadius.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
			this.numRadius.Name = "numRadius";
			this.numRadius.Size = new System.Drawing.Size(80, 20);
			this.numRadius.TabIndex = 0;
			// 
			// lblUnit
			// 
			this.lblUnit.AutoSize = true;
			this.lblUnit.Location = new System.Drawing.Point(205, 42);
			this.lblUnit.Name = "lblUnit";
			// 
			// lblColour
			// 
			this.lblColour.AutoSize = true;
			this.lblColour.Location = new System.Drawing.Point(12, 72);
			this.lblColour.Name = "lblColour";
			this.lblColour.Text = "Colour";
			// 
			// pxbColour
			// 
			this.pxbColour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pxbColour.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pxbColour.Location = new System.Drawing.Point(120, 69);
			this.pxbColour.Name = "pxbColour";
			this.pxbColour.Size = new System.Drawing.Size(40, 20);
			this.pxbColour.Click += new System.EventHandler(this.PxbColourClick);
			// 
			// lblMapCentre
			// 
			this.lblMapCentre.AutoSize = true;
			this.lblMapCentre.Location = new System.Drawing.Point(12, 102);
			this.lblMapCentre.Name = "lblMapCentre";
			this.lblMapCentre.Text = "The map centre moves";
			// 
			// cmbMapCentre
			// 
			this.cmbMapCentre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMapCentre.Items.AddRange(new object[] { "nothing", "route start A", "route end B" });
			this.cmbMapCentre.Location = new System.Drawing.Point(140, 99);
			this.cmbMapCentre.Name = "cmbMapCentre";
			this.cmbMapCentre.Size = new System.Drawing.Size(120, 21);
			this.cmbMapCentre.TabIndex = 1;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(12, 136);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 25);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "Draw";
			this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point(93, 136);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(75, 25);
			this.btnRemove.TabIndex = 3;
			this.btnRemove.Text = "Remove";
			this.btnRemove.Click += new System.EventHandler(this.BtnRemoveClick);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(185, 136);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// Radius
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(272, 173);
			this.Controls.Add(this.lblCentre);
			this.Controls.Add(this.lblRadius);
			this.Controls.Add(this.numRadius);
			this.Controls.Add(this.lblUnit);
			this.Controls.Add(this.lblColour);
			this.Controls.Add(this.pxbColour);
			this.Controls.Add(this.lblMapCentre);
			this.Controls.Add(this.cmbMapCentre);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Radius";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Radius circle";
			((System.ComponentModel.ISupportInitialize)(this.numRadius)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pxbColour)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblCentre;
		private System.Windows.Forms.Label lblRadius;
		private System.Windows.Forms.NumericUpDown numRadius;
		private System.Windows.Forms.Label lblUnit;
		private System.Windows.Forms.Label lblColour;
		private System.Windows.Forms.PictureBox pxbColour;
		private System.Windows.Forms.Label lblMapCentre;
		private System.Windows.Forms.ComboBox cmbMapCentre;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnCancel;
	}
}
