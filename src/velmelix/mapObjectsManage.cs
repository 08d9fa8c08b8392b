/*
 * Keeps map objects (lines and surfaces with their style, centre, label position and flags) in a
 * SQLite table and draws them on the shared overlay. dbCreate has to run first, because every
 * other method uses the two static connections it builds. Saving turns a MapObject into command
 * parameters through addParameters and pointsToString; reading turns each DataTable row back into
 * a MapObject through makeMapObject and stringToPoints. LoadMapObjects fills
 * MainForm.MapObjectList and the overlay together, and RefreshMapObject later swaps one entry and
 * finds its drawn items again by their Tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using GMap.NET;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// The map-objects database (table objects) and the drawing of map objects on ovlMapObjects.
	/// Every line, surface and label drawn for an object carries its ob_id as Tag.
	/// </summary>
	public static class mapObjectsManage
	{
		/// <summary>
		/// vacuumDb measures the size of this path, so its report matches the database only when
		/// dbCreate was given this same file.
		/// </summary>
		public static string MapObjectsDbFile { get { return Path.Combine(Path.GetDirectoryName(Program.Velmelix_databaseFile), "mapobjects.db"); } }

		// Both are bound to the file given to dbCreate.
		public static SQLiteConnection cnMapObjects;
		public static SQLiteConnection cnSettings;

		/// <summary>
		/// columns and values pair up by position in both the INSERT and the UPDATE, so they must
		/// keep the same count and order. A new column also needs the table in dbCreate,
		/// addParameters and makeMapObject.
		/// </summary>
		const string columns = "ob_name, ob_description, ob_type, ob_points, ob_line_color, ob_line_width, ob_line_style, ob_fill_color, ob_fill_style, "
			+ "ob_center_lat, ob_center_lon, ob_label_lat, ob_label_lon, ob_show_label, ob_label_on_stem, ob_active, ob_unique_id";
		const string values = "@name, @description, @type, @points, @lineColor, @lineWidth, @lineStyle, @fillColor, @fillStyle, "
			+ "@centerLat, @centerLon, @labelLat, @labelLon, @showLabel, @labelOnStem, @active, @uniqueId";

		public static void dbCreate(string p_dbFile)
		{
			// Neither connection is opened here. Two connections on one file let GetMapObject keep
			// cnSettings open across a batch of reads while cnMapObjects is opened and closed per
			// call.
			string cnStr = "Data Source=" + p_dbFile + ";Version=3;";
			cnMapObjects = new SQLiteConnection(cnStr);
			cnSettings = new SQLiteConnection(cnStr);
			// IF NOT EXISTS leaves an existing table and its rows untouched, so calling this at
			// every start is harmless.
			string sq = "CREATE TABLE IF NOT EXISTS objects (ob_id INTEGER PRIMARY KEY AUTOINCREMENT, ob_name TEXT, ob_description TEXT, ob_type TEXT, "
				+ "ob_points TEXT, ob_line_color TEXT, ob_line_width INTEGER, ob_line_style INTEGER, ob_fill_color TEXT, ob_fill_style INTEGER, "
				+ "ob_center_lat REAL, ob_center_lon REAL, ob_label_lat REAL, ob_label_lon REAL, ob_show_label INTEGER, ob_label_on_stem INTEGER, "
				+ "ob_active INTEGER, ob_unique_id INTEGER);";
			execute(new SQLiteCommand(sq, cnMapObjects));
		}

		/// <summary>
		/// Stores a new object and gives its ob_id.
		/// </summary>
		public static int addObject(MapObject p_mo)
		{
			// The INSERT returns no rows, so ExecuteScalar gives the first column of the SELECT,
			// the new rowid. last_insert_rowid is per connection, which is why both statements
			// share one command.
			SQLiteCommand cmd = new SQLiteCommand("INSERT INTO objects (" + columns + ") VALUES (" + values + "); SELECT last_insert_rowid();", cnMapObjects);
			addParameters(cmd, p_mo);
			if (cnMapObjects.State != ConnectionState.Open) cnMapObjects.Open();
			int id = Convert.ToInt32(cmd.ExecuteScalar());
			cnMapObjects.Close();
			return id;
		}

		/// <summary>
		/// Stores the object under its Id; gives the number of rows written (0 when the id is unknown).
		/// </summary>
		public static int editObject(MapObject p_mo)
		{
			// ob_id is not in columns, so an update never changes the id it matches on.
			SQLiteCommand cmd = new SQLiteCommand("UPDATE objects SET (" + columns + ") = (" + values + ") WHERE ob_id = @id;", cnMapObjects);
			addParameters(cmd, p_mo);
			cmd.Parameters.AddWithValue("@id", p_mo.Id);
			return execute(cmd);
		}

		public static void deleteObject(int p_id)
		{
			SQLiteCommand cmd = new SQLiteCommand("DELETE FROM objects WHERE ob_id = @id;", cnMapObjects);
			cmd.Parameters.AddWithValue("@id", p_id);
			execute(cmd);
		}

		public static void MoveLabelPosition(int p_id, PointLatLng p_position)
		{
			SQLiteCommand cmd = new SQLiteCommand("UPDATE objects SET ob_label_lat = @lat, ob_label_lon = @lon WHERE ob_id = @id;", cnMapObjects);
			cmd.Parameters.AddWithValue("@lat", p_position.Lat);
			cmd.Parameters.AddWithValue("@lon", p_position.Lng);
			cmd.Parameters.AddWithValue("@id", p_id);
			execute(cmd);
		}

		/// <summary>
		/// Reads one object through cnSettings. With p_closeConnection false the connection is left
		/// open for the caller, who reads several objects in a row.
		/// </summary>
		public static MapObject GetMapObject(int p_id, bool p_closeConnection)
		{
			// Gives null when no row has this id. With p_closeConnection false the caller must
			// close cnSettings itself.
			SQLiteDataAdapter da = new SQLiteDataAdapter("SELECT * FROM objects WHERE ob_id = @id;", cnSettings);
			da.SelectCommand.Parameters.AddWithValue("@id", p_id);
			DataTable dt = new DataTable();
			if (cnSettings.State != ConnectionState.Open) cnSettings.Open();
			da.Fill(dt);
			if (p_closeConnection) cnSettings.Close();
			return dt.Rows.Count == 0 ? null : makeMapObject(dt.Rows[0]);
		}

		/// <summary>
		/// Reads every stored object into MainForm.MapObjectList and draws the active ones (all of
		/// them with p_showAll) on ovlMapObjects.
		/// </summary>
		public static void LoadMapObjects(bool p_showAll = false)
		{
			// MapObjectList ends up in this case-insensitive name order, and that order is what
			// the p_index of RefreshMapObject refers to.
			SQLiteDataAdapter da = new SQLiteDataAdapter("SELECT * FROM objects ORDER BY ob_name COLLATE NOCASE;", cnMapObjects);
			DataTable dt = new DataTable();
			if (cnMapObjects.State != ConnectionState.Open) cnMapObjects.Open();
			da.Fill(dt);
			cnMapObjects.Close();

			// Clearing both first means objects drawn earlier, including inactive ones shown with
			// p_showAll, disappear unless drawn again below.
			MainForm.MapObjectList.Clear();
			MainForm.ovlMapObjects.Clear();
			foreach (DataRow dr in dt.Rows)
			{
				MapObject mo = makeMapObject(dr);
				MainForm.MapObjectList.Add(mo);
				if (mo.Active || p_showAll) drawMapObject(mo);
			}
		}

		/// <summary>
		/// Puts the object at p_index of MapObjectList and redraws it; with p_removeOnly it is only
		/// taken off the map.
		/// </summary>
		public static void RefreshMapObject(bool p_removeOnly, MapObject p_mo, int p_index)
		{
			// p_index must be a valid index of MapObjectList. The loops run backwards so that
			// RemoveAt does not shift an unvisited item into the current slot.
			MainForm.MapObjectList[p_index] = p_mo;
			for (int i = MainForm.ovlMapObjects.Markers.Count - 1; i >= 0; i--)
				if (Convert.ToInt32(MainForm.ovlMapObjects.Markers[i].Tag) == p_mo.Id) MainForm.ovlMapObjects.Markers.RemoveAt(i);
			for (int i = MainForm.ovlMapObjects.Routes.Count - 1; i >= 0; i--)
				if (Convert.ToInt32(MainForm.ovlMapObjects.Routes[i].Tag) == p_mo.Id) MainForm.ovlMapObjects.Routes.RemoveAt(i);
			for (int i = MainForm.ovlMapObjects.Polygons.Count - 1; i >= 0; i--)
				if (Convert.ToInt32(MainForm.ovlMapObjects.Polygons[i].Tag) == p_mo.Id) MainForm.ovlMapObjects.Polygons.RemoveAt(i);
			// An inactive object is only removed, even when p_removeOnly is false.
			if (!p_removeOnly && p_mo.Active) drawMapObject(p_mo);
		}

		public static bool MapObjectHasChanged(MapObject p_mo1, MapObject p_mo2)
		{
			// Id and UniqueId are not compared. Points are compared last, by their stored text, so
			// the same points in another order count as a change.
			if (p_mo1.Name != p_mo2.Name || p_mo1.Description != p_mo2.Description || p_mo1.Type != p_mo2.Type
				|| p_mo1.LineColor != p_mo2.LineColor || p_mo1.LineWidth != p_mo2.LineWidth || p_mo1.LineStyle != p_mo2.LineStyle
				|| p_mo1.FillColor != p_mo2.FillColor || p_mo1.FillStyle != p_mo2.FillStyle || p_mo1.CenterPosition != p_mo2.CenterPosition
				|| p_mo1.LabelPosition != p_mo2.LabelPosition || p_mo1.ShowNameLabel != p_mo2.ShowNameLabel
				|| p_mo1.LabelOnStem != p_mo2.LabelOnStem || p_mo1.Active != p_mo2.Active)
				return true;
			return pointsToString(p_mo1.Points) != pointsToString(p_mo2.Points);
		}

		public static void vacuumDb()
		{
			string dbFile = MapObjectsDbFile;
			// The sizes are read before and after VACUUM. Only a smaller file gets the "from … to
			// …" message, with group separators from {0:n0}.
			long initialFileSize = general.fileSize(dbFile);
			execute(new SQLiteCommand("VACUUM", cnMapObjects));
			long finalFileSize = general.fileSize(dbFile);
			if (finalFileSize < initialFileSize)
				infoBox.Display("Database is OK, file size from " + string.Format("{0:n0}", initialFileSize) + " to " + string.Format("{0:n0}", finalFileSize) + " B.");
			else
				infoBox.Display("Database is OK");
		}

		static void drawMapObject(MapObject p_mo)
		{
			// LineStyle is cast straight to DashStyle, so the numbers of lineStyles are read as
			// DashStyle values.
			Pen pen = general.MakePen(general.makeColorFromHTML(p_mo.LineColor, Color.Red), p_mo.LineWidth, (DashStyle)p_mo.LineStyle, DashCap.Round);
			// Any Type other than "line" is drawn as a surface, and that Type is handed to
			// GeoSurface.
			if (p_mo.Type == "line")
			{
				GeoLine line = new GeoLine(p_mo.Points, p_mo.Name);
				line.Description = p_mo.Description;
				line.Stroke = pen;
				line.IsHitTestVisible = true;
				line.Tag = p_mo.Id;
				MainForm.ovlMapObjects.Routes.Add(line);
			}
			else
			{
				GeoSurface surface = new GeoSurface(p_mo.Points, p_mo.Name, p_mo.Type);
				surface.Description = p_mo.Description;
				surface.Stroke = pen;
				Color fillColor = general.makeColorFromHTML(p_mo.FillColor, Color.FromArgb(32, Color.Blue));
				// Only fillStyles.Color gives a solid brush. Every other style gives a hatch of
				// the fill colour over transparent, chosen by hatchStyle.
				surface.Fill = p_mo.FillStyle == MapObject.fillStyles.Color ? (Brush)new SolidBrush(fillColor) : new HatchBrush(hatchStyle(p_mo.FillStyle), fillColor, Color.Transparent);
				surface.IsHitTestVisible = true;
				surface.Tag = p_mo.Id;
				MainForm.ovlMapObjects.Polygons.Add(surface);
			}
			if (p_mo.ShowNameLabel)
			{
				// Only the text left of an underscore is shown.
				string text = p_mo.Name.Split('_')[0];
				Bitmap bmp = labelBitmap(text, p_mo.LabelOnStem);
				// A label position equal to PointLatLng.Empty falls back to the centre.
				PointLatLng pos = p_mo.LabelPosition == PointLatLng.Empty ? p_mo.CenterPosition : p_mo.LabelPosition;
				GeoMarker label = new GeoMarker(pos, bmp, "label");
				label.Size = bmp.Size;
				// On a stem the tip of the stem marks the position, else the centre of the label.
				label.Offset = new Point(-bmp.Width / 2, p_mo.LabelOnStem ? -bmp.Height : -bmp.Height / 2);
				label.Tag = p_mo.Id;
				MainForm.ovlMapObjects.Markers.Add(label);
			}
		}

		static HatchStyle hatchStyle(MapObject.fillStyles p_style)
		{
			switch (p_style)
			{
				case MapObject.fillStyles.HatchHorizontal: return HatchStyle.Horizontal;
				case MapObject.fillStyles.HatchVertical: return HatchStyle.Vertical;
				case MapObject.fillStyles.Hatch45deg: return HatchStyle.BackwardDiagonal;
				// Any style not listed, including fillStyles.Color, falls to ForwardDiagonal.
				// drawMapObject calls this only for non-Color styles.
				default: return HatchStyle.ForwardDiagonal;
			}
		}

		static Bitmap labelBitmap(string p_text, bool p_onStem)
		{
			Font font = new Font("Arial", 9, FontStyle.Bold);
			Size textSize = System.Windows.Forms.TextRenderer.MeasureText(p_text, font);
			int stem = p_onStem ? 20 : 0;
			// Text measuring 50x16 gives a 56x20 bitmap, or 56x40 on a stem. The text is drawn at
			// x=3, y=2 inside that margin.
			Bitmap bmp = new Bitmap(textSize.Width + 6, textSize.Height + 4 + stem);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				// The box is one pixel narrower than the bitmap because DrawRectangle paints the
				// right and bottom edges at X+Width and Y+Height. The stem then runs from
				// box.Bottom (19 in the example) to the last row (39) at the middle column.
				Rectangle box = new Rectangle(0, 0, bmp.Width - 1, textSize.Height + 3);
				g.FillRectangle(new SolidBrush(Color.FromArgb(220, Color.White)), box);
				g.DrawRectangle(Pens.Black, box);
				g.DrawString(p_text, font, Brushes.Black, 3, 2);
				if (p_onStem) g.DrawLine(Pens.Black, bmp.Width / 2, box.Bottom, bmp.Width / 2, bmp.Height - 1);
			}
			return bmp;
		}

		static MapObject makeMapObject(DataRow p_dr)
		{
			MapObject mo = new MapObject();
			// A NULL in a numeric column makes Convert throw, so each row needs every numeric
			// column set, as addParameters always does. NULL text reads as "".
			mo.Id = Convert.ToInt32(p_dr["ob_id"]);
			mo.Name = p_dr["ob_name"].ToString();
			mo.Description = p_dr["ob_description"].ToString();
			mo.Type = p_dr["ob_type"].ToString();
			mo.Points = stringToPoints(p_dr["ob_points"].ToString());
			mo.LineColor = p_dr["ob_line_color"].ToString();
			mo.LineWidth = Convert.ToInt32(p_dr["ob_line_width"]);
			mo.LineStyle = (MapObject.lineStyles)Convert.ToInt32(p_dr["ob_line_style"]);
			mo.FillColor = p_dr["ob_fill_color"].ToString();
			mo.FillStyle = (MapObject.fillStyles)Convert.ToInt32(p_dr["ob_fill_style"]);
			mo.CenterPosition = new PointLatLng(Convert.ToDouble(p_dr["ob_center_lat"]), Convert.ToDouble(p_dr["ob_center_lon"]));
			mo.LabelPosition = new PointLatLng(Convert.ToDouble(p_dr["ob_label_lat"]), Convert.ToDouble(p_dr["ob_label_lon"]));
			// The flags are stored as 1 or 0, and only 1 reads as true.
			mo.ShowNameLabel = Convert.ToInt32(p_dr["ob_show_label"]) == 1;
			mo.LabelOnStem = Convert.ToInt32(p_dr["ob_label_on_stem"]) == 1;
			mo.Active = Convert.ToInt32(p_dr["ob_active"]) == 1;
			mo.UniqueId = Convert.ToInt32(p_dr["ob_unique_id"]);
			return mo;
		}

		static void addParameters(SQLiteCommand p_cmd, MapObject p_mo)
		{
			// These parameter names must match the names in the values constant one for one.
			p_cmd.Parameters.AddWithValue("@name", p_mo.Name);
			p_cmd.Parameters.AddWithValue("@description", p_mo.Description);
			p_cmd.Parameters.AddWithValue("@type", p_mo.Type);
			p_cmd.Parameters.AddWithValue("@points", pointsToString(p_mo.Points));
			p_cmd.Parameters.AddWithValue("@lineColor", p_mo.LineColor);
			p_cmd.Parameters.AddWithValue("@lineWidth", p_mo.LineWidth);
			p_cmd.Parameters.AddWithValue("@lineStyle", (int)p_mo.LineStyle);
			p_cmd.Parameters.AddWithValue("@fillColor", p_mo.FillColor);
			p_cmd.Parameters.AddWithValue("@fillStyle", (int)p_mo.FillStyle);
			p_cmd.Parameters.AddWithValue("@centerLat", p_mo.CenterPosition.Lat);
			p_cmd.Parameters.AddWithValue("@centerLon", p_mo.CenterPosition.Lng);
			p_cmd.Parameters.AddWithValue("@labelLat", p_mo.LabelPosition.Lat);
			p_cmd.Parameters.AddWithValue("@labelLon", p_mo.LabelPosition.Lng);
			p_cmd.Parameters.AddWithValue("@showLabel", p_mo.ShowNameLabel ? 1 : 0);
			p_cmd.Parameters.AddWithValue("@labelOnStem", p_mo.LabelOnStem ? 1 : 0);
			p_cmd.Parameters.AddWithValue("@active", p_mo.Active ? 1 : 0);
			p_cmd.Parameters.AddWithValue("@uniqueId", p_mo.UniqueId);
		}

		// Points are kept as "lat lon;lat lon;..." with "." decimals.
		static string pointsToString(List<PointLatLng> p_points)
		{
			List<string> pairs = new List<string>();
			foreach (PointLatLng p in p_points)
				pairs.Add(p.Lat.ToString("R", CultureInfo.InvariantCulture) + " " + p.Lng.ToString("R", CultureInfo.InvariantCulture));
			return string.Join(";", pairs);
		}

		static List<PointLatLng> stringToPoints(string p_text)
		{
			List<PointLatLng> points = new List<PointLatLng>();
			// Empty text gives an empty list. A pair without a space leaves latLon with one
			// element, and reading latLon[1] then throws.
			foreach (string pair in p_text.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] latLon = pair.Split(' ');
				points.Add(new PointLatLng(double.Parse(latLon[0], CultureInfo.InvariantCulture), double.Parse(latLon[1], CultureInfo.InvariantCulture)));
			}
			return points;
		}

		static int execute(SQLiteCommand p_cmd)
		{
			// If ExecuteNonQuery throws, the Close below is not reached and the connection stays
			// open. The state check in the next call then reuses it.
			if (p_cmd.Connection.State != ConnectionState.Open) p_cmd.Connection.Open();
			int rows = p_cmd.ExecuteNonQuery();
			p_cmd.Connection.Close();
			return rows;
		}
	}
}
