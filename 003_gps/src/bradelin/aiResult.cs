/*
 * Deserializes an XML string with a "data" root into a count and a list of aiItem entries, and
 * returns null rather than throwing when parsing fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace gps.bradelin
{
    [Serializable]
    [XmlRoot("data")]
    public class aiResult
    {
        [XmlElement("count")]
        public Int32 mCount;

        public List<aiItem> mResult;

        public aiResult()
        {
            
        }

        static public aiResult from(String data)
        {
            XmlSerializer root = null;
            System.IO.StringReader reader = null;

            try
            {
                System.Diagnostics.Debug.WriteLine(data != null ? data : "");

                reader = new System.IO.StringReader(data);

                root = new XmlSerializer(typeof(aiResult));
                return (aiResult)root.Deserialize(reader);
            }
            catch (Exception e)
            {
                // Any exception, including one from a null or malformed input, is logged as a
                // stack trace and falls through to the null return.
                System.Diagnostics.Debug.WriteLine(e.StackTrace);
            }

            return null;
        }

    }
}
