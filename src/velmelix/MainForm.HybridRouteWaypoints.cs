/*
 * Edits a hybrid route made of ordered waypoints in HrMain.Waypoints and route segments in HrMain,
 * where segment i runs from waypoint i to waypoint i+1, and draws them as markers and routes on
 * ovlHybridRoutesAutomatic. Manual routepoints gather separately in HrManualRoutePointList and are
 * drawn as one polyline on ovlHybridRouteManual. Moving, adding or removing a waypoint rebuilds
 * the neighbouring segments, either by editing manual segments in place or by asking
 * MakeRouteSegmentForHybridRouting for a provider route. A segment with fewer than two routepoints
 * counts as a failed calculation, and callers then roll back. After an edit, waypoints can be
 * snapped onto segment ends, and changed routes are passed to cross4 while crossmapzzRunning is
 * set.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using ValteLor;

namespace velmelix
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Razno

		/// <summary>
		/// Rebuilds only the segments that touch the moved waypoint: segment n-1 ends at waypoint n
		/// and segment n starts there. Manual segments get their end routepoint moved in place,
		/// while automatic ones are recalculated. If a calculation fails, the waypoint is reset to
		/// p_oldposition and the hidden old route is shown again.
		/// </summary>
		private void MoveHrWaypoint(WayPoint p_waypoint, PointLatLng p_oldposition, PointLatLng p_newPosition)
		{
			// In routing state 1, hybridRouteManage(0) runs and the mode buttons are recoloured
			// before the edit starts.
			if (hybridRoutingState == 1)
			{
                hybridRouteManage(0); //0 = hr phase 1
				HrRouting.SetRoutingModeButtonColours();
			}

			int moveSequenceNr = p_waypoint.SequenceNr;
			// The magnified view is reset before any edit, as in the other edit methods here.
			if (mapIsMagnified)
			{
				magnifyMapTo(PointLatLng.Empty, 1000, false);
			}

			// The new position is stored first, so with no segments yet the method returns here
			// without snapping or updating the distance label.
			HrMain.Waypoints[moveSequenceNr].Position = p_newPosition;

			if (HrMain.SegmentCount == 0)
				return;

			RouteSegment tempSegment = null;
			RouteSegment tempSegmentNext;
			RouteSegment tempSegmentPrevious;

			//Moves the first waypoint!
			if (moveSequenceNr == 0)
			{
				// The first waypoint is only the start of segment 0, so that is the only segment
				// rebuilt.
				tempSegmentNext = HrMain.GetRouteSegmentByIndex(0);
				int tempSegmentId = tempSegmentNext.UniqueId;
				RouteTypes firstSegmentRouteType = tempSegmentNext.RouteType;
				if (firstSegmentRouteType == RouteTypes.HRmanualSegment)
				{
					removeHybridRouteFromOverlayAutomaticById(tempSegmentId);
					HrMain.SetPointPosition(0, 0, p_newPosition);
				}
				else
				{
					// The old route stays in the overlay but is hidden until the replacement is
					// known to be usable, so a failed calculation can show it again unchanged.
					ShowHideHybridRouteFromOverlayAutomaticById(tempSegmentId, false);
					tempSegment = MakeRouteSegmentForHybridRouting(0,
						p_newPosition,
						HrMain.Waypoints[1].Position,
						firstSegmentRouteType);

					if (tempSegment.Routepoints.Count < 2)
					{
						p_waypoint.Position = p_oldposition;
						ShowHideHybridRouteFromOverlayAutomaticById(tempSegmentId, true);
						return;
					}

					removeHybridRouteFromOverlayAutomaticById(tempSegmentId);
					HrMain.SetRouteSegmentByIndex(0, tempSegment);										
				}
				
				// Both branches leave the stored segment 0 off the overlay, so it is added back
				// here.
				ovlHybridRoutesAutomatic.Routes.Add(HrMain.GetRouteSegmentByIndex(0));
				if (crossmapzzRunning)
				{
					cross4.syncRoute(HrMain.GetRouteSegmentByIndex(0));
				}
				MainMapControl.Invalidate();
			}
			//Moves the last waypoint of the route
			else if (moveSequenceNr == HrMain.Waypoints.Count - 1)
			{
				// The last waypoint is only the end of segment n-1.
				tempSegmentPrevious = HrMain.GetRouteSegmentByIndex(moveSequenceNr - 1);
				int tempSegmentId = tempSegmentPrevious.UniqueId;
				int lastRoutepointIndex = tempSegmentPrevious.Routepoints.Count - 1;
				RouteTypes lastSegmentRouteType = tempSegmentPrevious.RouteType;
				if (lastSegmentRouteType == RouteTypes.HRmanualSegment)
				{
					// SegmentCount - 1 is the same segment as moveSequenceNr - 1 when every pair
					// of neighbouring waypoints has a segment.
					HrMain.SetPointPosition(HrMain.SegmentCount - 1, lastRoutepointIndex, p_newPosition);
					removeHybridRouteFromOverlayAutomaticById(tempSegmentId);
				}
				else
				{
					ShowHideHybridRouteFromOverlayAutomaticById(tempSegmentId, false);
					tempSegment = MakeRouteSegmentForHybridRouting(moveSequenceNr - 1,
						HrMain.Waypoints[moveSequenceNr - 1].Position,
						p_newPosition, lastSegmentRouteType);

					if (tempSegment.Routepoints.Count < 2)
					{
						showWait("Cannot calculate route segment", 3000);
						p_waypoint.Position = p_oldposition;
						ShowHideHybridRouteFromOverlayAutomaticById(tempSegmentId, true);
						return;
					}

					removeHybridRouteFromOverlayAutomaticById(tempSegmentId);
					HrMain.SetRouteSegmentByIndex(moveSequenceNr - 1, tempSegment);					
				}

				ovlHybridRoutesAutomatic.Routes.Add(HrMain.GetRouteSegmentByIndex(moveSequenceNr - 1));

				if (crossmapzzRunning)
				{
					cross4.syncRoute(HrMain.GetRouteSegmentByIndex(moveSequenceNr - 1));
				}
				MainMapControl.Invalidate();
			}
			//Move any waypoint in the middle.
			else
			{
				// thisWaypointPosition already holds p_newPosition because it was stored above.
				PointLatLng previousWaypointPosition = HrMain.Waypoints[moveSequenceNr - 1].Position;
				PointLatLng thisWaypointPosition = HrMain.Waypoints[moveSequenceNr].Position;
				PointLatLng nextWaypointPosition = HrMain.Waypoints[moveSequenceNr + 1].Position;

				tempSegmentPrevious = HrMain.GetRouteSegmentByIndex(moveSequenceNr - 1);
				// An empty previous segment is only reported; processing goes on.
				if (tempSegmentPrevious.Routepoints.Count < 2)
				{
					infoBox.Display("Segment is empty");
				}
				int tempSegmentIdPrevious = tempSegmentPrevious.UniqueId;
				RouteTypes tempSegmentRouteTypePrevious = tempSegmentPrevious.RouteType;
				tempSegmentNext = HrMain.GetRouteSegmentByIndex(moveSequenceNr);
				int tempSegmentIdNext = tempSegmentNext.UniqueId;
				RouteTypes tempSegmentRouteTypeNext = tempSegmentNext.RouteType;

				ShowHideHybridRouteFromOverlayAutomaticById(tempSegmentIdPrevious, false);

				if (tempSegmentRouteTypePrevious == RouteTypes.HRautomaticSegment)
				{
					tempSegment = MakeRouteSegmentForHybridRouting(moveSequenceNr - 1, previousWaypointPosition,
						thisWaypointPosition, RouteTypes.HRautomaticSegment);
					
					if (tempSegment == null || tempSegment.Routepoints.Count < 2)
					{
						showWait("Cannot calculate first route segment", 3000);
						p_waypoint.Position = p_oldposition;
						ShowHideHybridRouteFromOverlayAutomaticById(tempSegmentIdPrevious, true);
						return;
					}
				}
				else
				{
					// tempSegment is the stored segment itself, so moving its last routepoint
					// changes HrMain at once.
					tempSegment = tempSegmentPrevious;
					tempSegment.SetRoutepointPostion(tempSegment.Routepoints.Count - 1, p_newPosition);
				}

				// The first leg is shown before the second is calculated; if the second fails, it
				// is taken off the overlay again below.
				ovlHybridRoutesAutomatic.Routes.Add(tempSegment);
				
				ShowHideHybridRouteFromOverlayAutomaticById(tempSegmentIdNext, false);

				if (tempSegmentRouteTypeNext == RouteTypes.HRautomaticSegment)
				{
					tempSegmentNext = MakeRouteSegmentForHybridRouting(moveSequenceNr, thisWaypointPosition,
						nextWaypointPosition, RouteTypes.HRautomaticSegment);
					
					if (tempSegmentNext == null || tempSegmentNext.Routepoints.Count < 2)
					{
						showWait("Cannot calculate second route segment", 3000);
						p_waypoint.Position = p_oldposition;
						// A manual first leg was moved in place, so its end goes back as well.
						if (tempSegmentRouteTypePrevious != RouteTypes.HRautomaticSegment)
						{
							tempSegment.SetRoutepointPostion(tempSegment.Routepoints.Count - 1, p_oldposition);
						}
						ShowHideHybridRouteFromOverlayAutomaticById(tempSegmentIdNext, true);
						ShowHideHybridRouteFromOverlayAutomaticById(tempSegmentIdPrevious, true);

						if (ovlHybridRoutesAutomatic.Routes.Contains(tempSegment))
						{
							ovlHybridRoutesAutomatic.Routes.Remove(tempSegment);
						}

						return;
					}
				}
				else
				{
					// The manual next segment starts at the new position. When the previous leg
					// was recalculated, it starts instead at that route's last point, so both legs
					// meet where the provider's route ends rather than at the dropped spot.
					tempSegmentNext.SetRoutepointPostion(0, p_newPosition);
					if (tempSegmentRouteTypePrevious == RouteTypes.HRautomaticSegment)
					{
						tempSegmentNext.SetRoutepointPostion(0,
							tempSegment.Routepoints[tempSegment.Routepoints.Count - 1].Position);
					}
				}
																
				// Old routes are removed by their ids before the new segments are stored and
				// shown, which avoids duplicates on the overlay.
				removeHybridRouteFromOverlayAutomaticById(tempSegmentIdPrevious);
				removeHybridRouteFromOverlayAutomaticById(tempSegment.UniqueId);
				HrMain.SetRouteSegmentByIndex(moveSequenceNr - 1, tempSegment);
				ovlHybridRoutesAutomatic.Routes.Add(HrMain.GetRouteSegmentByIndex(moveSequenceNr - 1));

				removeHybridRouteFromOverlayAutomaticById(tempSegmentIdNext);
				HrMain.SetRouteSegmentByIndex(moveSequenceNr, tempSegmentNext);
				ovlHybridRoutesAutomatic.Routes.Add(HrMain.GetRouteSegmentByIndex(moveSequenceNr));

				if (crossmapzzRunning)
				{
					cross4.syncRoute(tempSegmentNext);
				}
				MainMapControl.Invalidate();
			}

			// Snapping runs only after a successful edit, because every failure path returns
			// earlier.
			SnapHrWaypointsToRoute();
			updateRouteDistanceLabel();
		}
		
		/// <summary>
		/// A SegmentId of 0 marks a point of the manual list under construction, which is addressed
		/// by Index. Any other id addresses a routepoint inside a stored segment, which is changed
		/// and then redrawn.
		/// </summary>
		private void MoveHrRoutepoint(RoutePoint p_routepoint, PointLatLng p_oldposition, PointLatLng p_newPosition)
		{
			int segmentIndex = HrMain.GetRouteSegmentIndexById(p_routepoint.SegmentId);
			int routepointIndex = p_routepoint.Index;

			if (mapIsMagnified)
			{
				magnifyMapTo(PointLatLng.Empty, 1000, false);
			}

			if (p_routepoint.SegmentId == 0)
			{
				HrManualRoutePointList[p_routepoint.Index].Position = p_newPosition;
				renewHybridManualRoute();
			}
			else
			{
				// The check uses the SegmentId, so the segment index looked up above is only used
				// after it passes.
				if (HrMain.SegmentCount == 0 || p_routepoint.SegmentId < 0)
				{
					showWait("Cannot move routepoint", 2000);
					return;
				}

				HrMain.SetPointPosition(segmentIndex, routepointIndex, p_newPosition);

				removeHybridRouteFromOverlayAutomaticById(p_routepoint.SegmentId);
				ovlHybridRoutesAutomatic.Routes.Add(HrMain.GetRouteSegmentByIndex(segmentIndex));
				if (crossmapzzRunning)
				{
					cross4.syncRoute(HrMain.GetRouteSegmentByIndex(segmentIndex));
				}
				MainMapControl.Invalidate();
			}

			SnapHrWaypointsToRoute();
			updateRouteDistanceLabel();
		}
		
		/// <summary>
		/// With snapping on, waypoint 0 takes segment 0's first point and waypoint i+1 takes
		/// segment i's last point; markers are indexed the same way. For example, with 3 waypoints
		/// and 2 segments, the end of segment 0 sets waypoint 1 and the end of segment 1 sets
		/// waypoint 2. Segments with fewer than two points are skipped. Index errors are caught and
		/// shown as a message.
		/// </summary>
		private void SnapHrWaypointsToRoute()
		{
			if (hybridRouteSnapWaypointsToRoute && HrMain.SegmentCount > 0)
			{
				try
				{
					if (HrMain.GetSegmentPointsCountByIndex(0) > 1)
					{
						PointLatLng position = HrMain.GetRouteSegmentByIndex(0).Routepoints[0].Position;
						HrMain.Waypoints[0].Position = position;
						ovlHybridRoutesAutomatic.Markers[0].Position = position;
					}
					for (int index = 0; index < HrMain.SegmentCount; index++)
					{
						if (HrMain.GetSegmentPointsCountByIndex(index) > 1)
						{
							int count = HrMain.GetSegmentPointsCountByIndex(index);
							PointLatLng position = HrMain.GetRouteSegmentByIndex(index).Routepoints[count - 1].Position;
							HrMain.Waypoints[1 + index].Position = position;
							ovlHybridRoutesAutomatic.Markers[1 + index].Position = position;
						}
					}
				}
				catch (Exception ex)
				{
					infoBox.Display("Error MF5282: " + ex.Message);
				}
			}
		}

		/// <summary>
		/// Adds a manual point on each call where repeater is 0, which is one call in twelve:
		/// repeater counts 0 to 11 and then resets at 12. p_always adds the point and resets the
		/// counter, so the next ordinary call adds one as well.
		/// </summary>
		private void dropHRManualPoint(PointLatLng p_present, bool p_always)
		{
			if (repeater == 0 | p_always)
			{
				AddHrManualRoutepoint(p_present);
			}
			repeater++;

			if (repeater == 12 | p_always)
			{
				repeater = 0;
			}
		}

		#endregion Razno

		
		#region HrManual

		/// <summary>
		/// The first manual point is seeded at the last waypoint, drawn as a purple circle, so the
		/// manual stretch joins the existing route. Without waypoints, the click becomes the first
		/// point only when HrMain has no segments.
		/// </summary>
		private void AddHrManualRoutepoint(PointLatLng p_point)
		{
			PointLatLng position = p_point;

			if (mapIsMagnified)
			{
				magnifyMapTo(PointLatLng.Empty, 1000, false);
			}

			//Add first point of last routesegment
			if ((HrManualRoutePointList.Count == 0) && (HrMain.Waypoints.Count > 0))
			{
				RoutePoint tempRoutepoint = new RoutePoint(HrMain.Waypoints[HrMain.Waypoints.Count - 1].Position,
					MakeGraphic.circle(7, Color.Purple, 15, 0, Color.White));

				HrManualRoutePointList.Add(tempRoutepoint);
				ovlHybridRouteManual.Markers.Add(tempRoutepoint);
			}

			if (HrManualRoutePointList.Count == 0)
			{
				if (HrMain.SegmentCount == 0)
				{
					RoutePoint routepoint = RoutePoint.MakeHrManualRoutepoint(position, HrManualRoutePointList.Count);
					HrManualRoutePointList.Add(routepoint);
					ovlHybridRouteManual.Markers.Add(routepoint);
				}
			}
			else
			{
				RoutePoint routepoint = RoutePoint.MakeHrManualRoutepoint(position, HrManualRoutePointList.Count);
				HrManualRoutePointList.Add(routepoint);
				ovlHybridRouteManual.Markers.Add(routepoint);
			}

			renewHybridManualRoute();
		}

		/// <summary>
		/// The last route on the manual overlay is taken to be the previous manual polyline. It is
		/// replaced by one route through every point in the list, so the drawing always matches the
		/// list.
		/// </summary>
		private void renewHybridManualRoute()
		{
			if (ovlHybridRouteManual.Routes.Count > 0)
			{
				ovlHybridRouteManual.Routes.RemoveAt(ovlHybridRouteManual.Routes.Count - 1);
			}
			List<PointLatLng> list = geoTools.RoutepointListToPointLatLngList(HrManualRoutePointList);
			GeoRoute manualSegment = new GeoRoute(list, "Manual segment", RouteTypes.HRmanualPoints, "Manual");
			ovlHybridRouteManual.Routes.Add(manualSegment);
			updateRouteDistanceLabel();
		}
		
		#endregion HrManual


		#region HrWaypoints

		/// <summary>
		/// Add hybrid waypoint.
		/// </summary>
		private void AddHRWaypointFromXY(int p_x, int p_y, PointLatLng p_position, string p_name, string p_address, string p_description, Bitmap p_bitmap)
		{
			try
			{
				PointLatLng wpPosition;

				// A favourite's position is used when snapping to favourites is on and one was
				// given; otherwise the clicked pixel is converted to map coordinates. Exceptions
				// are ignored.
				if ((hybridRouteSnapWaypointsToFavourite ) && (p_position != PointLatLng.Empty))
				{
					wpPosition = p_position;
				}
				else
				{
					wpPosition = MainMapControl.FromLocalToLatLng(p_x, p_y);
				}

				AddHRWaypoint(wpPosition, true, p_name, p_address, p_description, p_bitmap, false);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Add hybrid waypoint.
		/// </summary>
		private void AddHRWaypoint(PointLatLng p_position, bool p_addSegment, string p_name, string p_address, string p_description, Bitmap p_bitmap,
			bool p_refreshBitmapOnly)
		{
			// SequenceNr is set to the current count, so the waypoint is appended at the end. The
			// bitmap's Tag must hold a Point for the Offset cast; otherwise the catch ends the
			// call silently.
			if (!InternetConnection.NetworkIsAvailable())
			{
				showWait("No internet connection", 2500);
				return;
			}
			try
			{
				WayPoint newWaypoint = new WayPoint("", p_position, 0, p_bitmap, "HR");
				newWaypoint.Offset = (Point)newWaypoint.BackgroundImage.Tag;
				newWaypoint.Position = p_position;
				newWaypoint.Status = "a";
				newWaypoint.SequenceNr = HrMain.Waypoints.Count;
				newWaypoint.Use = "hrm";
				if (p_name != null && p_name != string.Empty)
				{
					newWaypoint.Name = p_name;
				}
				else
				{
					// The default name uses the sequence number, so the third waypoint becomes
					// "Waypoint 2".
					newWaypoint.Name = "Waypoint " + newWaypoint.SequenceNr.ToString();
				}
				if (p_address != null && p_address != string.Empty)
				{
					newWaypoint.Address = p_address;
				}
				else
				{
					newWaypoint.Address = "";
				}
				if (p_description != null && p_description != string.Empty)
				{
					newWaypoint.Description = p_description;
				}
				else
				{
					newWaypoint.Description = "";
				}

				// The name dialog is skipped when markers are only being rebuilt after
				// renumbering.
				if (hybridRouteAskWaypointName && !p_refreshBitmapOnly)
				{
					waypointNameHR waypointNameHRForm = new waypointNameHR(newWaypoint.Position, newWaypoint.Name,
						newWaypoint.Address, newWaypoint.Description);

					waypointNameHRForm.ShowDialog();

					newWaypoint.Name = waypointNameHRForm.wpName;
					newWaypoint.Address = waypointNameHRForm.wpAddress;
					newWaypoint.Description = waypointNameHRForm.wpDescription;
				}

				newWaypoint = WayPoint.AddHrWaypointTooltip(newWaypoint);
				// The waypoint is stored and shown before its segment is calculated. If the
				// calculation fails, both are removed again below.
				HrMain.AddWaypoint(newWaypoint);
				ovlHybridRoutesAutomatic.Markers.Add(newWaypoint);
				if (crossmapzzRunning)
				{
					cross4.syncHRouteWaypoints();
				}

				if (mapIsMagnified)
				{
					magnifyMapTo(PointLatLng.Empty, 1000, false);
				}

				int countHybridWaypoints = HrMain.Waypoints.Count;
				// The new segment joins the second-to-last waypoint to the last one, and it is
				// built only when at least two waypoints exist and a segment was requested.
				if (countHybridWaypoints > 1 & p_addSegment)
				{
					RouteSegment newSegment = MakeRouteSegmentForHybridRouting(countHybridWaypoints - 2,
						HrMain.Waypoints[countHybridWaypoints - 2].Position,
						HrMain.Waypoints[countHybridWaypoints - 1].Position, RouteTypes.HRautomaticSegment);

					if (newSegment.Routepoints.Count < 2)
					{
						ovlHybridRoutesAutomatic.Markers.Remove(newWaypoint);
						HrMain.Waypoints.RemoveAt(HrMain.Waypoints.Count - 1);
						return;
					}

					// When a segment after the first is added, a routepoint is inserted at its
					// start if needed so that it begins exactly where the previous last segment
					// ends. This keeps the chain of segments continuous.
					if (HrMain.SegmentCount > 1)
					{
						int lastSegmentIndex = HrMain.SegmentCount - 1;
						int lastSegmentRoutepointsCount = HrMain.GetSegmentPointsCountByIndex(lastSegmentIndex);
						if (lastSegmentRoutepointsCount > 0)
						{
							PointLatLng lastPoint = HrMain.GetRouteSegmentByIndex(lastSegmentIndex).Routepoints[lastSegmentRoutepointsCount - 1].Position;
							if ((newSegment.Routepoints.Count > 0) && (newSegment.Routepoints[0].Position != lastPoint))
							{
								newSegment.Routepoints.Insert(0, new RoutePoint());
								newSegment.Routepoints[0].Position = lastPoint;
							}							
						}
					}
					
					HrMain.AddRouteSegment(newSegment);
					// Known providers label the route, for example "Google route".
					if (newSegment.RouteProvider != "Unknown")
					{
						newSegment.ToolTipText = newSegment.RouteProvider + " route";
					}
					ovlHybridRoutesAutomatic.Routes.Add(newSegment);
					// Same snapping as SnapHrWaypointsToRoute, but it accepts any non-empty
					// segment and checks the waypoint count before writing.
					if ((hybridRouteSnapWaypointsToRoute) && (HrMain.HasSegments()))
					{
						if ((HrMain.SegmentCount > 0) && (HrMain.SegmentHasPoints(0)) &&
							(HrMain.GetSegmentPointsCountByIndex(0) > 1))
						{
							PointLatLng position = HrMain.GetRouteSegmentByIndex(0).Routepoints[0].Position;
							HrMain.Waypoints[0].Position = position;
							ovlHybridRoutesAutomatic.Markers[0].Position = position;
							for (int index = 0; index < HrMain.SegmentCount; index++)
							{
								if (HrMain.GetSegmentPointsCountByIndex(index) > 0)
								{
									int count = HrMain.GetSegmentPointsCountByIndex(index);
									position = HrMain.GetRouteSegmentByIndex(index).Routepoints[count - 1].Position;
									if (index < HrMain.Waypoints.Count - 1)
									{
											HrMain.Waypoints[index + 1].Position = position;
									}
									if (ovlHybridRoutesAutomatic.Markers.Count > index)
									{
										ovlHybridRoutesAutomatic.Markers[index + 1].Position = position;
									}
								}
							}
						}
					}
					updateRouteDistanceLabel();
				}
			}
			catch
			{
			}
		}

		public static RouteSegment newRouteSegment { get; set; }
		public static RouteSegment segmentRoute { get; set; }
		/// <summary>
		/// Coordinates are formatted as web strings for the provider call. "Select route" fetches
		/// both Mapquest and Google routes, shows them on the compare overlay and lets the user
		/// pick one; "Mapquest" or "Google" fetch just that provider. Cancelling, any other
		/// provider value or any exception leaves the point list empty. Fewer than two points
		/// produce a message and an empty RouteSegment, which callers test with Routepoints.Count
		/// &lt; 2.
		/// </summary>
		private RouteSegment MakeRouteSegmentForHybridRouting(int p_sequenceNr, PointLatLng p_from, PointLatLng p_to, RouteTypes p_routeType)
		{
			List<PointLatLng> routeList = new List<PointLatLng>();

			string hybridRoutingLatFrom = general.MakeWebStringFromDouble(p_from.Lat);
			string hybridRoutingLngFrom = general.MakeWebStringFromDouble(p_from.Lng);
			string hybridRoutingLatTo = general.MakeWebStringFromDouble(p_to.Lat);
			string hybridRoutingLngTo = general.MakeWebStringFromDouble(p_to.Lng);

			string routeProvider = "Unknown";
			RouteSegment resultSegment;

			try
			{
				if (HybridRoutingProvider == "Select route")
				{
					GeoRoute mapquest = new GeoRoute(GetMapquestXML(hybridRoutingFinalMapquestKeyword, hybridRoutingLatFrom, hybridRoutingLngFrom,
						hybridRoutingLatTo, hybridRoutingLngTo, false), "Mapquest route", RouteTypes.HRMapquestRoute, "Mapquest");
					ovlHybridRouteCompareAll.Routes.Add(mapquest);
					GeoRoute google = new GeoRoute(makeGoogleRoute(hybridRoutingFinalGoogleKeyword,
						hybridRoutingLatFrom, hybridRoutingLngFrom,
						hybridRoutingLatTo, hybridRoutingLngTo), "Google route", RouteTypes.HRGoogleRoute, "Google");
					ovlHybridRouteCompareAll.Routes.Add(google);

					selectHybridRoute tempForm = new selectHybridRoute(mapquest, google);
					DialogResult dialogResult = tempForm.ShowDialog();
					// The comparison routes are cleared whatever the dialog result.
					ovlHybridRouteCompareAll.Routes.Clear(); //Remove all routes that have been displayed
					if (dialogResult == DialogResult.OK)
					{
						routeList = tempForm.SelectedRoute.Points;
						routeProvider = tempForm.chosen;
					}
				}
				else
				{
					switch (HybridRoutingProvider)
					{
						case "Select route":
							break;

						case "Mapquest":
							routeList = GetMapquestXML(hybridRoutingFinalKeyword, hybridRoutingLatFrom, hybridRoutingLngFrom, hybridRoutingLatTo, hybridRoutingLngTo, false);
							routeProvider = HybridRoutingProvider;
							break;

						case "Google":
							routeList = makeGoogleRoute(hybridRoutingFinalKeyword, hybridRoutingLatFrom, hybridRoutingLngFrom, hybridRoutingLatTo, hybridRoutingLngTo);
							routeProvider = HybridRoutingProvider;
							break;

						default:
							break;
					}
				}
			}
			catch
			{
			}

			if (routeList.Count > 1)
			{
				resultSegment = new RouteSegment(routeList, "Route segment", RouteTypes.HRautomaticSegment, routeProvider);
			}
			else
			{
				infoBox.Display("Cannot calculate route segment");
				resultSegment = new RouteSegment();
			}

			return resultSegment;
		}
		private void RemoveHybridRouteWaypoint_Click(object sender, EventArgs e)
		{
			RemoveHRWaypoint(clickedHrWaypoint);
		}

		/// <summary>
		/// Requires a network connection, because the renumbering re-adds each waypoint through
		/// AddHRWaypoint. If only one waypoint is left, the whole hybrid route is removed.
		/// </summary>
		private void RemoveHRWaypoint(WayPoint p_marker)
		{
			if (!InternetConnection.NetworkIsAvailable())
			{
				showWait("No internet connection", 2500);
				return;
			}
			int removeSequenceNr = p_marker.SequenceNr;
			if (HrMain.Waypoints.Count == 1) //Last waypoint - only waypoint left
			{
				removeHybridRoute();
				return;
			}

			if (removeSequenceNr == HrMain.Waypoints.Count - 1) //last waypoint
			{
				removeHRWaypointFromHybridRoute(removeSequenceNr);
				RefreshHRWaypointNumbers();

				// The value returned by RemoveRouteSegmentByIndex is used as the id of the overlay
				// route to drop.
				int e = HrMain.RemoveRouteSegmentByIndex(removeSequenceNr - 1);
				removeHybridRouteFromOverlayAutomaticById(e);

				return;
			}

			if (removeSequenceNr == 0) //First waypoint
			{
				removeHRWaypointFromHybridRoute(removeSequenceNr);
				RefreshHRWaypointNumbers();

				int e = HrMain.RemoveRouteSegmentByIndex(removeSequenceNr);
				removeHybridRouteFromOverlayAutomaticById(e);

				return;
			}

			removeHRWaypointFromHybridRoute(removeSequenceNr);
			RefreshHRWaypointNumbers();

			//Move routepoints from remaining, next segment to the previous one, 
			//the shapepoints from the previous are now obsolete,
			//after removing a waypoint there is just one route between the remaining neighbours.
			RouteSegment previousSegment = HrMain.GetRouteSegmentByIndex(removeSequenceNr - 1);
			RouteSegment nextSegment = HrMain.GetRouteSegmentByIndex(removeSequenceNr);
			int previousSegmentId = previousSegment.UniqueId;
			int nextSegmentId = nextSegment.UniqueId;
			removeHybridRouteFromOverlayAutomaticById(previousSegmentId);
			removeHybridRouteFromOverlayAutomaticById(nextSegmentId);

			List<RoutePoint> restSegmentPoints = HrMain.GetRouteSegmentByIndex(removeSequenceNr).Routepoints;
			HrMain.AddRoutepoints(removeSequenceNr - 1, restSegmentPoints);

			HrMain.RemoveRouteSegmentByIndex(removeSequenceNr);

			// Two manual neighbours are kept as merged, and no recalculation is offered.
			if ((previousSegment.RouteType == RouteTypes.HRmanualSegment) &&
				(nextSegment.RouteType == RouteTypes.HRmanualSegment))
			{
				//If the segments were already refererenced to, they will now have their position back.
				ovlHybridRoutesAutomatic.Routes.Add(HrMain.GetRouteSegmentByIndex(removeSequenceNr - 1));
				return;
			}
			else
			{
				ovlHybridRoutesAutomatic.Routes.Add(HrMain.GetRouteSegmentByIndex(removeSequenceNr - 1));
			}

			DialogResult dialogResult = infoBox.Display("Do you want to recalculate the route around the \nremoved waypoint or leave it like it is now?", "Recalculate route segments?", "Recalculate", DialogResult.Yes, "Don't recalculate", DialogResult.No, 1);
			if (dialogResult == DialogResult.Yes)
			{
				// Moving the former next waypoint onto its own position makes MoveHrWaypoint
				// recalculate the segments on both sides of it.
				MoveHrWaypoint(HrMain.Waypoints[removeSequenceNr], HrMain.Waypoints[removeSequenceNr].Position, HrMain.Waypoints[removeSequenceNr].Position);
			}
			return;
		}
		
		/// <summary>
		/// Renumbering keeps SequenceNr equal to the list index, and MoveHrWaypoint and
		/// RemoveHRWaypoint use it as an index.
		/// </summary>
		private void removeHRWaypointFromHybridRoute(int p_index)
		{
			HrMain.Waypoints.RemoveAt(p_index);	//remove waypoint

			//Recalculate position numbers
			for (int index = 0; index < HrMain.Waypoints.Count; index++)
			{
				HrMain.Waypoints[index].SequenceNr = index;
			}
		}

		/// <summary>
		/// Every marker and waypoint is cleared and then re-added in order with a numbered bitmap.
		/// p_addSegment is false, so no segment is recalculated, and p_refreshBitmapOnly is true,
		/// so no name dialog appears. AddHRWaypoint assigns the new SequenceNr values.
		/// </summary>
		private void RefreshHRWaypointNumbers()
		{
			ovlHybridRoutesAutomatic.Markers.Clear();
			List<WayPoint> temp = new List<WayPoint>(HrMain.Waypoints);
			HrMain.Waypoints.Clear();

			for (int i = 0; i < temp.Count; i++)
			{
				WayPoint wp = (WayPoint)temp[i];
				AddHRWaypoint(wp.Position, false, wp.Name, wp.Address, wp.Description, MakeGraphic.numberBitmap("HRwpt", i), true);
			}
		}

		private void InsertHRWaypoint_Click(object sender, EventArgs e)
		{
			InsertHRWaypoint();
		}

		#endregion HrWaypoints
    }
}
