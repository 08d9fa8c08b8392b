using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using GMap.NET;
using GMap.NET.WindowsForms;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// The velmelix database: favourites, categories, their links, pictures and bookmarks.
	/// </summary>
	public static class db_manage
	{
		public static string VelmelixDbFile { get { return Program.Velmelix_databaseFile; } }

		// All three are bound to the file given to dbCreate.
		public static SQLiteConnection cnSettings;
		public static SQLiteConnection cnVelmelix;
		public static SQLiteConnection cnLookup;

		public static void dbCreate(string p_dbFile)
		{
			string cnStr = "Data Source=" + p_dbFile + ";Version=3;";
			cnSettings = new SQLiteConnection(cnStr);
			cnVelmelix = new SQLiteConnection(cnStr);
			cnLookup = new SQLiteConnection(cnStr);

			string sq = "CREATE TABLE IF NOT EXISTS favourites (fa_id INTEGER PRIMARY KEY AUTOINCREMENT, fa_name TEXT, fa_description TEXT, "
				+ "fa_address TEXT, fa_link TEXT, fa_elevation REAL, fa_latitude REAL, fa_longitude REAL, fa_entry_date_string TEXT, fa_weather INTEGER DEFAULT 0);"
				+ "CREATE TABLE IF NOT EXISTS categories (ca_id INTEGER PRIMARY KEY AUTOINCREMENT, ca_name TEXT, ca_icon_filename TEXT, ca_color TEXT, ca_show INTEGER DEFAULT 1);"
				+ "CREATE TABLE IF NOT EXISTS x_ca_fa (x_ca_fa_ca_id INTEGER, x_ca_fa_fa_id INTEGER);"
				+ "CREATE TABLE IF NOT EXISTS favPictures (fp_id INTEGER PRIMARY KEY AUTOINCREMENT, fp_fa_id INTEGER, fp_picture_file TEXT, fp_description TEXT, fp_rotate INTEGER DEFAULT 0);"
				+ "CREATE TABLE IF NOT EXISTS bookmarks (bm_id INTEGER PRIMARY KEY AUTOINCREMENT, bm_name TEXT, bm_latitude REAL, bm_longitude REAL);";
			execute(new SQLiteCommand(sq, cnVelmelix));
		}

		/// <summary>
		/// p_showMode 2 = all favourites, 1 = those in a shown category (ca_show), 0 = none.
		/// p_categoryId 0 and p_favId -1 mean no further filter.
		/// </summary>
		public static void readFavourites(int p_showMode, int p_categoryId, int p_favId)
		{
			MainForm.ovlFavourites.Markers.Clear();
			if (p_showMode == 0) return;

			string sq = "SELECT fa_id, fa_name, fa_description, fa_address, fa_link, fa_elevation, fa_latitude, fa_longitude, fa_entry_date_string, "
				+ "GROUP_CONCAT(ca_name, ', ') AS categories, MAX(ca_show) AS shown, ca_icon_filename, ca_color FROM favourites "
				+ "LEFT JOIN x_ca_fa ON x_ca_fa_fa_id = fa_id LEFT JOIN categories ON ca_id = x_ca_fa_ca_id "
				+ "WHERE (@caId = 0 OR ca_id = @caId) AND (@faId = -1 OR fa_id = @faId) "
				+ "GROUP BY fa_id HAVING @mode = 2 OR shown = 1;";
			SQLiteDataAdapter da = new SQLiteDataAdapter(sq, cnSettings);
			da.SelectCommand.Parameters.AddWithValue("@caId", p_categoryId);
			da.SelectCommand.Parameters.AddWithValue("@faId", p_favId);
			da.SelectCommand.Parameters.AddWithValue("@mode", p_showMode);
			DataTable dt = new DataTable();
			fill(da, dt);

			foreach (DataRow dr in dt.Rows)
			{
				PointLatLng pos = new PointLatLng(Convert.ToDouble(dr["fa_latitude"], CultureInfo.InvariantCulture),
					Convert.ToDouble(dr["fa_longitude"], CultureInfo.InvariantCulture));
				Favourite fav = new Favourite(pos, categoryIcon(dr["ca_icon_filename"].ToString(), dr["ca_color"].ToString()));
				fav.Tag = Convert.ToInt32(dr["fa_id"]);
				fav.Name = dr["fa_name"].ToString();
				fav.Address = dr["fa_address"].ToString();
				fav.Description = dr["fa_description"].ToString();
				// The REAL column turns numeric text into a number; anything else counts as unknown (9999).
				double ele = dr["fa_elevation"] is double ? (double)dr["fa_elevation"] : 9999;
				fav.ToolTipText = makeTooltipText("fav", dr["categories"].ToString(), fav.Name, fav.Address, fav.Description,
					dr["fa_link"].ToString(), dr["fa_entry_date_string"].ToString(), ele, general.PointLatLonString(pos, " / "));
				fav.ToolTipMode = MainForm.showFavToolTips ? MarkerTooltipMode.Always : MarkerTooltipMode.OnMouseOver;
				MainForm.ovlFavourites.Markers.Add(fav);
			}
		}

		/// <summary>
		/// The icon file of the category when it exists, else a dot in the category colour. With
		/// several categories SQLite takes these from the row that made MAX(ca_show), a shown one.
		/// </summary>
		static Bitmap categoryIcon(string p_iconFile, string p_color)
		{
			if (p_iconFile != "" && File.Exists(p_iconFile)) return new Bitmap(p_iconFile);
			Bitmap bmp = new Bitmap(14, 14);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.FillEllipse(new SolidBrush(general.makeColorFromHTML(p_color, Color.Red)), 1, 1, 11, 11);
				g.DrawEllipse(Pens.Black, 1, 1, 11, 11);
			}
			return bmp;
		}

		/// <summary>
		/// For "fav" the main window's showFavTip settings choose the lines; other kinds show every
		/// line given.
		/// An elevation of 9999 means unknown and is left out.
		/// </summary>
		public static string makeTooltipText(string p_type, string p_category, string p_name, string p_address, string p_description,
			string p_link, string p_date, double p_elevation, string p_location)
		{
			bool fav = p_type == "fav";
			MainForm m = MainForm.self;
			List<string> lines = new List<string>();
			if (p_category != "" && (!fav || m.showFavTipCategory)) lines.Add(p_category);
			if (p_name != "") lines.Add(p_name);
			if (p_address != "" && (!fav || m.showFavTipAddress)) lines.Add(p_address);
			if (p_description != "" && (!fav || m.showFavTipDescription)) lines.Add(p_description);
			if (p_link != "" && (!fav || m.showFavTipLink)) lines.Add(p_link);
			if (p_elevation != 9999 && (!fav || m.showFavTipElevation)) lines.Add("Elevation " + Math.Round(p_elevation).ToString() + " m");
			if (p_location != "" && (!fav || m.showFavTipLocation)) lines.Add(p_location);
			if (p_date != "") lines.Add(p_date);
			return string.Join("\n", lines);
		}

		/// <summary>
		/// With p_withLinks its category links and picture rows go too.
		/// </summary>
		public static void deleteFavourite(int p_favId, bool p_withLinks)
		{
			string sq = "DELETE FROM favourites WHERE fa_id = @id;";
			if (p_withLinks) sq += "DELETE FROM x_ca_fa WHERE x_ca_fa_fa_id = @id; DELETE FROM favPictures WHERE fp_fa_id = @id;";
			SQLiteCommand cmd = new SQLiteCommand(sq, cnVelmelix);
			cmd.Parameters.AddWithValue("@id", p_favId);
			execute(cmd);
		}

		public static void moveFavPosition(int p_favId, PointLatLng p_position)
		{
			SQLiteCommand cmd = new SQLiteCommand("UPDATE favourites SET fa_latitude = @lat, fa_longitude = @lon WHERE fa_id = @id;", cnVelmelix);
			cmd.Parameters.AddWithValue("@lat", p_position.Lat);
			cmd.Parameters.AddWithValue("@lon", p_position.Lng);
			cmd.Parameters.AddWithValue("@id", p_favId);
			execute(cmd);
		}

		public static string getFavName(string p_favId)
		{
			return lookupFieldFromId("favourites", "fa_id", "int", Convert.ToInt32(p_favId), "fa_name");
		}

		/// <summary>
		/// Table and column names come from the code, the id goes in as a parameter. Gives "" when
		/// no row or no value is found.
		/// </summary>
		public static string lookupFieldFromId(string p_table, string p_idField, string p_idType, int p_id, string p_field)
		{
			SQLiteCommand cmd = new SQLiteCommand("SELECT " + p_field + " FROM " + p_table + " WHERE " + p_idField + " = @id;", cnLookup);
			if (p_idType == "int") cmd.Parameters.AddWithValue("@id", p_id);
			else cmd.Parameters.AddWithValue("@id", p_id.ToString());
			if (cnLookup.State != ConnectionState.Open) cnLookup.Open();
			object result = cmd.ExecuteScalar();
			cnLookup.Close();
			return Convert.ToString(result);
		}

		/// <summary>
		/// The highest id in the table, i.e. that of the row inserted last. Runs on cnVelmelix and
		/// leaves it open when the caller had opened it.
		/// </summary>
		public static int getIdentity(string p_table, string p_idField)
		{
			SQLiteCommand cmd = new SQLiteCommand("SELECT MAX(" + p_idField + ") FROM " + p_table + ";", cnVelmelix);
			bool wasOpen = cnVelmelix.State == ConnectionState.Open;
			if (!wasOpen) cnVelmelix.Open();
			int id = Convert.ToInt32(cmd.ExecuteScalar());
			if (!wasOpen) cnVelmelix.Close();
			return id;
		}

		public static void AddBookmark(string p_name, double p_lat, double p_lon)
		{
			SQLiteCommand cmd = new SQLiteCommand("INSERT INTO bookmarks (bm_name, bm_latitude, bm_longitude) VALUES (@name, @lat, @lon);", cnVelmelix);
			cmd.Parameters.AddWithValue("@name", p_name);
			cmd.Parameters.AddWithValue("@lat", p_lat);
			cmd.Parameters.AddWithValue("@lon", p_lon);
			execute(cmd);
		}

		public static void readBookmarks()
		{
			DataTable dt = new DataTable();
			fill(new SQLiteDataAdapter("SELECT bm_id, bm_name, bm_latitude, bm_longitude FROM bookmarks ORDER BY bm_name COLLATE NOCASE;", cnSettings), dt);
			List<Bookmark> list = new List<Bookmark>();
			foreach (DataRow dr in dt.Rows)
			{
				list.Add(new Bookmark(Convert.ToInt32(dr["bm_id"]), dr["bm_name"].ToString(),
					new PointLatLng(Convert.ToDouble(dr["bm_latitude"]), Convert.ToDouble(dr["bm_longitude"]))));
			}
			MainForm.BookmarkList = list;
		}

		static void execute(SQLiteCommand p_cmd)
		{
			if (p_cmd.Connection.State != ConnectionState.Open) p_cmd.Connection.Open();
			p_cmd.ExecuteNonQuery();
			p_cmd.Connection.Close();
		}

		static void fill(SQLiteDataAdapter p_da, DataTable p_dt)
		{
			SQLiteConnection cn = p_da.SelectCommand.Connection;
			if (cn.State != ConnectionState.Open) cn.Open();
			p_da.Fill(p_dt);
			cn.Close();
		}
	}
}
