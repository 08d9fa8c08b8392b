/*
 * Lets the user pick line and area objects from a .mobc file and add them to the map objects. On
 * Load it asks for a file when none was given, read parses every mapline and mappolygon into the
 * objects list, and each one is listed ticked in the same order. The order matters: the ticked
 * indices of the list box are used directly as indices into objects.
 */
namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Xml;
	using GMap.NET;
	using ValteLor;

	/// <summary>
	/// Imports the lines and areas of a .mobc file (as XmlWriterMapObjects writes it) into the map
	/// objects: they are listed ticked, and the ticked ones are stored as new, shown objects. With
	/// no file given it asks for one first.
	/// </summary>
	public partial class importMapObjects : Form
	{
		string file;
		readonly List<MapObject> objects = new List<MapObject>();

		public importMapObjects(string p_file)
		{
			InitializeComponent();
			file = p_file;
		}

		void importMapObjects_Load(object sender, EventArgs e)
		{
			if (file == "")
			{
				using (OpenFileDialog ofd = new OpenFileDialog())
				{
					ofd.InitialDirectory = MainForm.tracksFolder;
					ofd.Filter = "Map Objects collection files |*.mobc";
					if (ofd.ShowDialog() == DialogResult.OK) file = ofd.FileName;
				}
			}
			if (file == "" || !read())
			{
				// Close is posted rather than called, so the form closes after Load has returned.
				BeginInvoke(new Action(Close));
				return;
			}
			lblFile.Text = file;
			foreach (MapObject mo in objects)
				clbObjects.Items.Add(mo.Name + " (" + mo.Type + ")", true);
		}

		/// <summary>Reads the file's objects; tells why and gives false when there are none.</summary>
		bool read()
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(file);
				foreach (XmlElement el in doc.SelectNodes("/mobc/maplines/mapline | /mobc/mappolygons/mappolygon"))
				{
					MapObject mo = new MapObject();
					mo.Type = el.Name == "mapline" ? "line" : "area";
					mo.Name = el["name"] == null ? "" : el["name"].InnerText;
					mo.Description = el["description"] == null ? "" : el["description"].InnerText;
					// The line and fill elements are required: a missing one or a number that
					// fails to parse throws, which rejects the whole file in the catch below.
					mo.LineColor = el["line"].GetAttribute("color");
					mo.LineWidth = int.Parse(el["line"].GetAttribute("width"));
					mo.LineStyle = (MapObject.lineStyles)int.Parse(el["line"].GetAttribute("style"));
					mo.FillColor = el["fill"].GetAttribute("color");
					mo.FillStyle = (MapObject.fillStyles)int.Parse(el["fill"].GetAttribute("style"));
					foreach (XmlElement point in el.SelectNodes("points/point"))
						mo.Points.Add(new PointLatLng(general.MakeDoubleFromWebString(point.GetAttribute("lat")), general.MakeDoubleFromWebString(point.GetAttribute("lon"))));
					objects.Add(mo);
				}
			}
			catch (Exception ex)
			{
				infoBox.Display("Cannot read " + file + ": " + ex.Message, "Map objects file");
				return false;
			}
			if (objects.Count == 0)
			{
				infoBox.Display("No map objects in " + file, "Map objects file");
				return false;
			}
			return true;
		}

		void btnOk_Click(object sender, EventArgs e)
		{
			// Objects were added to the list box in the same order, so index i names the same
			// object in both.
			foreach (int i in clbObjects.CheckedIndices)
			{
				MapObject mo = objects[i];
				mo.CenterPosition = OsmData.Middle(mo.Points);
				mo.Active = true;
				mo.UniqueId = GeoRoute.GetRandomNumber();
				mapObjectsManage.addObject(mo);
			}
			// Reloaded once, after all ticked objects are added; when none is ticked it still
			// runs.
			mapObjectsManage.LoadMapObjects(false);
			Toast.Show(clbObjects.CheckedIndices.Count + " map objects imported", 3000);
			DialogResult = DialogResult.OK;
			Close();
		}

		void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
