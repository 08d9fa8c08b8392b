// Stand-in for the Overpass API (overpass-api.de/api/interpreter): Overpass QL queries (data= by GET or POST) answered
// in the Overpass XML format from the small OpenStreetMap extract amsterdam-dam.osm. Understood: settings
// [out:xml] [bbox:s,w,n,e], statements node/way/relation/rel/nwr with tag filters [k] [k=v] [k!=v] [k~"re"] [k~"re",i]
// and (s,w,n,e) or (id) / (id:1,2) filters, unions ( ...; ...; ), and "out body" / "out geom" / "out center" / "out ids".
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml.Linq;

namespace WebServices
{
    public class Overpass : Service
    {
        public override string Prefix { get { return "overpass-api.de/api/interpreter"; } }

        public static readonly XElement Extract = XDocument.Load(typeof(Overpass).Assembly.GetManifestResourceStream("WebServices.amsterdam-dam.osm")).Root;
        static readonly Dictionary<string, XElement> byId = Extract.Elements().Where(e => e.Attribute("id") != null)
            .ToDictionary(e => e.Name.LocalName + "/" + e.Attribute("id").Value);

        public static double Lat(XElement p_node) { return double.Parse(p_node.Attribute("lat").Value, CultureInfo.InvariantCulture); }
        public static double Lon(XElement p_node) { return double.Parse(p_node.Attribute("lon").Value, CultureInfo.InvariantCulture); }
        public static string Tag(XElement p_element, string p_key)
        {
            return p_element.Elements("tag").Where(t => t.Attribute("k").Value == p_key).Select(t => t.Attribute("v").Value).FirstOrDefault();
        }

        /// <summary>The nodes of an element: the node itself, a way's nodes, a relation's members' nodes.</summary>
        static IEnumerable<XElement> nodesOf(XElement p_element)
        {
            switch (p_element.Name.LocalName)
            {
                case "node": return new[] { p_element };
                case "way": return p_element.Elements("nd").Select(nd => byId["node/" + nd.Attribute("ref").Value]);
                default: return p_element.Elements("member").SelectMany(m => nodesOf(byId[m.Attribute("type").Value + "/" + m.Attribute("ref").Value]));
            }
        }

        public override void Answer(HttpListenerContext p_context, NameValueCollection p_query, string p_body)
        {
            string ql = p_query["data"] ?? HttpUtility.ParseQueryString(p_body)["data"] ?? p_body;
            string error;
            XElement osm = Run(ql, out error);
            if (osm == null)
            {
                // Overpass answers a syntax error with status 400 and an HTML page naming the error.
                Reply(p_context, "text/html", Encoding.UTF8.GetBytes("<html><body><p><strong style=\"color:#FF0000\">Error</strong>: " + HttpUtility.HtmlEncode(error) + "</p></body></html>"), 400);
                return;
            }
            Reply(p_context, "application/osm3s+xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" + osm.ToString());
        }

        static readonly Regex statement = new Regex(@"^(node|way|relation|rel|nwr)((?:\[[^\]]*\]|\([^)]*\))*)$");
        static readonly Regex filter = new Regex(@"\[([^\]]*)\]|\(([^)]*)\)");
        static readonly Regex tagFilter = new Regex(@"^(!?)""?([^""!=~]+)""?\s*(?:(!=|=|~)\s*""?([^""]*)""?\s*(,\s*i)?)?$");

