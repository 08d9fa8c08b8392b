/*
 * Callback signatures passed between forms. dlgMapPositon is the type of EditFavourites.gotoFav,
 * which Go to calls with a row's position, a zoom of 15 and true.
 */
using GMap.NET;

namespace velmelix
{
	public delegate void dlgMapPositon(PointLatLng p_loc, double p_minZoom, bool p_toCenterLocation);
	public delegate void dlgStreetviewOnOff(bool p_active);
	public delegate void dlgStreetPicsViewPositionAndDirection(PointLatLng p_position, int p_angle);
	public delegate void dlgRouteChanges(int p_actionRequest);
	public delegate void dlgShowWait(string p_msg, int p_timeout);
	public delegate void dlgDoAnything(string p_action);
	public delegate void dlgUpdateTracks(bool p_removeAll, int p_activeTrackIndex);
}
