/*
 * Collects the relation ids found on the routes of MainForm.ovlOsmRelations and, when one is
 * picked and glued, passes the Points of all routes with that id to Glue. Each resulting chain
 * becomes either an area in the map objects or a track appended to MainForm.TrackList, and the map
 * objects and tracks are then redrawn. Glue itself is static and only reads its input, working on
 * copies of the lines.
 */
namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using GMap.NET;
	using ValteLor;

	/// <summary>
	/// Glues the member ways of an OSM relation on the map (ovlOsmRelations) end to end. Each ring
	/// that closes becomes an area in the map objects, each chain that stays open a track.
	/// </summary>
	public partial class glueRelationWays : Form
	{
		public glueRelationWays()
		{
			InitializeComponent();
			foreach (GeoLine way in MainForm.ovlOsmRelations.Routes)
			{
				// One relation is held as several routes that share the same OsmId, one per member
				// way, so each id is listed once.
				if (!lstRelations.Items.Contains(way.OsmId)) lstRelations.Items.Add(way.OsmId);
			}
			if (lstRelations.Items.Count == 0)
			{
				lblResult.Text = "No OSM relations on the map: explore OpenStreetMap features first";
				btnGlue.Enabled = false;
			}
			else
				lstRelations.SelectedIndex = 0;
		}

		void lstRelations_Format(object sender, ListControlConvertEventArgs e)
		{
			// The list holds bare ids; the shown text takes the name of the first route carrying
			// that id.
			GeoLine way = MainForm.ovlOsmRelations.Routes.Cast<GeoLine>().First(w => w.OsmId == (string)e.ListItem);
			e.Value = way.Name + " (" + way.OsmId + ")";
		}

		void btnGlue_Click(object sender, EventArgs e)
		{
			if (lstRelations.SelectedItem == null) return;
			string id = (string)lstRelations.SelectedItem;
			List<GeoLine> ways = MainForm.ovlOsmRelations.Routes.Cast<GeoLine>().Where(w => w.OsmId == id).ToList();
			List<List<PointLatLng>> chains = Glue(ways.Select(w => w.Points).ToList());
			int areas = 0, tracks = 0;
			foreach (List<PointLatLng> chain in chains)
			{
				// A closed chain needs at least three distinct points to be an area: A,B,C,A has
				// Count 4 and becomes an area with points A,B,C, while A,B,A has Count 3 and
				// becomes a track.
				if (chain.Count > 3 && chain[0] == chain[chain.Count - 1])
				{
					MapObject mo = new MapObject();
					mo.Type = "area";
					mo.Name = ways[0].Name;
					mo.Description = "OSM " + id;
					// Glue repeats the first point at the end of a ring; the area keeps it only
					// once.
					mo.Points = chain.GetRange(0, chain.Count - 1);
					mo.LineColor = general.makeHtmlFromColor(Color.DarkOrange, false);
					mo.LineWidth = 2;
					mo.FillColor = general.makeHtmlFromColor(Color.FromArgb(64, Color.Orange), true);
					mo.CenterPosition = OsmData.Middle(mo.Points);
					mo.Active = true;
					mo.UniqueId = GeoRoute.GetRandomNumber();
					mapObjectsManage.addObject(mo);
					areas++;
				}
				else
				{
					// Read before Add, so it equals the position the new track will take, and each
					// of its points carries the same index.
					int index = MainForm.TrackList.Count;
					List<TrackPoint> points = new List<TrackPoint>();
					foreach (PointLatLng p in chain)
					{
						TrackPoint tp = new TrackPoint(p, MakeGraphic.trackpoint("normal"));
						tp.sequenceNr = points.Count;
						tp.trackIndex = index;
						tp.time = "";
						points.Add(tp);
					}
					Track track = new Track(points, ways[0].Name, "OSM " + id);
					track.Index = index;
					MainForm.TrackList.Add(track);
					tracks++;
				}
			}
			if (areas > 0) mapObjectsManage.LoadMapObjects(false);
			MainForm main = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
			if (tracks > 0 && main != null) main.PaintAllTracks(true, MainForm.TrackList.Count - 1);
			lblResult.Text = ways.Count + " ways glued into " + areas + " area(s) in the map objects and " + tracks + " track(s)";
		}

		/// <summary>
		/// Joins lines that share an end point into chains, turning a line round where needed. A
		/// chain whose ends meet is closed: its first point is repeated at its end.
		/// </summary>
		public static List<List<PointLatLng>> Glue(List<List<PointLatLng>> p_lines)
		{
			// Lines with fewer than two points are dropped, and copies are made so Reverse and
			// InsertRange never change the callers' lists.
			List<List<PointLatLng>> rest = p_lines.Where(l => l.Count > 1).Select(l => new List<PointLatLng>(l)).ToList();
			List<List<PointLatLng>> chains = new List<List<PointLatLng>>();
			while (rest.Count > 0)
			{
				List<PointLatLng> chain = rest[0];
				rest.RemoveAt(0);
				bool grown = true;
				// Growth stops when a full pass over rest attaches nothing, or once the chain
				// closes.
				while (grown && chain[0] != chain[chain.Count - 1])
				{
					grown = false;
					foreach (List<PointLatLng> line in rest)
					{
						PointLatLng first = line[0], last = line[line.Count - 1];
						// Appending: chain A,B with line C,B matches B at the line's end, so the
						// line is reversed to B,C and Skip(1) adds only C, giving A,B,C.
						if (first == chain[chain.Count - 1] || last == chain[chain.Count - 1])
						{
							if (last == chain[chain.Count - 1]) line.Reverse();
							chain.AddRange(line.Skip(1));
						}
						else if (first == chain[0] || last == chain[0])
						{
							if (first == chain[0]) line.Reverse();
							// Prepending: chain B,C with line A,B matches B at the line's end, so
							// it stays as it is and Take drops the shared B, giving A,B,C.
							chain.InsertRange(0, line.Take(line.Count - 1));
						}
						else continue;
						rest.Remove(line);
						grown = true;
						// rest was just changed inside its own foreach, so the scan must stop here
						// and restart from the first remaining line.
						break;
					}
				}
				chains.Add(chain);
			}
			return chains;
		}

		void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
