/*
 * Writes map lines and polygons to an XML file in a "mobc" layout. WriteMapObjectsAsMobc opens the
 * static geoXmlWriter on the output path and writes the root element. It hands each selected
 * object to a per-type helper that appends to that shared writer, then closes the writer and sets
 * it to null. The helpers therefore work only while the writer is open, between the root's start
 * and end tags. Objects are selected by the exact Type strings "line" and "area", and other types
 * are skipped.
 */
using System.Xml;
using GMap.NET;
using System.Collections.Generic;
using velmelix;
using System.IO;

namespace ValteLor {
    internal class XmlWriterMapObjects {
        /// <summary>
        /// Shared by all write methods and non-null only between its opening and closing in
        /// WriteMapObjectsAsMobc, so only one document can be written at a time.
        /// </summary>
        public static XmlTextWriter geoXmlWriter;
        public static XmlDocument XmlDataDocument { get; set; }

        // Writer 

        public static void WriteMapObjectsAsMobc(string p_outputFile, List<MapObject> p_objects, bool p_includePolylines, bool p_includePolygons) {
            includePolylines = p_includePolylines;
            includePolygons = p_includePolygons;

            Stream geoxmlstream = new System.IO.MemoryStream();
            // Creates or overwrites the output file directly; Encoding.UTF8 emits a byte order
            // mark, and the declaration carries encoding="utf-8".
            geoXmlWriter = new XmlTextWriter(p_outputFile, System.Text.Encoding.UTF8);
            geoXmlWriter.Formatting = System.Xml.Formatting.Indented;
            // Passing false writes standalone="no" into the XML declaration.
            geoXmlWriter.WriteStartDocument(false);

            geoXmlWriter.WriteComment("Map objects collection");
            // The version, encoding and creator attributes are written before any child, so they
            // attach to mobc itself.
            geoXmlWriter.WriteStartElement("mobc");
            geoXmlWriter.WriteAttributeString("version", "1.1");
            geoXmlWriter.WriteAttributeString("encoding", "utf-8");
            geoXmlWriter.WriteAttributeString("creator", Program.ProductName);

            // A section is written only when its flag is set and at least one object of that type
            // exists. An empty list therefore yields a mobc root with attributes and no children.
            if (p_includePolylines && countObjects(p_objects, "line") > 0) {
                geoXmlWriter.WriteStartElement("maplines");
                foreach (MapObject mapObject in p_objects) {
                    if (mapObject.Type == "line") {
                        writeWayLineAsMobc(mapObject);
                    }
                }
                geoXmlWriter.WriteEndElement();
            }

            if (p_includePolygons && countObjects(p_objects, "area") > 0) {
                geoXmlWriter.WriteStartElement("mappolygons");
                foreach (MapObject mapObject in p_objects) {
                    if (mapObject.Type == "area") {
                        writeWayPolygonAsMobc(mapObject);
                    }
                }
                geoXmlWriter.WriteEndElement();
            }

            // Closing the writer also closes the file; clearing the field makes any later helper
            // call throw NullReferenceException.
            geoXmlWriter.WriteEndElement();
            geoXmlWriter.Flush();
            geoXmlWriter.Close();
            geoXmlWriter = null;

        }





