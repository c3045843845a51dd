/*
 * Maps one XML address_component to its long and short names and its repeated type elements.
 */
using System;
using System.Xml.Serialization;

namespace gps.google
{
    [Serializable]
    [XmlRoot("address_component")]
    public class GeocodeAddressComponent
    {
        public String long_name;

        public String short_name;

        [XmlElement("type")]
        public String[] types;

    }
}
