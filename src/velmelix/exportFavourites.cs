/*
 * Lets the user tick categories, pick GPX or KML and a file, then exports the matching favourites
 * in one pass. The constructor fills the checked list from dtCats and appends one extra item, so
 * list positions match category rows and the last position means ca_id 0. BtnExportClick turns the
 * ticked positions into ids, reads one row per favourite and category, keeps one row per
 * favourite, and hands that list to writeGpx or writeKml on a single XmlWriter. Both writers use
 * number for coordinates and element for optional text.
 */
namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Text;
	using System.Windows.Forms;
	using System.Xml;
	using ValteLor;

	/// <summary>
	/// Writes the favourites of the ticked categories to a GPX file, in the form importFavourites
	/// reads back (wpt with ele, name, desc, type = category, and address, link and color in
	/// extensions), or to a KML file with a folder per category. A favourite in several ticked
	/// categories is written once, with the first of them by name.
	/// </summary>
	public partial class exportFavourites : Form
	{
		/// <summary>
		/// Added last to the list, so its index equals dtCats.Rows.Count, which BtnExportClick maps
		/// to ca_id 0.
		/// </summary>
		const string withoutCategory = "(favourites without category)";
		/// <summary>
		/// Row i backs list item i, and BtnExportClick relies on this to find the ca_id of a ticked
		/// item.
		/// </summary>
		DataTable dtCats;

		public exportFavourites()
		{
			InitializeComponent();
			dtCats = editCategories.readCategories();
			// Every category starts ticked.
			foreach (DataRow dr in dtCats.Rows) clbCategories.Items.Add(dr["ca_name"].ToString(), true);
			clbCategories.Items.Add(withoutCategory, true);
			txbFile.Text = Path.Combine(MainForm.favouritesFolder, "favourites.gpx");
			// Checking this fires RbnFormatCheckedChanged, which sets the .gpx extension the path
			// already has.
			rbnGpx.Checked = true;
		}

		void RbnFormatCheckedChanged(object sender, EventArgs e)
		{
			// Swaps only the extension, e.g. favourites.gpx becomes favourites.kml, and an empty
			// field stays empty so Export still asks for a file. Both radio buttons share this
			// handler, and it reads rbnKml, so either event gives the same result.
			if (txbFile.Text != string.Empty) txbFile.Text = Path.ChangeExtension(txbFile.Text, rbnKml.Checked ? ".kml" : ".gpx");
		}

		void BtnBrowseClick(object sender, EventArgs e)
		{
			string file = general.selectFilePath(MainForm.favouritesFolder, rbnKml.Checked ? "KML files|*.kml" : "GPX files|*.gpx");
			// An empty result is taken as no choice and leaves the field unchanged.
			if (file != string.Empty) txbFile.Text = file;
		}

		void BtnAllClick(object sender, EventArgs e)
		{
			// This also ticks the without-category item, since it is part of the list.
			for (int i = 0; i < clbCategories.Items.Count; i++) clbCategories.SetItemChecked(i, true);
		}

		void BtnNoneClick(object sender, EventArgs e)
		{
			for (int i = 0; i < clbCategories.Items.Count; i++) clbCategories.SetItemChecked(i, false);
		}

		void BtnExportClick(object sender, EventArgs e)
		{
			string file = txbFile.Text.Trim();
			if (file == string.Empty) { lblResult.Text = "Please choose a file"; return; }
			// ca_id 0 stands for "without category".
			HashSet<long> ticked = new HashSet<long>();
			// Example: with three categories, ticking items 0 and 3 gives the ca_id of row 0, plus
			// 0 for favourites without category.
			foreach (int i in clbCategories.CheckedIndices) ticked.Add(i < dtCats.Rows.Count ? Convert.ToInt64(dtCats.Rows[i]["ca_id"]) : 0);

			// The LEFT JOINs give one row per favourite and category, and one row with ca_id 0 and
			// empty name and colour for a favourite without category. Sorting by name, then fa_id,
			// then category name keeps each favourite's rows together, in category-name order.
			DataTable dt = editCategories.query("SELECT fa_id, fa_name, fa_description, fa_address, fa_link, fa_elevation, fa_latitude, fa_longitude, "
				+ "IFNULL(ca_id, 0) AS ca_id, IFNULL(ca_name, '') AS ca_name, IFNULL(ca_color, '') AS ca_color FROM favourites "
				+ "LEFT JOIN x_ca_fa ON x_ca_fa_fa_id = fa_id LEFT JOIN categories ON ca_id = x_ca_fa_ca_id "
				+ "ORDER BY fa_name COLLATE NOCASE, fa_id, ca_name COLLATE NOCASE;");
			HashSet<long> done = new HashSet<long>();
			List<DataRow> favs = new List<DataRow>();
			foreach (DataRow dr in dt.Rows)
			{
				// Example: favourite 7 in Bars and Cafés with both ticked keeps the Bars row and
				// skips the Cafés one; with only Cafés ticked, Bars fails the tick test and Cafés
				// is kept.
				if (!ticked.Contains(Convert.ToInt64(dr["ca_id"])) || done.Contains(Convert.ToInt64(dr["fa_id"]))) continue;
				done.Add(Convert.ToInt64(dr["fa_id"]));
				favs.Add(dr);
			}
			if (favs.Count == 0) { lblResult.Text = "No favourites in the ticked categories"; return; }

			// UTF8Encoding(false) writes the file without a byte order mark.
			XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
			try
			{
				// XmlWriter.Create replaces an existing file without asking, and any error while
				// creating or writing lands in the catch below.
				using (XmlWriter w = XmlWriter.Create(file, settings))
				{
					if (rbnKml.Checked) writeKml(w, favs);
					else writeGpx(w, favs);
				}
			}
			catch (Exception ex)
			{
				lblResult.Text = "Cannot write the file: " + ex.Message;
				return;
			}
			lblResult.Text = favs.Count + " favourites exported";
			// The folder is remembered only after a successful write.
			if (MainForm.UseLastFavouritesFolder) MainForm.favouritesFolder = Path.GetDirectoryName(Path.GetFullPath(file));
		}

		static string number(object p_value)
		{
			return general.MakeWebStringFromDouble(Convert.ToDouble(p_value));
		}

		// Empty values are left out: importFavourites would take the next element for their text.
		static void element(XmlWriter p_w, string p_name, object p_value)
		{
			// DBNull gives an empty string from ToString, so NULL columns are left out like empty
			// ones.
			string text = p_value == null ? "" : p_value.ToString();
			if (text != string.Empty) p_w.WriteElementString(p_name, text);
		}

		static void writeGpx(XmlWriter p_w, List<DataRow> p_favs)
		{
			p_w.WriteStartElement("gpx", "http://www.topografix.com/GPX/1/1");
			p_w.WriteAttributeString("version", "1.1");
			p_w.WriteAttributeString("creator", "velmelix");
			foreach (DataRow dr in p_favs)
			{
				p_w.WriteStartElement("wpt");
				p_w.WriteAttributeString("lat", number(dr["fa_latitude"]));
				p_w.WriteAttributeString("lon", number(dr["fa_longitude"]));
				// A NULL elevation comes back as DBNull, not double, so ele is then left out.
				if (dr["fa_elevation"] is double) p_w.WriteElementString("ele", number(dr["fa_elevation"]));
				element(p_w, "name", dr["fa_name"]);
				element(p_w, "desc", dr["fa_description"]);
				element(p_w, "type", dr["ca_name"]);
				// Concatenating the three values, where DBNull counts as empty, tests whether any
				// is non-empty, so an empty extensions element is never written.
				if (dr["fa_address"].ToString() + dr["fa_link"] + dr["ca_color"] != string.Empty)
				{
					p_w.WriteStartElement("extensions");
					element(p_w, "address", dr["fa_address"]);
					element(p_w, "link", dr["fa_link"]);
					element(p_w, "color", dr["ca_color"]);
					p_w.WriteEndElement();
				}
				p_w.WriteEndElement();
			}
			p_w.WriteEndElement();
		}

		static void writeKml(XmlWriter p_w, List<DataRow> p_favs)
		{
			p_w.WriteStartElement("kml", "http://www.opengis.net/kml/2.2");
			p_w.WriteStartElement("Document");
			p_w.WriteElementString("name", "velmelix favourites");
			// GroupBy keeps groups in order of first appearance and rows in list order, so folders
			// follow the name order of their first favourite.
			var groups = p_favs.GroupBy(dr => Convert.ToInt64(dr["ca_id"])).ToList();
			foreach (var g in groups)
			{
				// KML colours are aabbggrr.
				Color c = general.makeColorFromHTML(g.First()["ca_color"].ToString(), Color.Red);
				// One Style per group, all written before the folders, with id ca plus the ca_id
				// that styleUrl points to below.
				p_w.WriteStartElement("Style");
				p_w.WriteAttributeString("id", "ca" + g.Key);
				p_w.WriteStartElement("IconStyle");
				// Alpha is fixed at ff; example: a colour with R 0x12, G 0x34, B 0x56 becomes
				// ff563412.
				p_w.WriteElementString("color", string.Format("ff{0:x2}{1:x2}{2:x2}", c.B, c.G, c.R));
				p_w.WriteEndElement();
				p_w.WriteEndElement();
			}
			foreach (var g in groups)
			{
				p_w.WriteStartElement("Folder");
				// ca_name is empty for id 0, so that folder gets a fixed name.
				p_w.WriteElementString("name", g.Key == 0 ? "No category" : g.First()["ca_name"].ToString());
				foreach (DataRow dr in g)
				{
					p_w.WriteStartElement("Placemark");
					element(p_w, "name", dr["fa_name"]);
					element(p_w, "address", dr["fa_address"]);
					string description = dr["fa_description"].ToString();
					// Example: an empty description with a link gives a newline then the link,
					// which Trim reduces to the link alone.
					if (dr["fa_link"].ToString() != string.Empty) description = (description + "\n" + dr["fa_link"]).Trim();
					element(p_w, "description", description);
					p_w.WriteElementString("styleUrl", "#ca" + g.Key);
					p_w.WriteStartElement("Point");
					// KML wants longitude first, then latitude, then the optional elevation.
					p_w.WriteElementString("coordinates", number(dr["fa_longitude"]) + "," + number(dr["fa_latitude"])
						+ (dr["fa_elevation"] is double ? "," + number(dr["fa_elevation"]) : ""));
					p_w.WriteEndElement();
					p_w.WriteEndElement();
				}
				p_w.WriteEndElement();
			}
			p_w.WriteEndElement();
			p_w.WriteEndElement();
		}

		void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
