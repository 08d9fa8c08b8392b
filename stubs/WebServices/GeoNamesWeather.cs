// Stand-in for the GeoNames weather service (api.geonames.org/weatherJSON: the latest observations of
// the weather stations in a box), used by velmelix.weather. The stations are the gazetteer places; no
// weather model: each observation is a plain formula of the station's position and the hour asked at.
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;

namespace WebServices
{
    public class GeoNamesWeather : Service
    {
        public override string Prefix { get { return "api.geonames.org/weatherJSON"; } }

        /// <summary>
        /// No username parameter is read or checked here, whereas GeoNames answers a request
        /// without a valid one with an error status.
        /// </summary>
        public override void Answer(HttpListenerContext p_context, NameValueCollection p_query, string p_body)
        {
            double north = Number(p_query["north"]), south = Number(p_query["south"]), east = Number(p_query["east"]), west = Number(p_query["west"]);
            int maxRows = p_query["maxRows"] == null ? 10 : int.Parse(p_query["maxRows"]);
            string list = string.Join(",", Gazetteer.Places.Where(p => p.Lat <= north && p.Lat >= south && p.Lon <= east && p.Lon >= west)
                .Take(maxRows).Select(p => Observation(p, DateTime.UtcNow)));
            Reply(p_context, "application/json;charset=UTF-8", "{\"weatherObservations\":[" + list + "]}");
        }

        static double Number(string p_text)
        {
            return double.Parse(p_text, CultureInfo.InvariantCulture);
        }

        /// <summary>The station's METAR of the last hh:50 before p_utc, as a GeoNames weatherObservation object.</summary>
        public static string Observation(Place p_station, DateTime p_utc)
        {
            DateTime t = new DateTime(p_utc.Year, p_utc.Month, p_utc.Day, p_utc.Hour, 50, 0);
            if (p_utc.Minute < 50) t = t.AddHours(-1);
            double lat = p_station.Lat, lon = p_station.Lon;
            double localHour = t.Hour + lon / 15;
            double season = Math.Cos(2 * Math.PI * (t.DayOfYear - 200) / 365.25) * Math.Sign(lat);
            int temp = (int)Math.Round(30 - 0.4 * Math.Abs(lat) + (2 + 0.12 * Math.Abs(lat)) * season + 4 * Math.Sin(2 * Math.PI * (localHour - 9) / 24));
            int seed = (int)Math.Abs(Math.Round(lat * 100) * 7 + Math.Round(lon * 100) * 3 + t.DayOfYear * 24 + t.Hour);
            int dew = temp - 2 - seed % 7;
            int humidity = (int)Math.Round(100 * Math.Exp(17.625 * dew / (243.04 + dew)) / Math.Exp(17.625 * temp / (243.04 + temp)));
            int windDir = seed * 37 % 36 * 10, windSpeed = seed * 13 % 20, pressure = 1003 + seed % 21;
            string[] codes = { "CLR", "FEW", "SCT", "BKN", "OVC" }, names = { "clear sky", "few clouds", "scattered clouds", "broken clouds", "overcast" };
            int c = seed % 5;
            string icao = ("X" + new string(p_station.Name.Where(char.IsLetter).ToArray()).ToUpperInvariant() + "XXX").Substring(0, 4);
            string metar = string.Format(CultureInfo.InvariantCulture, "{0} {1:ddHHmm}Z {2:000}{3:00}KT 9999 {4} {5}/{6} Q{7}", icao, t, windDir, windSpeed,
                c == 0 ? "NSC" : codes[c] + "030", Metar(temp), Metar(dew), pressure);
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(CultureInfo.InvariantCulture, "{{\"lng\":{0},\"observation\":\"{1}\",\"ICAO\":\"{2}\",\"clouds\":\"{3}\",\"dewPoint\":\"{4}\",\"cloudsCode\":\"{5}\",",
                lon, metar, icao, names[c], dew, codes[c]);
            sb.AppendFormat(CultureInfo.InvariantCulture, "\"datetime\":\"{0:yyyy-MM-dd HH:mm:ss}\",\"countryCode\":\"{1}\",\"temperature\":\"{2}\",\"humidity\":{3},\"stationName\":\"{4}\",",
                t, p_station.CountryCode, temp, humidity, p_station.Name);
            // weatherCondition is always n/a here, and the METAR built above always gives
            // visibility 9999, whereas GeoNames reports what the station observed.
            sb.AppendFormat(CultureInfo.InvariantCulture, "\"weatherCondition\":\"n/a\",\"windDirection\":{0},\"hectoPascAltimeter\":{1},\"windSpeed\":\"{2:00}\",\"lat\":{3}}}",
                windDir, pressure, windSpeed, lat);
            return sb.ToString();
        }

        static string Metar(int p_celsius)
        {
            return (p_celsius < 0 ? "M" : "") + Math.Abs(p_celsius).ToString("00");
        }
    }
}
