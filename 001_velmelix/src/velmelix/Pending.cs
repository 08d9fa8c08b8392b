// Scaffolding (conventions.md, "Pending.cs"): missing classes with exactly the members their callers use.
// Every body throws NotImplementedException("pending"); a class leaves this file when it is written for real.
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using System;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms;
using GMap.NET;
using ValteLor;

namespace velmelix
{

	public class exportRoute : Form
	{
		public exportRoute(string p_message) { throw new NotImplementedException("pending"); }
	}

	public class exportWaypoints : Form
	{
		public exportWaypoints(string p_source) { throw new NotImplementedException("pending"); }
	}

	public class generateWaypoints : Form
	{
		public Action showWps;
		public generateWaypoints() { throw new NotImplementedException("pending"); }
	}

	public class importKmlPoints : Form
	{
		public importKmlPoints(string p_file) { throw new NotImplementedException("pending"); }
	}

	public class importWaypoints : Form
	{
		public importWaypoints(string p_file) { throw new NotImplementedException("pending"); }
	}

	public class Radius : Form
	{
		public Radius(int p_anchorGroupId, PointLatLng p_position, double p_radius) { throw new NotImplementedException("pending"); }
	}

	public class routeAnalyzer : Form
	{
		public routeAnalyzer() { throw new NotImplementedException("pending"); }
	}

	public class SaveHybridRoute : Form
	{
		public hybridRouting.dlgShowMessage showMessageHR;
		public SaveHybridRoute() { throw new NotImplementedException("pending"); }
	}

	public class selectHybridRoute : Form
	{
		public string chosen;
		public GeoRoute SelectedRoute;
		public selectHybridRoute(GeoRoute p_mapquest, GeoRoute p_google) { throw new NotImplementedException("pending"); }
	}

	public class selectRoute : Form
	{
		public GeoRoute ReturnRoute;
		public selectRoute() { throw new NotImplementedException("pending"); }
	}

	public class waypointEdit : Form
	{
		public waypointEdit(WayPoint p_waypoint, bool p_isNew) { throw new NotImplementedException("pending"); }
		public waypointEdit(WayPoint p_waypoint) { throw new NotImplementedException("pending"); }
	}

	public class waypointNameHR : Form
	{
		public string wpName;
		public string wpAddress;
		public string wpDescription;
		public waypointNameHR(PointLatLng p_position, string p_name, string p_address, string p_description) { throw new NotImplementedException("pending"); }
	}

	public class waypointsHRListEdit : Form
	{
		public waypointsHRListEdit() { throw new NotImplementedException("pending"); }
	}

	public class waypointsListEdit : Form
	{
		public waypointsListEdit() { throw new NotImplementedException("pending"); }
		public static WayPoint createNewWaypoint(WayPoint p_waypoint, int p_sequenceNr) { throw new NotImplementedException("pending"); }
	}

}

namespace velmelix
{

    public static class ORSRouting
    {
        public static Task<List<PointLatLng>> GetORSRoute(List<PointLatLng> p_waypoints, string p_profile) { throw new NotImplementedException("pending"); }
    }

    public static class ORSIsoline
    {
        public static Task<List<PointLatLng>> GetORSIsoline(PointLatLng p_position, string p_mode, string p_value, string p_transport) { throw new NotImplementedException("pending"); }
    }

}