        /// <summary>
        /// Writes one mappoint whose single coordinate is its CenterPosition, wrapped in a points
        /// element so its layout matches mapline and mappolygon.
        /// </summary>
        public static void writePointAsMobc(MapObject p_point) {
            geoXmlWriter.WriteStartElement("mappoint");
            geoXmlWriter.WriteAttributeString("id", p_point.Id.ToString());
            geoXmlWriter.WriteElementString("name", p_point.Name);
            geoXmlWriter.WriteElementString("description", p_point.Description);
            geoXmlWriter.WriteStartElement("points");

            geoXmlWriter.WriteStartElement("point");
            geoXmlWriter.WriteAttributeString("lat", general.MakeWebStringFromDouble(p_point.CenterPosition.Lat));
            geoXmlWriter.WriteAttributeString("lon", general.MakeWebStringFromDouble(p_point.CenterPosition.Lng));
            geoXmlWriter.WriteEndElement();

            geoXmlWriter.WriteEndElement();
            geoXmlWriter.WriteEndElement();
        }
        /// <summary>
        /// Element order is id attribute, name, description, line, fill, then points. Styles are
        /// written as integer enum values, so a style whose underlying value is 2 becomes
        /// style="2". Each vertex in Points becomes a point element in list order, with lat and lon
        /// text from general.MakeWebStringFromDouble.
        /// </summary>
        public static void writeWayLineAsMobc(MapObject p_line) {
            geoXmlWriter.WriteStartElement("mapline");
            geoXmlWriter.WriteAttributeString("id", p_line.Id.ToString());
            geoXmlWriter.WriteElementString("name", p_line.Name);
            geoXmlWriter.WriteElementString("description", p_line.Description);

            geoXmlWriter.WriteStartElement("line");
            geoXmlWriter.WriteAttributeString("color", p_line.LineColor);
            geoXmlWriter.WriteAttributeString("width", p_line.LineWidth.ToString());
            geoXmlWriter.WriteAttributeString("style", System.Convert.ToString((int)p_line.LineStyle));
            geoXmlWriter.WriteEndElement();

            geoXmlWriter.WriteStartElement("fill");
            geoXmlWriter.WriteAttributeString("color", p_line.FillColor);
            geoXmlWriter.WriteAttributeString("style", System.Convert.ToString((int)p_line.FillStyle));
            geoXmlWriter.WriteEndElement();

            geoXmlWriter.WriteStartElement("points");

            foreach (PointLatLng point in p_line.Points) {
                geoXmlWriter.WriteStartElement("point");
                geoXmlWriter.WriteAttributeString("lat", general.MakeWebStringFromDouble(point.Lat));
                geoXmlWriter.WriteAttributeString("lon", general.MakeWebStringFromDouble(point.Lng));
                geoXmlWriter.WriteEndElement();
            }
            geoXmlWriter.WriteEndElement();
            geoXmlWriter.WriteEndElement();

        }
        /// <summary>
        /// Same layout as writeWayLineAsMobc under a mappolygon element; points are written as
        /// stored, with no vertex added to repeat the first.
        /// </summary>
        public static void writeWayPolygonAsMobc(MapObject p_area) {
            geoXmlWriter.WriteStartElement("mappolygon");
            geoXmlWriter.WriteAttributeString("id", p_area.Id.ToString());
            geoXmlWriter.WriteElementString("name", p_area.Name);
            geoXmlWriter.WriteElementString("description", p_area.Description);

            geoXmlWriter.WriteStartElement("line");
            geoXmlWriter.WriteAttributeString("color", p_area.LineColor);
            geoXmlWriter.WriteAttributeString("width", p_area.LineWidth.ToString());
            geoXmlWriter.WriteAttributeString("style", System.Convert.ToString((int)p_area.LineStyle));
            geoXmlWriter.WriteEndElement();

            geoXmlWriter.WriteStartElement("fill");
            geoXmlWriter.WriteAttributeString("color", p_area.FillColor);
            geoXmlWriter.WriteAttributeString("style", System.Convert.ToString((int)p_area.FillStyle));
            geoXmlWriter.WriteEndElement();

            geoXmlWriter.WriteStartElement("points");

            foreach (PointLatLng point in p_area.Points) {
                geoXmlWriter.WriteStartElement("point");
                geoXmlWriter.WriteAttributeString("lat", general.MakeWebStringFromDouble(point.Lat));
                geoXmlWriter.WriteAttributeString("lon", general.MakeWebStringFromDouble(point.Lng));
                geoXmlWriter.WriteEndElement();
            }
            geoXmlWriter.WriteEndElement();
            geoXmlWriter.WriteEndElement();

        }
        /// <summary>
        /// Counts objects whose Type equals p_type with case-sensitive ordinal comparison, so
        /// "Line" is not counted as "line"; here the count only decides whether a section element
        /// is opened.
        /// </summary>
        private static int countObjects(List<MapObject> p_objects, string p_type) {
            int retval = 0;
            foreach (MapObject mapObject in p_objects) {
                if (mapObject.Type == p_type) {
                    retval++;
                }
            }
            return retval;
        }
        private static bool includePolylines;
        private static bool includePolygons;

        public XmlWriterMapObjects() {
        }
    }   // End Class XmlWriterMapObjects

}
