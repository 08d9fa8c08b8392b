/*
 * Lets the user pick map objects from the objects table and write the chosen ones to a .mobc file.
 * The constructor fills the grid once, counting lines and areas so that setControlsState can
 * disable any type button with nothing to select. The selection buttons only change the
 * ob_selected cells. BtnOkClick reads those cells, loads each checked object by id through
 * mapObjectsManage, asks through exportChoices when the target file already exists, and then
 * writes the list with XmlWriterMapObjects. exportChoice is static, so the last answer is shared
 * across instances; it starts as "ovr".
 */
using ValteLor;
using QuaneLio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace velmelix
{
	public partial class ExportMapObjects : Form
	{
		/// <summary>
		/// Answer taken from exportChoices: "cha" stops the export, "gen" replaces the file name
		/// with general.nonExistentFilename, and "ovr" keeps the chosen name.
		/// </summary>
		public static string exportChoice = "ovr";
		private int nrOfObjects = 0;
		private int nrOfLines = 0;
		private int nrOfAreas = 0;
		private List<MapObject> exportList = new List<MapObject>();
		
		public ExportMapObjects()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			fillDgvMapObjects();
			
			txbFile.Text = MainForm.tracksFolder + "\\export.mobc";
		}
		
		public void fillDgvMapObjects()
		{
			DataTable dtObjects = new DataTable("objects");
			
			// Every row starts out selected. COLLATE NOCASE sorts names without regard to case,
			// and the grid rows follow this query's order.
			string SqlObjects = "SELECT TRUE AS ob_selected, ob_id, ob_name, ob_type " + "FROM objects ORDER BY ob_name COLLATE NOCASE;";
			
			SQLiteDataAdapter da = new SQLiteDataAdapter(SqlObjects, mapObjectsManage.cnMapObjects);
			if (mapObjectsManage.cnMapObjects.State != ConnectionState.Open) {mapObjectsManage.cnMapObjects.Open();}
			da.Fill(dtObjects);
			if (mapObjectsManage.cnMapObjects.State != ConnectionState.Closed) {mapObjectsManage.cnMapObjects.Close();}
			
			nrOfObjects = dtObjects.Rows.Count;
			
			// With no objects, the grid stays empty and the type buttons keep their designer
			// state.
			if (nrOfObjects == 0) {return;}
			dgvMapObjects.Rows.Clear();
			
			for (int i = 0; i < nrOfObjects; i++)
			{
				dgvMapObjects.Rows.Add();
				// Here the checked state is stored as 1, but the buttons store true; BtnOkClick
				// turns both into 1 with Convert.ToInt32.
				dgvMapObjects.Rows[i].Cells["ob_selected"].Value = 1;
				dgvMapObjects.Rows[i].Cells["ob_type"].Value = dtObjects.Rows[i]["ob_type"].ToString();
				dgvMapObjects.Rows[i].Cells["ob_id"].Value = dtObjects.Rows[i]["ob_id"];
				dgvMapObjects.Rows[i].Cells["ob_name"].Value = dtObjects.Rows[i]["ob_name"].ToString();
				dgvMapObjects.Rows[i].Cells["ob_name"].ReadOnly = true;
				
				// Only the exact strings line and area are counted. Rows of any other type still
				// appear but enable neither type button.
				switch (dtObjects.Rows[i]["ob_type"].ToString())
				{
					case "line": nrOfLines++; break;
					case "area": nrOfAreas++; break;
				}
			}
			
			dgvMapObjects.Refresh();
			setControlsState();
		}
		
		void BtnCancelClick(object sender, EventArgs e)
		{
			Close();
		}
		
		void BtnOkClick(object sender, EventArgs e)
		{
			int id = 0;
			exportList.Clear();
			
			if (mapObjectsManage.cnSettings.State != ConnectionState.Open) {mapObjectsManage.cnSettings.Open();}
			
			foreach (DataGridViewRow dgvr in dgvMapObjects.Rows)
			{
				// A cell holding 1, "1" or true is exported. A cell holding false, "0" or 0
				// converts to 0 and is skipped.
				if (Convert.ToInt32(dgvr.Cells["ob_selected"].Value) ==1)
				{
					id = Convert.ToInt32(dgvr.Cells["ob_id"].Value);
					MapObject mo = mapObjectsManage.GetMapObject(id, false);
					exportList.Add(mo);
				}
			}
			
			if (exportList.Count == 0)
			{
				infoBox.Display("No objects selected");
				return;
			}
			
			if (mapObjectsManage.cnSettings.State != ConnectionState.Closed) {mapObjectsManage.cnSettings.Close();}
			
			//If the file name does not have the extension...
			if (!txbFile.Text.ToLower().Contains(".mobc")) {txbFile.Text = general.addExtensionToFileName(txbFile.Text, "mobc");}
			
			// Only an existing file opens the exportChoices dialog. When the file is new, the
			// write below runs with whatever exportChoice already holds.
			if (System.IO.File.Exists(txbFile.Text))
			{
				exportChoices ec = new exportChoices(txbFile.Text, "mapObjects", false);
				ec.ShowDialog();
				exportChoice = ec.choice;
				if (exportChoice == "cha") {return;}
				else if (exportChoice == "gen") {txbFile.Text = general.nonExistentFilename(txbFile.Text);}
			}
			
			if (ExportMapObjects.exportChoice == "ovr" || ExportMapObjects.exportChoice == "cha" || ExportMapObjects.exportChoice == "gen")
			{
				XmlWriterMapObjects.WriteMapObjectsAsMobc(txbFile.Text, exportList, true, true);
				ValteLor.Toast.Show("Export ready", 3000);
				Close();
			}
		}
		
		void BtnAllClick(object sender, EventArgs e)
		{
			int iMax = dgvMapObjects.Rows.Count;
			for (int i = 0; i < iMax; i++)
			{
				dgvMapObjects.Rows[i].Cells["ob_selected"].Value = true;
			}
		}
		
		void BtnNoneClick(object sender, EventArgs e)
		{
			int iMax = dgvMapObjects.Rows.Count;
			for (int i = 0; i < iMax; i++)
			{
				dgvMapObjects.Rows[i].Cells["ob_selected"].Value = false;
			}
		}

		private void btnSelectLines_Click(object sender, EventArgs e)
		{
			int iMax = dgvMapObjects.Rows.Count;
			for (int i = 0; i < iMax; i++)
			{
				// The cast expects the string that fillDgvMapObjects put in ob_type. Matching rows
				// are checked and all other rows keep their state, so this adds to the current
				// selection.
				if ((string)dgvMapObjects.Rows[i].Cells["ob_type"].Value == "line")
					{dgvMapObjects.Rows[i].Cells["ob_selected"].Value = true;}
			}
			
			dgvMapObjects.Refresh();
		}
		
		private void btnSelectAreas_Click(object sender, EventArgs e)
		{
			int iMax = dgvMapObjects.Rows.Count;
			for (int i = 0; i < iMax; i++)
			{
				if ((string)dgvMapObjects.Rows[i].Cells["ob_type"].Value == "area")
					{dgvMapObjects.Rows[i].Cells["ob_selected"].Value = true;}
			}
			
			dgvMapObjects.Refresh();
		}
		
		private void btnSelectFile_Click(object sender, EventArgs e)
		{
			txbFile.Text = general.selectFilePath(MainForm.tracksFolder, "Map Objects collection files |*.mobc");
		}
		
		void setControlsState()
		{
			// The counts come from fillDgvMapObjects, so it must run before this method.
			btnSelectLines.Enabled = nrOfLines > 0;
			btnSelectAreas.Enabled = nrOfAreas > 0;
		}
	}
}
