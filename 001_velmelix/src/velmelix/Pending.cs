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

	public class exportWaypoints : Form
	{
		public exportWaypoints(string p_source) { throw new NotImplementedException("pending"); }
	}

	public class importKmlPoints : Form
	{
		public importKmlPoints(string p_file) { throw new NotImplementedException("pending"); }
	}

	public class importWaypoints : Form
	{
		public importWaypoints(string p_file) { throw new NotImplementedException("pending"); }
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

}
