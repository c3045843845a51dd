using System;
using System.Xml.Serialization;

namespace gps.daum
{
    /// <summary>
    /// One "item" element of a Daum search reply: the matched address and its position.
    /// </summary>
    [Serializable]
    public class daumGeoItem
    {
        public String title;
        public double lat;
        public double lng;

        public daumGeoItem()
        {

        }
    }
}
