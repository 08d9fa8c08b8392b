namespace velmelix
{
	partial class CrossMainForm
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
			this.components = new System.ComponentModel.Container();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.pnlTop = new System.Windows.Forms.Panel();
			this.lblMaps = new System.Windows.Forms.Label();
			this.cmbMapCount = new System.Windows.Forms.ComboBox();
			this.chkFollow = new System.Windows.Forms.CheckBox();
			this.chkCursor = new System.Windows.Forms.CheckBox();
			this.chkArrange = new System.Windows.Forms.CheckBox();
			this.tlpMaps = new System.Windows.Forms.TableLayoutPanel();
			this.pnlMap1 = new System.Windows.Forms.Panel();
			this.pnlHeader1 = new System.Windows.Forms.Panel();
			this.btnProvider1 = new QuaneLio.FendaBex();
			this.lblZoom1 = new System.Windows.Forms.Label();
			this.nudZoom1 = new System.Windows.Forms.NumericUpDown();
			this.map1 = new GMap.NET.WindowsForms.GMapControl();
			this.pnlMap2 = new System.Windows.Forms.Panel();
			this.pnlHeader2 = new System.Windows.Forms.Panel();
			this.btnProvider2 = new QuaneLio.FendaBex();
			this.lblZoom2 = new System.Windows.Forms.Label();
			this.nudZoom2 = new System.Windows.Forms.NumericUpDown();
			this.map2 = new GMap.NET.WindowsForms.GMapControl();
			this.pnlMap3 = new System.Windows.Forms.Panel();
			this.pnlHeader3 = new System.Windows.Forms.Panel();
			this.btnProvider3 = new QuaneLio.FendaBex();
			this.lblZoom3 = new System.Windows.Forms.Label();
			this.nudZoom3 = new System.Windows.Forms.NumericUpDown();
			this.map3 = new GMap.NET.WindowsForms.GMapControl();
			this.pnlMap4 = new System.Windows.Forms.Panel();
			this.pnlHeader4 = new System.Windows.Forms.Panel();
			this.btnProvider4 = new QuaneLio.FendaBex();
			this.lblZoom4 = new System.Windows.Forms.Label();
			this.nudZoom4 = new System.Windows.Forms.NumericUpDown();
			this.map4 = new GMap.NET.WindowsForms.GMapControl();
			this.pnlTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.lblMaps);
			this.pnlTop.Controls.Add(this.cmbMapCount);
			this.pnlTop.Controls.Add(this.chkFollow);
			this.pnlTop.Controls.Add(this.chkCursor);
			this.pnlTop.Controls.Add(this.chkArrange);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(480, 28);
			// 
			// lblMaps
			// 
			this.lblMaps.Location = new System.Drawing.Point(4, 7);
			this.lblMaps.Name = "lblMaps";
			this.lblMaps.Size = new System.Drawing.Size(36, 16);
			this.lblMaps.Text = "Maps";
			// 
			// cmbMapCount
			// 
			this.cmbMapCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMapCount.Items.AddRange(new object[] { "1", "2", "3", "4" });
			this.cmbMapCount.Location = new System.Drawing.Point(42, 4);
			this.cmbMapCount.Name = "cmbMapCount";
			this.cmbMapCount.Size = new System.Drawing.Size(40, 21);
			this.cmbMapCount.TabIndex = 0;
			this.toolTip1.SetToolTip(this.cmbMapCount, "How many maps this window shows");
			this.cmbMapCount.SelectedIndexChanged += new System.EventHandler(this.CmbMapCountSelectedIndexChanged);
			// 
			// chkFollow
			// 
			this.chkFollow.Location = new System.Drawing.Point(92, 5);
			this.chkFollow.Name = "chkFollow";
			this.chkFollow.Size = new System.Drawing.Size(120, 18);
			this.chkFollow.Text = "Follow main map";
			this.toolTip1.SetToolTip(this.chkFollow, "The maps move with the main map; Alt+click on the main map moves them anyway");
			// 
			// chkCursor
			// 
			this.chkCursor.Location = new System.Drawing.Point(216, 5);
			this.chkCursor.Name = "chkCursor";
			this.chkCursor.Size = new System.Drawing.Size(64, 18);
			this.chkCursor.Text = "Cursor";
			this.toolTip1.SetToolTip(this.chkCursor, "Shows where the mouse is on the main map");
			this.chkCursor.CheckedChanged += new System.EventHandler(this.ChkCursorCheckedChanged);
			// 
			// chkArrange
			// 
			this.chkArrange.Location = new System.Drawing.Point(284, 5);
			this.chkArrange.Name = "chkArrange";
			this.chkArrange.Size = new System.Drawing.Size(136, 18);
			this.chkArrange.Text = "Beside main window";
			this.toolTip1.SetToolTip(this.chkArrange, "Puts this window at the right of the screen and the main window beside it");
			this.chkArrange.CheckedChanged += new System.EventHandler(this.ChkArrangeCheckedChanged);
			// 
			// tlpMaps
			// 
			this.tlpMaps.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpMaps.Name = "tlpMaps";
			this.tlpMaps.Size = new System.Drawing.Size(480, 612);
			// 
			// pnlMap1
			// 
			this.pnlMap1.Controls.Add(this.map1);
			this.pnlMap1.Controls.Add(this.pnlHeader1);
			this.pnlMap1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMap1.Margin = new System.Windows.Forms.Padding(1);
			this.pnlMap1.Name = "pnlMap1";
			// 
			// pnlHeader1
			// 
			this.pnlHeader1.Controls.Add(this.btnProvider1);
			this.pnlHeader1.Controls.Add(this.lblZoom1);
			this.pnlHeader1.Controls.Add(this.nudZoom1);
			this.pnlHeader1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHeader1.Name = "pnlHeader1";
			this.pnlHeader1.Size = new System.Drawing.Size(240, 24);
			// 
			// btnProvider1
			// 
			this.btnProvider1.Location = new System.Drawing.Point(0, 1);
			this.btnProvider1.Name = "btnProvider1";
			this.btnProvider1.Size = new System.Drawing.Size(120, 22);
			this.toolTip1.SetToolTip(this.btnProvider1, "Choose the map source of this map");
			this.btnProvider1.Click += new System.EventHandler(this.BtnProviderClick);
			// 
			// lblZoom1
			// 
			this.lblZoom1.Location = new System.Drawing.Point(126, 5);
			this.lblZoom1.Name = "lblZoom1";
			this.lblZoom1.Size = new System.Drawing.Size(36, 16);
			this.lblZoom1.Text = "Zoom";
			// 
			// nudZoom1
			// 
			this.nudZoom1.Location = new System.Drawing.Point(164, 2);
			this.nudZoom1.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
			this.nudZoom1.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
			this.nudZoom1.Name = "nudZoom1";
			this.nudZoom1.Size = new System.Drawing.Size(44, 20);
			this.toolTip1.SetToolTip(this.nudZoom1, "Zoom of this map minus the zoom of the main map");
			// 
			// map1
			// 
			this.map1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.map1.EmptyTileColor = System.Drawing.Color.LightSteelBlue;
			this.map1.MaxZoom = 23;
			this.map1.MinZoom = 1;
			this.map1.Name = "map1";
			this.map1.SelectedAreaFillColor = System.Drawing.Color.Transparent;
			this.map1.DisableFocusOnMouseEnter = true;
			// 
			// pnlMap2
			// 
			this.pnlMap2.Controls.Add(this.map2);
			this.pnlMap2.Controls.Add(this.pnlHeader2);
			this.pnlMap2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMap2.Margin = new System.Windows.Forms.Padding(1);
			this.pnlMap2.Name = "pnlMap2";
			// 
			// pnlHeader2
			// 
			this.pnlHeader2.Controls.Add(this.btnProvider2);
			this.pnlHeader2.Controls.Add(this.lblZoom2);
			this.pnlHeader2.Controls.Add(this.nudZoom2);
			this.pnlHeader2.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHeader2.Name = "pnlHeader2";
			this.pnlHeader2.Size = new System.Drawing.Size(240, 24);
			// 
			// btnProvider2
			// 
			this.btnProvider2.Location = new System.Drawing.Point(0, 1);
			this.btnProvider2.Name = "btnProvider2";
			this.btnProvider2.Size = new System.Drawing.Size(120, 22);
			this.toolTip1.SetToolTip(this.btnProvider2, "Choose the map source of this map");
			this.btnProvider2.Click += new System.EventHandler(this.BtnProviderClick);
			// 
			// lblZoom2
			// 
			this.lblZoom2.Location = new System.Drawing.Point(126, 5);
			this.lblZoom2.Name = "lblZoom2";
			this.lblZoom2.Size = new System.Drawing.Size(36, 16);
			this.lblZoom2.Text = "Zoom";
			// 
			// nudZoom2
			// 
			this.nudZoom2.Location = new System.Drawing.Point(164, 2);
			this.nudZoom2.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
			this.nudZoom2.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
			this.nudZoom2.Name = "nudZoom2";
			this.nudZoom2.Size = new System.Drawing.Size(44, 20);
			this.toolTip1.SetToolTip(this.nudZoom2, "Zoom of this map minus the zoom of the main map");
			// 
			// map2
			// 
			this.map2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.map2.EmptyTileColor = System.Drawing.Color.LightSteelBlue;
			this.map2.MaxZoom = 23;
			this.map2.MinZoom = 1;
			this.map2.Name = "map2";
			this.map2.SelectedAreaFillColor = System.Drawing.Color.Transparent;
			this.map2.DisableFocusOnMouseEnter = true;
			// 
			// pnlMap3
			// 
			this.pnlMap3.Controls.Add(this.map3);
			this.pnlMap3.Controls.Add(this.pnlHeader3);
			this.pnlMap3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMap3.Margin = new System.Windows.Forms.Padding(1);
			this.pnlMap3.Name = "pnlMap3";
			// 
			// pnlHeader3
			// 
			this.pnlHeader3.Controls.Add(this.btnProvider3);
			this.pnlHeader3.Controls.Add(this.lblZoom3);
			this.pnlHeader3.Controls.Add(this.nudZoom3);
			this.pnlHeader3.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHeader3.Name = "pnlHeader3";
			this.pnlHeader3.Size = new System.Drawing.Size(240, 24);
			// 
			// btnProvider3
			// 
			this.btnProvider3.Location = new System.Drawing.Point(0, 1);
			this.btnProvider3.Name = "btnProvider3";
			this.btnProvider3.Size = new System.Drawing.Size(120, 22);
			this.toolTip1.SetToolTip(this.btnProvider3, "Choose the map source of this map");
			this.btnProvider3.Click += new System.EventHandler(this.BtnProviderClick);
			// 
			// lblZoom3
			// 
			this.lblZoom3.Location = new System.Drawing.Point(126, 5);
			this.lblZoom3.Name = "lblZoom3";
			this.lblZoom3.Size = new System.Drawing.Size(36, 16);
			this.lblZoom3.Text = "Zoom";
			// 
			// nudZoom3
			// 
			this.nudZoom3.Location = new System.Drawing.Point(164, 2);
			this.nudZoom3.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
			this.nudZoom3.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
			this.nudZoom3.Name = "nudZoom3";
			this.nudZoom3.Size = new System.Drawing.Size(44, 20);
			this.toolTip1.SetToolTip(this.nudZoom3, "Zoom of this map minus the zoom of the main map");
			// 
			// map3
			// 
			this.map3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.map3.EmptyTileColor = System.Drawing.Color.LightSteelBlue;
			this.map3.MaxZoom = 23;
			this.map3.MinZoom = 1;
			this.map3.Name = "map3";
			this.map3.SelectedAreaFillColor = System.Drawing.Color.Transparent;
			this.map3.DisableFocusOnMouseEnter = true;
			// 
			// pnlMap4
			// 
			this.pnlMap4.Controls.Add(this.map4);
			this.pnlMap4.Controls.Add(this.pnlHeader4);
			this.pnlMap4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMap4.Margin = new System.Windows.Forms.Padding(1);
			this.pnlMap4.Name = "pnlMap4";
			// 
			// pnlHeader4
			// 
			this.pnlHeader4.Controls.Add(this.btnProvider4);
			this.pnlHeader4.Controls.Add(this.lblZoom4);
			this.pnlHeader4.Controls.Add(this.nudZoom4);
			this.pnlHeader4.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHeader4.Name = "pnlHeader4";
			this.pnlHeader4.Size = new System.Drawing.Size(240, 24);
			// 
			// btnProvider4
			// 
			this.btnProvider4.Location = new System.Drawing.Point(0, 1);
			this.btnProvider4.Name = "btnProvider4";
			this.btnProvider4.Size = new System.Drawing.Size(120, 22);
			this.toolTip1.SetToolTip(this.btnProvider4, "Choose the map source of this map");
			this.btnProvider4.Click += new System.EventHandler(this.BtnProviderClick);
			// 
			// lblZoom4
			// 
			this.lblZoom4.Location = new System.Drawing.Point(126, 5);
			this.lblZoom4.Name = "lblZoom4";
			this.lblZoom4.Size = new System.Drawing.Size(36, 16);
			this.lblZoom4.Text = "Zoom";
			// 
			// nudZoom4
			// 
			this.nudZoom4.Location = new System.Drawing.Point(164, 2);
			this.nudZoom4.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
			this.nudZoom4.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
			this.nudZoom4.Name = "nudZoom4";
			this.nudZoom4.Size = new System.Drawing.Size(44, 20);
			this.toolTip1.SetToolTip(this.nudZoom4, "Zoom of this map minus the zoom of the main map");
			// 
			// map4
			// 
			this.map4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.map4.EmptyTileColor = System.Drawing.Color.LightSteelBlue;
			this.map4.MaxZoom = 23;
			this.map4.MinZoom = 1;
			this.map4.Name = "map4";
			this.map4.SelectedAreaFillColor = System.Drawing.Color.Transparent;
			this.map4.DisableFocusOnMouseEnter = true;
			// 
			// CrossMainForm
			// 
			this.ClientSize = new System.Drawing.Size(480, 640);
			this.Controls.Add(this.tlpMaps);
			this.Controls.Add(this.pnlTop);
			this.MinimumSize = new System.Drawing.Size(260, 200);
			this.Name = "CrossMainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Crossmapzz";
			this.Load += new System.EventHandler(this.CrossMainFormLoad);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CrossMainFormFormClosing);
			this.pnlTop.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.Label lblMaps;
		private System.Windows.Forms.ComboBox cmbMapCount;
		private System.Windows.Forms.CheckBox chkFollow;
		private System.Windows.Forms.CheckBox chkCursor;
		private System.Windows.Forms.CheckBox chkArrange;
		private System.Windows.Forms.TableLayoutPanel tlpMaps;
		private System.Windows.Forms.Panel pnlMap1;
		private System.Windows.Forms.Panel pnlHeader1;
		private QuaneLio.FendaBex btnProvider1;
		private System.Windows.Forms.Label lblZoom1;
		private System.Windows.Forms.NumericUpDown nudZoom1;
		private GMap.NET.WindowsForms.GMapControl map1;
		private System.Windows.Forms.Panel pnlMap2;
		private System.Windows.Forms.Panel pnlHeader2;
		private QuaneLio.FendaBex btnProvider2;
		private System.Windows.Forms.Label lblZoom2;
		private System.Windows.Forms.NumericUpDown nudZoom2;
		private GMap.NET.WindowsForms.GMapControl map2;
		private System.Windows.Forms.Panel pnlMap3;
		private System.Windows.Forms.Panel pnlHeader3;
		private QuaneLio.FendaBex btnProvider3;
		private System.Windows.Forms.Label lblZoom3;
		private System.Windows.Forms.NumericUpDown nudZoom3;
		private GMap.NET.WindowsForms.GMapControl map3;
		private System.Windows.Forms.Panel pnlMap4;
		private System.Windows.Forms.Panel pnlHeader4;
		private QuaneLio.FendaBex btnProvider4;
		private System.Windows.Forms.Label lblZoom4;
		private System.Windows.Forms.NumericUpDown nudZoom4;
		private GMap.NET.WindowsForms.GMapControl map4;
	}
}
