using System;
using System.Xml.Serialization;

namespace gps.bradelin
{
    /// <summary>
    /// Reply of cfg/reg and cfg/del: "result" is OK on success, and "seq" is the number of the
    /// registered building.
    /// </summary>
    [Serializable]
    [XmlRoot("data")]
    public class aiRegResult
    {
        [XmlElement("result")]
        public String mResult;

        [XmlElement("seq")]
        public Int64 mSeq;

        public aiRegResult()
        {

        }

        /// <summary>
        /// Returns null instead of throwing on any failure, like aiResult.from.
        /// </summary>
        static public aiRegResult from(String data)
        {
            try
            {
                System.IO.StringReader reader = new System.IO.StringReader(data);
                XmlSerializer root = new XmlSerializer(typeof(aiRegResult));
                return (aiRegResult)root.Deserialize(reader);
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.StackTrace);
            }

            return null;
        }
    }
}
