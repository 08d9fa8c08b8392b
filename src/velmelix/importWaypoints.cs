using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using GMap.NET;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// Imports the waypoints (wpt) of a GPX file as route waypoints: the file's points are listed,
	/// the ticked ones are appended to MainForm.WaypointList (or replace it) and numbered on from
	/// the last one. With an empty path the file is chosen when the window opens. The caller
	/// redraws the overlay.
	/// </summary>
	public partial class importWaypoints : Form
	{
		private readonly string fileFilter;
		private List<WayPoint> filePoints = new List<WayPoint>();

		public importWaypoints(string p_file) : this(p_file, "GPX")
		{
		}

		protected importWaypoints(string p_file, string p_kind)
		{
			InitializeComponent();
			fileFilter = p_kind + " files|*." + p_kind.ToLower();
			Text = "Import waypoints from " + p_kind + " file";
			if (p_file != string.Empty)
			{
				txbFile.Text = p_file;
			}
		}

		void ImportWaypointsShown(object sender, EventArgs e)
		{
			if (txbFile.Text == string.Empty)
			{
				BtnSelectFileClick(null, null);
			}
		}

		void BtnSelectFileClick(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = fileFilter;
			dialog.InitialDirectory = MainForm.tracksFolder;
			dialog.Title = "Open waypoints file";
			if (dialog.ShowDialog() == DialogResult.OK && dialog.FileName != string.Empty)
			{
				if (MainForm.UseLastTracksFolder)
				{
					MainForm.tracksFolder = Path.GetDirectoryName(dialog.FileName);
				}
				txbFile.Text = dialog.FileName;
			}
		}

		// Lists the points of the file; a file that is missing or not readable lists none.
		void TxbFileTextChanged(object sender, EventArgs e)
		{
			dgvPoints.Rows.Clear();
			filePoints = new List<WayPoint>();
			if (File.Exists(txbFile.Text))
			{
				try
				{
					XmlDocument doc = new XmlDocument();
					doc.XmlResolver = null;
					doc.Load(txbFile.Text);
					filePoints = readPoints(doc);
				}
				catch (Exception ex)
				{
					infoBox.Display("The file cannot be read:\n" + ex.Message, "Import waypoints");
				}
			}
			foreach (WayPoint wp in filePoints)
			{
				dgvPoints.Rows.Add(true, wp.Name, wp.Description, general.PointLatLonString(wp.Position, " / "));
			}
			lblCount.Text = filePoints.Count.ToString() + " waypoints in the file";
			btnImport.Enabled = filePoints.Count > 0;
		}

		/// <summary>
		/// The points of the file, with Name, Address, Description and Elevation.
		/// </summary>
		protected virtual List<WayPoint> readPoints(XmlDocument p_doc)
		{
			List<WayPoint> points = new List<WayPoint>();
			foreach (XmlElement wpt in p_doc.GetElementsByTagName("wpt", "*"))
			{
				WayPoint wp = new WayPoint();
				wp.Position = new PointLatLng(ToDouble(wpt.GetAttribute("lat")), ToDouble(wpt.GetAttribute("lon")));
				wp.Name = childText(wpt, "name");
				wp.Address = childText(wpt, "address");
				wp.Description = childText(wpt, "desc");
				string ele = childText(wpt, "ele");
				if (ele != string.Empty) { wp.Elevation = ToDouble(ele); }
				points.Add(wp);
			}
			return points;
		}

		protected static double ToDouble(string p_number)
		{
			return double.Parse(p_number.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		protected static string childText(XmlElement p_parent, string p_name)
		{
			foreach (XmlNode child in p_parent.ChildNodes)
			{
				if (child.LocalName == p_name) { return child.InnerText.Trim(); }
			}
			return "";
		}

		void BtnImportClick(object sender, EventArgs e)
		{
			dgvPoints.EndEdit();
			if (chkReplace.Checked)
			{
				MainForm.WaypointList.Clear();
			}
			for (int i = 0; i < filePoints.Count; i++)
			{
				if (!Convert.ToBoolean(dgvPoints.Rows[i].Cells["colImport"].Value)) { continue; }
				int nr = MainForm.WaypointList.Count + 1;
				filePoints[i].Use = "rm";
				// A point without a name gets the default name of its number.
				if (filePoints[i].Name == string.Empty) { filePoints[i].Name = "Waypoint " + nr.ToString(); }
				MainForm.WaypointList.Add(geoTools.createNewWaypoint(filePoints[i], nr, ""));
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		void BtnCancelClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
