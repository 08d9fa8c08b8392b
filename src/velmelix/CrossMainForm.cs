namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
	using System.Windows.Forms;
	using fenteno;
	using GMap.NET;
	using GMap.NET.WindowsForms;
	using GMap.NET.WindowsForms.Markers;
	using ValteLor;

	/// <summary>
	/// The Crossmapzz window (MainForm.cross4): up to four maps beside the main map, each with its own
	/// map source and a zoom offset from the main map (a negative offset gives an overview map).
	/// While MainForm.crossmapzzRunning, MainForm's sync calls keep the maps on the main map's
	/// position, zoom, selection and mouse cursor, and copy its routes and route markers onto them.
	/// The window's own settings are kept in Program.Crossmapzz_iniFile.
	/// </summary>
	public partial class CrossMainForm : Form
	{
		public static List<jmMapProvider> jmMapProviderListCrossmapzz;
		// The main map's zoom; each map's zoom is this plus the map's offset.
		public double mainMapZoom;

		const int MapCount = 4;
		// Without settings: an OpenStreetMap overview, then OpenTopoMap, Bing Satellite, OpenCycleMap.
		static readonly int[] defaultProviders = { 0, 13, 5, 1 };
		static readonly int[] defaultOffsets = { -4, 0, 0, 0 };

		GMapControl[] maps;
		QuaneLio.FendaBex[] btnProviders;
		NumericUpDown[] nudZooms;
		Panel[] panes;
		int[] providerIndexes = new int[MapCount];
		List<jmMapProvider> providers;
		Rectangle savedBounds;
		// Set while the window itself changes zooms, offsets or providers, so that the change
		// handlers do not answer its own changes.
		bool syncing = true;

		public CrossMainForm(PointLatLng p_position, double p_zoom, RectLatLng p_selection, List<jmMapProvider> p_providers, bool p_showTips)
		{
			InitializeComponent();
			maps = new GMapControl[] { map1, map2, map3, map4 };
			btnProviders = new QuaneLio.FendaBex[] { btnProvider1, btnProvider2, btnProvider3, btnProvider4 };
			nudZooms = new NumericUpDown[] { nudZoom1, nudZoom2, nudZoom3, nudZoom4 };
			panes = new Panel[] { pnlMap1, pnlMap2, pnlMap3, pnlMap4 };
			// Panes left out of the layout are not among the window's controls, so they are disposed here.
			Disposed += (s, e) => { foreach (Panel pane in panes) pane.Dispose(); };
			providers = p_providers;
			mainMapZoom = p_zoom;
			toolTip1.Active = p_showTips;
			readSettings();
			for (int i = 0; i < MapCount; i++)
			{
				int index = i;
				GMapControl map = maps[i];
				map.Overlays.Add(new GMapOverlay("routes"));
				map.Overlays.Add(new GMapOverlay("markers"));
				map.Overlays.Add(new GMapOverlay("hybrid"));
				GMapOverlay cursor = new GMapOverlay("cursor");
				cursor.Markers.Add(new GMarkerGoogle(p_position, cursorBitmap()) { IsVisible = false });
				map.Overlays.Add(cursor);
				setProvider(i, providerIndexes[i]);
				map.Position = p_position;
				map.SelectedArea = p_selection;
				map.OnMapZoomChanged += () => MapZoomChanged(index);
				map.MouseDoubleClick += MapMouseDoubleClick;
				nudZooms[i].ValueChanged += (s, e) => NudZoomValueChanged(index);
			}
			syncing = false;
			syncSlaveZooms(p_zoom);
			DefineMapCenterMarker();
			// What the main map already shows when the window opens.
			foreach (GMapOverlay o in new GMapOverlay[] { MainForm.ovlRouteGoogle, MainForm.ovlRouteORS, MainForm.ovlRouteMapQuest,
				MainForm.ovlRouteMapQuestShortest, MainForm.ovlHybridRoutesAutomatic })
			{
				foreach (GMapRoute route in new List<GMapRoute>(o.Routes))
				{
					if (route is GeoRoute) syncRoute((GeoRoute)route);
				}
			}
			syncAllRouteMarkers();
			syncHRouteWaypoints();
		}

		// Sync calls from MainForm

		/// <summary>
		/// After the main map was dragged the maps follow only while "Follow main map" is on; an
		/// Alt+click on the main map (p_clicked) moves them to the clicked point anyway. The mouse
		/// position is not used: MainForm computes it from screen coordinates.
		/// </summary>
		public void syncMapPositions(PointLatLng p_position, PointLatLng p_mousePosition, bool p_clicked)
		{
			if (p_clicked || chkFollow.Checked)
			{
				PositionAllMaps(p_position);
			}
		}

		/// <summary>Moves every map to the point, whether it follows the main map or not (a search result, a double-click).</summary>
		public void PositionAllMaps(PointLatLng p_position)
		{
			foreach (GMapControl map in maps)
			{
				map.Position = p_position;
			}
		}

		/// <summary>Each map takes the main map's zoom plus its own offset; the map's own limits still apply.</summary>
		public void syncSlaveZooms(double p_zoom)
		{
			syncing = true;
			for (int i = 0; i < MapCount; i++)
			{
				maps[i].Zoom = p_zoom + (double)nudZooms[i].Value;
			}
			syncing = false;
		}

		/// <summary>The cross on every map shows where the mouse is on the main map, while "Cursor" is on.</summary>
		public void syncCursors(PointLatLng p_position)
		{
			if (!chkCursor.Checked) return;
			foreach (GMapControl map in maps)
			{
				GMapMarker cursor = overlay(map, "cursor").Markers[0];
				cursor.Position = p_position;
				cursor.IsVisible = true;
			}
		}

		public void syncSelections(RectLatLng p_selection)
		{
			foreach (GMapControl map in maps)
			{
				map.SelectedArea = p_selection;
			}
		}

		/// <summary>
		/// Puts a copy of the route on every map. A copy whose route is sent again, or whose route is
		/// no longer on the main map (a hybrid leg that was replaced, a provider's route that was
		/// cleared), is taken off first.
		/// </summary>
		public void syncRoute(GeoRoute p_route)
		{
			foreach (GMapControl map in maps)
			{
				GMapOverlay routes = overlay(map, "routes");
				foreach (GMapRoute copy in new List<GMapRoute>(routes.Routes))
				{
					GMapRoute source = (GMapRoute)copy.Tag;
					if (source == p_route || !isOnMainMap(source))
					{
						routes.Routes.Remove(copy);
					}
				}
				routes.Routes.Add(new GMapRoute(p_route.Points, p_route.Name) { Stroke = p_route.Stroke, Tag = p_route, IsVisible = p_route.IsVisible });
			}
		}

		/// <summary>The route markers (A, B) and the routing waypoints of the main map, copied onto every map.</summary>
		public void syncAllRouteMarkers()
		{
			foreach (GMapControl map in maps)
			{
				GMapOverlay markers = overlay(map, "markers");
				markers.Markers.Clear();
				foreach (GMapOverlay o in new GMapOverlay[] { MainForm.ovlRouteMarkers, MainForm.ovlWaypoints })
				{
					foreach (GMapMarker m in new List<GMapMarker>(o.Markers))
					{
						markers.Markers.Add(mirror(m, null));
					}
				}
			}
		}

		/// <summary>
		/// The hybrid route's waypoints, copied in the main overlay's order; each copy's Tag is its
		/// index there, which clearHRoutemarkerByTag is given.
		/// </summary>
		public void syncHRouteWaypoints()
		{
			foreach (GMapControl map in maps)
			{
				GMapOverlay hybrid = overlay(map, "hybrid");
				hybrid.Markers.Clear();
				List<GMapMarker> waypoints = new List<GMapMarker>(MainForm.ovlHybridRoutesAutomatic.Markers);
				for (int i = 0; i < waypoints.Count; i++)
				{
					hybrid.Markers.Add(mirror(waypoints[i], i));
				}
			}
		}

		public void clearHRoutemarkerByTag(int p_tag)
		{
			foreach (GMapControl map in maps)
			{
				GMapOverlay hybrid = overlay(map, "hybrid");
				foreach (GMapMarker m in new List<GMapMarker>(hybrid.Markers))
				{
					if (m.Tag is int && (int)m.Tag == p_tag) hybrid.Markers.Remove(m);
				}
			}
		}

		public void clearAllRouteMarkers()
		{
			foreach (GMapControl map in maps)
			{
				overlay(map, "markers").Markers.Clear();
				overlay(map, "hybrid").Markers.Clear();
			}
		}

		public void clearAllRoutes()
		{
			foreach (GMapControl map in maps)
			{
				overlay(map, "routes").Routes.Clear();
			}
		}

		/// <summary>The maps take the centre marker chosen in the preferences for the main map.</summary>
		public void DefineMapCenterMarker()
		{
			foreach (GMapControl map in maps)
			{
				map.MapCenterMarkerStyle = MainForm.MapCenterMarkerStyle;
				map.MapCenterMarkerSize = MainForm.MapCenterMarkerSize;
				map.MapCenterMarkerLineWidth = MainForm.MapCenterMarkerLineWidth;
				map.MapCenterMarkerColor = MainForm.MapCenterMarkerColor;
			}
		}

		// Settings

		/// <summary>
		/// Values that are missing or unreadable keep their defaults; a map source that is not in
		/// the list becomes OpenStreetMap (setProvider).
		/// </summary>
		void readSettings()
		{
			inifile ini = new inifile(Program.Crossmapzz_iniFile);
			savedBounds = new Rectangle(readInt(ini, "window", "Left", int.MinValue), readInt(ini, "window", "Top", int.MinValue),
				readInt(ini, "window", "Width", 480), readInt(ini, "window", "Height", 640));
			chkArrange.Checked = readBool(ini, "window", "Arrange", true);
			chkFollow.Checked = readBool(ini, "maps", "Follow", true);
			chkCursor.Checked = readBool(ini, "maps", "Cursor", true);
			cmbMapCount.SelectedIndex = Math.Max(1, Math.Min(MapCount, readInt(ini, "maps", "Count", MapCount))) - 1;
			for (int i = 0; i < MapCount; i++)
			{
				string section = "map" + (i + 1);
				providerIndexes[i] = readInt(ini, section, "Provider", defaultProviders[i]);
				int offset = readInt(ini, section, "ZoomOffset", defaultOffsets[i]);
				nudZooms[i].Value = Math.Max(nudZooms[i].Minimum, Math.Min(nudZooms[i].Maximum, offset));
			}
		}

		public void saveSettings()
		{
			inifile ini = new inifile(Program.Crossmapzz_iniFile);
			Rectangle bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
			writeInt(ini, "window", "Left", bounds.Left);
			writeInt(ini, "window", "Top", bounds.Top);
			writeInt(ini, "window", "Width", bounds.Width);
			writeInt(ini, "window", "Height", bounds.Height);
			ini.WriteValue("window", "Arrange", chkArrange.Checked.ToString());
			ini.WriteValue("maps", "Follow", chkFollow.Checked.ToString());
			ini.WriteValue("maps", "Cursor", chkCursor.Checked.ToString());
			writeInt(ini, "maps", "Count", cmbMapCount.SelectedIndex + 1);
			for (int i = 0; i < MapCount; i++)
			{
				writeInt(ini, "map" + (i + 1), "Provider", providerIndexes[i]);
				writeInt(ini, "map" + (i + 1), "ZoomOffset", (int)nudZooms[i].Value);
			}
			ini.Flush();
		}

		static int readInt(inifile p_ini, string p_section, string p_key, int p_default)
		{
			int value;
			return int.TryParse(p_ini.ReadValue(p_section, p_key, ""), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : p_default;
		}

		static bool readBool(inifile p_ini, string p_section, string p_key, bool p_default)
		{
			bool value;
			return bool.TryParse(p_ini.ReadValue(p_section, p_key, ""), out value) ? value : p_default;
		}

		static void writeInt(inifile p_ini, string p_section, string p_key, int p_value)
		{
			p_ini.WriteValue(p_section, p_key, p_value.ToString(CultureInfo.InvariantCulture));
		}

		// Window

		/// <summary>
		/// Beside the main window, this window takes the right part of the main window's screen at
		/// its saved width (at most half the screen) and the main window the rest; MainForm puts its
		/// own window back when this one closes (resetCrossmapzz). Otherwise the window opens where it
		/// was, or at the right of the main window's screen when that place is on no screen.
		/// </summary>
		void CrossMainFormLoad(object sender, EventArgs e)
		{
			if (chkArrange.Checked)
			{
				arrangeBesideMainWindow();
				return;
			}
			foreach (Screen screen in Screen.AllScreens)
			{
				if (screen.WorkingArea.IntersectsWith(savedBounds))
				{
					Bounds = savedBounds;
					return;
				}
			}
			Rectangle area = Screen.FromControl(MainForm.self).WorkingArea;
			Bounds = new Rectangle(area.Right - savedBounds.Width, area.Top, savedBounds.Width, Math.Min(savedBounds.Height, area.Height));
		}

		void arrangeBesideMainWindow()
		{
			Form main = MainForm.self;
			Rectangle area = Screen.FromControl(main).WorkingArea;
			int width = Math.Max(MinimumSize.Width, Math.Min(savedBounds.Width, area.Width / 2));
			main.WindowState = FormWindowState.Normal;
			main.Bounds = new Rectangle(area.Left, area.Top, area.Width - width, area.Height);
			Bounds = new Rectangle(area.Right - width, area.Top, width, area.Height);
		}

		void ChkArrangeCheckedChanged(object sender, EventArgs e)
		{
			if (chkArrange.Checked && Visible) arrangeBesideMainWindow();
		}

		void CrossMainFormFormClosing(object sender, FormClosingEventArgs e)
		{
			saveSettings();
		}

		/// <summary>One map fills the window, two sit side by side, three and four share two rows (the third of three takes the whole row).</summary>
		void CmbMapCountSelectedIndexChanged(object sender, EventArgs e)
		{
			int count = cmbMapCount.SelectedIndex + 1;
			int columns = count == 1 ? 1 : 2, rows = count > 2 ? 2 : 1;
			tlpMaps.SuspendLayout();
			tlpMaps.Controls.Clear();
			tlpMaps.ColumnStyles.Clear();
			tlpMaps.RowStyles.Clear();
			tlpMaps.ColumnCount = columns;
			tlpMaps.RowCount = rows;
			for (int c = 0; c < columns; c++) tlpMaps.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / columns));
			for (int r = 0; r < rows; r++) tlpMaps.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / rows));
			for (int i = 0; i < count; i++)
			{
				tlpMaps.Controls.Add(panes[i], i % columns, i / columns);
				tlpMaps.SetColumnSpan(panes[i], count == 3 && i == 2 ? 2 : 1);
			}
			tlpMaps.ResumeLayout();
		}

		// The maps

		/// <summary>Chooses a map's source from the program's list (jmMapProviderListCrossmapzz).</summary>
		void BtnProviderClick(object sender, EventArgs e)
		{
			int i = Array.IndexOf(btnProviders, sender);
			selectMapProvider choice = new selectMapProvider(jmMapProviderListCrossmapzz, providerIndexes[i]);
			choice.ShowDialog();
			if (choice.returnIndex >= 0) setProvider(i, choice.returnIndex);
		}

		/// <summary>An index that is not in the list falls back to OpenStreetMap (index 0), else to the list's first source.</summary>
		void setProvider(int p_map, int p_index)
		{
			jmMapProvider mp = providers.Find(p => p.Index == p_index) ?? providers.Find(p => p.Index == 0) ?? providers[0];
			GMapControl map = maps[p_map];
			double zoom = map.Zoom;
			PointLatLng position = map.Position;
			bool wasSyncing = syncing;
			syncing = true;
			providerIndexes[p_map] = mp.Index;
			btnProviders[p_map].Text = mp.Name;
			map.MapProvider = mp.MapProvider;
			// A new source may reset the view (as on the main map, setMainMapProvider).
			map.Zoom = zoom;
			map.Position = position;
			syncing = wasSyncing;
		}

		void NudZoomValueChanged(int p_map)
		{
			if (syncing) return;
			syncing = true;
			maps[p_map].Zoom = mainMapZoom + (double)nudZooms[p_map].Value;
			syncing = false;
		}

		/// <summary>Zooming a map itself (mouse wheel) changes its offset, which it then keeps as the main map zooms.</summary>
		void MapZoomChanged(int p_map)
		{
			if (syncing) return;
			syncing = true;
			NumericUpDown nud = nudZooms[p_map];
			nud.Value = Math.Max(nud.Minimum, Math.Min(nud.Maximum, (decimal)(maps[p_map].Zoom - mainMapZoom)));
			syncing = false;
		}

		/// <summary>A double-click on a map centres the main map and all maps on that point.</summary>
		void MapMouseDoubleClick(object sender, MouseEventArgs e)
		{
			PointLatLng point = ((GMapControl)sender).FromLocalToLatLng(e.X, e.Y);
			MainForm.self.MainMapControl.Position = point;
			PositionAllMaps(point);
		}

		void ChkCursorCheckedChanged(object sender, EventArgs e)
		{
			if (chkCursor.Checked) return;
			foreach (GMapControl map in maps)
			{
				overlay(map, "cursor").Markers[0].IsVisible = false;
			}
		}

		static GMapOverlay overlay(GMapControl p_map, string p_id)
		{
			foreach (GMapOverlay o in p_map.Overlays)
			{
				if (o.Id == p_id) return o;
			}
			return null;
		}

		static bool isOnMainMap(GMapRoute p_route)
		{
			foreach (GMapOverlay o in MainForm.self.MainMapControl.Overlays)
			{
				if (o.Routes.Contains(p_route)) return true;
			}
			return false;
		}

		/// <summary>A marker for another map that looks like p_marker: its picture is drawn once into a bitmap.</summary>
		static GMapMarker mirror(GMapMarker p_marker, object p_tag)
		{
			Bitmap picture = new Bitmap(Math.Max(1, p_marker.Size.Width), Math.Max(1, p_marker.Size.Height));
			using (Graphics g = Graphics.FromImage(picture))
			{
				g.TranslateTransform(-p_marker.LocalPosition.X, -p_marker.LocalPosition.Y);
				p_marker.OnRender(g);
			}
			GMarkerGoogle copy = new GMarkerGoogle(p_marker.Position, picture);
			copy.Size = p_marker.Size;
			copy.Offset = p_marker.Offset;
			copy.ToolTipText = p_marker.ToolTipText;
			copy.Tag = p_tag;
			copy.IsVisible = p_marker.IsVisible;
			return copy;
		}

		static Bitmap cursorBitmap()
		{
			Bitmap cross = new Bitmap(21, 21);
			using (Graphics g = Graphics.FromImage(cross))
			using (Pen pen = new Pen(Color.Red, 2))
			{
				g.DrawLine(pen, 10, 0, 10, 20);
				g.DrawLine(pen, 0, 10, 20, 10);
			}
			return cross;
		}
	}
}
