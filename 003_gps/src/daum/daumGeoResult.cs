/*
 * Deserializes a "channel" XML document into a daumGeoResult holding search metadata, such as
 * title, total and page counts and the query, plus a sequence of item elements.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace gps.daum
{
    [Serializable]
    [XmlRoot("channel")]
    public class daumGeoResult
    {
        public String title;
        public String description;
        public String generator;
        public String link;
        public String lastBuildDate;
        public int totalCount;
        public int pageCount;
        public int result;
        public String q;


        /// <summary>
        /// Each repeated item element becomes one array entry, with no wrapping container element.
        /// </summary>
        [XmlElement("item")]
        public daumGeoItem[] item;

        public daumGeoResult()
        {
            
        }
        static public daumGeoResult from(String data)
        {
            XmlSerializer root = null;
            System.IO.StringReader reader = new System.IO.StringReader(data);

            root = new XmlSerializer(typeof(daumGeoResult));
            return (daumGeoResult)root.Deserialize(reader);

        }
    }


}
