/*
 * Static great-circle distance helpers based on the haversine formula. DistanceBetweenPlaces takes
 * longitude before latitude and returns kilometres on a fixed sphere. GetDistanceBetweenPoints
 * takes latitude first and returns metres, using an earth radius derived from the first point's
 * latitude.
 */
using System;
namespace gps
{

    public class Geo
    {
        private const Double PIx = 3.141592653589793;
        private const Double RADIUS = 6378.16;

        /// <summary>
        /// The private constructor keeps the class from being instantiated, so callers use only its
        /// static members.
        /// </summary>
        private Geo()
        {
        }

        /**
         * This function converts decimal degrees to radians
         */
        public static Double Radians(Double x)
        {
            return x * PIx / 180.0;
        }

        /// <summary>
        /// Example: from (lon 0, lat 0) to (lon 1, lat 0), dlon is 0.017453 rad, angle is 0.017453,
        /// and the result is about 111.32 km.
        /// </summary>
        public static Double DistanceBetweenPlaces(Double lon1, Double lat1, Double lon2, Double lat2)
        {
            Double dlon = Radians(lon2 - lon1);
            Double dlat = Radians(lat2 - lat1);

            Double a = (Math.Sin(dlat / 2.0) * Math.Sin(dlat / 2.0)) + Math.Cos(Radians(lat1)) * Math.Cos(Radians(lat2)) * (Math.Sin(dlon / 2.0) * Math.Sin(dlon / 2.0));
            Double angle = 2.0 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1.0 - a));
            return angle * RADIUS;

        }
        public static double GetDistanceBetweenPoints(double lat1, double long1, double lat2, double long2)
        {
            double distanceBetweenPoints = 0.0;

            double dLat = (lat2 - lat1) / 180 * PIx;
            double dLong = (long2 - long1) / 180 * PIx;

            double a = Math.Sin(dLat / 2.0) * Math.Sin(dLat / 2.0) + Math.Cos(lat1 / 180 * PIx) * Math.Cos(lat2 / 180 * PIx) * Math.Sin(dLong / 2.0) * Math.Sin(dLong / 2.0);
            double c = 2.0 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
            double a1 = 6378135.0;
            double b1 = 6356750.0;

            // Geocentric radius at lat1 on an ellipsoid with semi-axes a1 and b1. At latitude 0 it
            // reduces to a1 and at latitude 90 to b1. lat2 does not affect it.
            double R = Math.Sqrt((Math.Pow(a1 * a1 * Math.Cos(lat1 / 180 * PIx), 2.0) + Math.Pow(b1 * b1 * Math.Sin(lat1 / 180 * PIx), 2.0)) / (Math.Pow(a1 * Math.Cos(lat1 / 180 * PIx), 2.0) + Math.Pow(b1 * Math.Sin(lat1 / 180 * PIx), 2.0)));
            distanceBetweenPoints = R * c;
            return distanceBetweenPoints;
        }
    }
}
