// Stand-in for the GeoNames nearest-weather service (api.geonames.org/findNearByWeatherJSON), used by
// velmelix.weatherview: the latest observation of the gazetteer station nearest to lat/lng
// (GeoNamesWeather.Observation), or GeoNames' "no observation found" beyond the radius (km) asked for.
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Net;

namespace WebServices
{
    public class GeoNamesNearbyWeather : Service
    {
        public override string Prefix { get { return "api.geonames.org/findNearByWeatherJSON"; } }

        public override void Answer(HttpListenerContext p_context, NameValueCollection p_query, string p_body)
        {
            double lat = double.Parse(p_query["lat"], CultureInfo.InvariantCulture), lon = double.Parse(p_query["lng"], CultureInfo.InvariantCulture);
            Place station = Gazetteer.Nearest(lat, lon);
            if (p_query["radius"] != null && Gazetteer.Distance(lat, lon, station.Lat, station.Lon) > 1000 * double.Parse(p_query["radius"], CultureInfo.InvariantCulture))
            {
                Reply(p_context, "application/json;charset=UTF-8", "{\"status\":{\"message\":\"no observation found\",\"value\":15}}");
                return;
            }
            Reply(p_context, "application/json;charset=UTF-8", "{\"weatherObservation\":" + GeoNamesWeather.Observation(station, DateTime.UtcNow) + "}");
        }
    }
}
