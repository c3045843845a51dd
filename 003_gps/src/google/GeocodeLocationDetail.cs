/*
 * Serializable latitude and longitude pair held in two public double fields.
 */
using System;

namespace gps.google
{
    [Serializable()]
    public class GeocodeLocationDetail {
        public double lat;
        public double lng;
   }
 }
