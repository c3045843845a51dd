/*
 * Maps the root element of an XML geocoding reply onto a status string and a list of results.
 * fromString deserializes a whole reply and returns null if deserialization fails for any reason.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using System.IO;

namespace gps.google
{
    [Serializable()]
    [XmlRoot("GeocodeResponse")]
    public class GeocodeResponse
    {
        public string status; //OK
        /// <summary>
        /// Repeated result elements sit directly under the root, with no wrapping list element.
        /// </summary>
        [XmlElement("result")]
        public List<GeocodeResult> results;


        public static GeocodeResponse fromString(string data)
        {
            try
            {
                XmlSerializer mySerializer = new XmlSerializer(typeof(GeocodeResponse));
                StringReader reader = new StringReader(data);

                // Call the Deserialize method and cast to the object type.
                return (GeocodeResponse)mySerializer.Deserialize(reader);
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.StackTrace);
            }
            return null;
        }

    }
}
