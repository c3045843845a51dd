/*
 * Reads one "result" XML element whose x and y attributes hold two coordinates into a daumGeoCord.
 */
using System;
using System.Xml.Serialization;

namespace gps.daum
{
    [Serializable]
    [XmlRoot("result")]
    public class daumGeoCord
    {

        [XmlAttribute]
        public double x;

        [XmlAttribute]
        public double y;


        public daumGeoCord()
        {
            
        }

        static public daumGeoCord from(String data)
        {
            XmlSerializer root = null;
            System.IO.StringReader reader = new System.IO.StringReader(data);

            root = new XmlSerializer(typeof(daumGeoCord));
            // Unlike aiResult.from, a null or malformed input throws to the caller here.
            return (daumGeoCord)root.Deserialize(reader);

        }

    }
}
