// Part of the web-service stand-in: the place names that its geocoding answers come from (gazetteer.txt).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace WebServices
{
    public class Place
    {
        public string Name, Region, Country, CountryCode, PostalCode;
        public double Lat, Lon;
    }

    public static class Gazetteer
    {
        public static readonly List<Place> Places = Load();

        static List<Place> Load()
        {
            List<Place> places = new List<Place>();
            using (StreamReader reader = new StreamReader(typeof(Gazetteer).Assembly.GetManifestResourceStream("WebServices.gazetteer.txt")))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.StartsWith("#") || line.Trim() == "") continue;
                    string[] f = line.Split(';');
                    places.Add(new Place { Name = f[0], Region = f[1], Country = f[2], CountryCode = f[3], PostalCode = f[4],
                        Lat = double.Parse(f[5], CultureInfo.InvariantCulture), Lon = double.Parse(f[6], CultureInfo.InvariantCulture) });
                }
            }
            return places;
        }

        /// <summary>The places whose name (or country) the text names, best first.</summary>
        public static List<Place> Find(string p_text)
        {
            string text = (p_text ?? "").ToLowerInvariant();
            return Places.Where(p => text.Contains(p.Name.ToLowerInvariant()) || p.Name.ToLowerInvariant().StartsWith(text.Trim()))
                .OrderByDescending(p => p.Name.Length).ToList();
        }

        /// <summary>The place nearest to a position.</summary>
        public static Place Nearest(double p_lat, double p_lon)
        {
            return Places.OrderBy(p => Distance(p_lat, p_lon, p.Lat, p.Lon)).First();
        }

        /// <summary>The place nearest to a position if it lies within p_metres, else null.</summary>
        public static Place Nearest(double p_lat, double p_lon, double p_metres)
        {
            Place p = Nearest(p_lat, p_lon);
            return Distance(p_lat, p_lon, p.Lat, p.Lon) <= p_metres ? p : null;
        }

        /// <summary>"lat,lon" (as a service takes it) as two numbers, or null.</summary>
        public static double[] LatLon(string p_text)
        {
            string[] f = (p_text ?? "").Split(',');
            double lat, lon;
            if (f.Length != 2 || !double.TryParse(f[0], NumberStyles.Float, CultureInfo.InvariantCulture, out lat)
                || !double.TryParse(f[1], NumberStyles.Float, CultureInfo.InvariantCulture, out lon)) return null;
            return new[] { lat, lon };
        }

        /// <summary>A number as services write it ("." decimals).</summary>
        public static string Text(double p_value)
        {
            return p_value.ToString("0.#######", CultureInfo.InvariantCulture);
        }

        /// <summary>Great-circle distance in metres.</summary>
        public static double Distance(double p_lat1, double p_lon1, double p_lat2, double p_lon2)
        {
            double r = Math.PI / 180;
            double a = Math.Pow(Math.Sin((p_lat2 - p_lat1) * r / 2), 2)
                + Math.Cos(p_lat1 * r) * Math.Cos(p_lat2 * r) * Math.Pow(Math.Sin((p_lon2 - p_lon1) * r / 2), 2);
            return 2 * 6371000 * Math.Asin(Math.Sqrt(a));
        }
    }
}
