/*
 * Holds a longitude and latitude pair, with longitude stored and passed first.
 */
namespace gps
{
    public class geoLonLat
    {

        public double lon;
        public double lat;

        public geoLonLat(double Lon, double Lat)
        {
            this.lon = Lon;
            this.lat = Lat;
        }
    }
}