        /// <summary>Runs a query over the extract; null (with the error) when the text is not understood.</summary>
        public static XElement Run(string p_ql, out string p_error)
        {
            p_error = "";
            string outMode = "body";
            double[] globalBox = null;
            List<XElement> found = new List<XElement>();
            foreach (string raw in (p_ql ?? "").Split(';'))
            {
                string part = raw.Trim();
                if (part.StartsWith("(")) part = part.Substring(1).Trim();
                Match setting;
                while ((setting = Regex.Match(part, @"^\[(\w+):([^\]]*)\]")).Success)
                {
                    if (setting.Groups[1].Value == "bbox") globalBox = numbers(setting.Groups[2].Value);
                    part = part.Substring(setting.Length).Trim();
                }
                // Recurse statements > and < are skipped here and leave the set unchanged; the
                // real Overpass API adds the members (for >) or the parents (for <) of the current
                // set.
                if (part == "" || part == ")" || part == ">" || part == "<") continue;
                if (part.StartsWith("out"))
                {
                    // A count such as out 10 is ignored here; the real API stops after that many
                    // elements.
                    outMode = part.Substring(3).Trim().Split(' ').FirstOrDefault(w => w == "geom" || w == "center" || w == "ids" || w == "skel") ?? "body";
                    continue;
                }
                Match m = statement.Match(part);
                if (!m.Success) { p_error = "line 1: parse error: unknown statement " + part; return null; }
                string type = m.Groups[1].Value == "rel" ? "relation" : m.Groups[1].Value;
                IEnumerable<XElement> set = Extract.Elements().Where(e => type == "nwr" ? e.Name != "bounds" : e.Name == type);
                bool bounded = false;
                foreach (Match f in filter.Matches(m.Groups[2].Value))
                {
                    if (f.Groups[2].Success)
                    {
                        string inner = f.Groups[2].Value.Replace("id:", "");
                        double[] box = numbers(inner);
                        if (box == null) { p_error = "line 1: parse error: bad filter (" + inner + ")"; return null; }
                        // A way or relation passes the box here only when one of its nodes lies
                        // inside; the real API also keeps a way whose segment crosses the box with
                        // both ends outside.
                        if (box.Length == 4) { set = set.Where(e => inBox(e, box)); bounded = true; }
                        else set = set.Where(e => box.Contains(double.Parse(e.Attribute("id").Value, CultureInfo.InvariantCulture)));
                        continue;
                    }
                    Match t = tagFilter.Match(f.Groups[1].Value.Trim());
                    if (!t.Success) { p_error = "line 1: parse error: bad tag filter [" + f.Groups[1].Value + "]"; return null; }
                    bool not = t.Groups[1].Value == "!";
                    string key = t.Groups[2].Value.Trim(), op = t.Groups[3].Value, value = t.Groups[4].Value;
                    RegexOptions options = t.Groups[5].Success ? RegexOptions.IgnoreCase : RegexOptions.None;
                    set = set.Where(e =>
                    {
                        string v = Tag(e, key);
                        bool match = op == "" ? v != null : op == "=" ? v == value : op == "!=" ? v != value : v != null && Regex.IsMatch(v, value, options);
                        return not ? !match : match;
                    });
                }
                if (!bounded && globalBox != null) set = set.Where(e => inBox(e, globalBox));
                // Every statement's result goes into one set that the end prints, so node[a];
                // way[b]; out; gives both nodes and ways. In the real API each statement replaces
                // the default set and out prints only the last result, here the ways.
                found.AddRange(set);
            }

            XElement osm = new XElement("osm", new XAttribute("version", "0.6"), new XAttribute("generator", "Overpass API (velmelix stand-in)"),
                new XElement("note", "The data included in this document is from www.openstreetmap.org. The data is made available under ODbL."),
                new XElement("meta", new XAttribute("osm_base", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ"))));
            foreach (XElement e in found.Distinct().OrderBy(e => e.Name.LocalName == "node" ? 0 : e.Name.LocalName == "way" ? 1 : 2)
                .ThenBy(e => long.Parse(e.Attribute("id").Value)))
                osm.Add(render(e, outMode));
            return osm;
        }

        static XElement render(XElement p_element, string p_mode)
        {
            XElement r = new XElement(p_element.Name, new XAttribute("id", p_element.Attribute("id").Value));
            if (p_element.Name == "node" && p_mode != "ids") r.Add(p_element.Attribute("lat"), p_element.Attribute("lon"));
            if (p_mode == "ids") return r;
            if (p_element.Name != "node")
            {
                List<XElement> nodes = nodesOf(p_element).ToList();
                if (p_mode == "center")
                    r.Add(new XElement("center", new XAttribute("lat", text((nodes.Min(Lat) + nodes.Max(Lat)) / 2)), new XAttribute("lon", text((nodes.Min(Lon) + nodes.Max(Lon)) / 2))));
                if (p_mode == "geom")
                    r.Add(new XElement("bounds", new XAttribute("minlat", text(nodes.Min(Lat))), new XAttribute("minlon", text(nodes.Min(Lon))),
                        new XAttribute("maxlat", text(nodes.Max(Lat))), new XAttribute("maxlon", text(nodes.Max(Lon)))));
                foreach (XElement nd in p_element.Elements("nd"))
                    r.Add(p_mode == "geom" ? new XElement("nd", nd.Attribute("ref"), byId["node/" + nd.Attribute("ref").Value].Attribute("lat"), byId["node/" + nd.Attribute("ref").Value].Attribute("lon")) : new XElement(nd));
                foreach (XElement member in p_element.Elements("member"))
                {
                    XElement copy = new XElement(member);
                    XElement target = byId[member.Attribute("type").Value + "/" + member.Attribute("ref").Value];
                    // With geom a member node carries its position and a member way its nodes' positions.
                    if (p_mode == "geom" && target.Name == "node") copy.Add(target.Attribute("lat"), target.Attribute("lon"));
                    if (p_mode == "geom" && target.Name == "way")
                        copy.Add(nodesOf(target).Select(n => new XElement("nd", n.Attribute("lat"), n.Attribute("lon"))));
                    r.Add(copy);
                }
            }
            if (p_mode != "skel") r.Add(p_element.Elements("tag").Select(t => new XElement(t)));
            return r;
        }

        static bool inBox(XElement p_element, double[] p_box)
        {
            return nodesOf(p_element).Any(n => Lat(n) >= p_box[0] && Lon(n) >= p_box[1] && Lat(n) <= p_box[2] && Lon(n) <= p_box[3]);
        }

        static double[] numbers(string p_text)
        {
            List<double> values = new List<double>();
            foreach (string s in p_text.Split(','))
            {
                double v;
                if (!double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v)) return null;
                values.Add(v);
            }
            return values.ToArray();
        }

        static string text(double p_value) { return p_value.ToString("0.0000000", CultureInfo.InvariantCulture); }
    }
}
