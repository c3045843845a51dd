/*
 * Serializable pair of a coordinate detail and its location type text.
 */
using System;

namespace gps.google
{
    [Serializable()]
    public class GeocodeLocation
    {
        public GeocodeLocationDetail location;
        public string location_type;
    }
}
