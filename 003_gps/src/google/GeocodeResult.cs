using System;

namespace gps.google
{
    [Serializable()]
    public class GeocodeResult
    {
        /// <summary>
        /// Filled from the matching XML element name by XmlSerializer.
        /// </summary>
        public string type;
        public string formatted_address;
        public GeocodeLocation geometry;

    }
}
