/*
 * Looks up an address through the Google Geocoding XML endpoint, limited to Korea by the region
 * and components parameters, and parses the reply with GeocodeResponse.fromString. Only a reply
 * whose status is OK is returned. Request failures, empty bodies, unparsable XML and any other
 * status all give null. The static HttpWait sets the timeout for every instance.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Xml.Serialization;

namespace gps.google
{
    public class googleService
    {
        /// <summary>
        /// Timeout in seconds, shared by all instances; setHttpWait ignores values of zero or less.
        /// </summary>
        public static int HttpWait = 10;
        public static void setHttpWait(int sec)
        {
            if (sec > 0)
            {
                HttpWait = sec;
            }
        }

        const string GOOGLE_API_URL = "http://maps.googleapis.com/maps/api/geocode/xml";

        public GeocodeResponse getAddrLonLat(string addr)
        {
            try
            {
                string fmt = GOOGLE_API_URL + "?address={0}&sensor=false&latlng=&region=kr&components=country:KR";
                string url = string.Format(fmt, ue(addr));
                string resp = httpRequest(url);
                if (resp != null && resp.Length > 0)
                {
                    GeocodeResponse gresp = GeocodeResponse.fromString(resp);
                    // If fromString returned null, reading status throws, and the catch below
                    // turns that into null as well.
                    if ("OK".Equals(gresp.status))
                    {
                        return gresp;
                    }
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString() + "\n" + e.StackTrace);

            }
            return null;
        }
       

        private string httpRequest(string url)
        {

            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                // Asks for Korean-language address text in the reply.
                req.Headers.Add("Accept-Language:ko-KR");
                req.Timeout = HttpWait * 1000;
                req.Method = "GET";
                req.Proxy = null;
                req.Referer = "http://map2.bradelin.example/daumapi/";

                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                Stream resStream = res.GetResponseStream();
                StreamReader reader = new StreamReader(resStream, Encoding.UTF8);
                string resData = reader.ReadToEnd();
                res.Close();
                req = null;

                return resData;
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString() + "\n" + e.StackTrace);
            }

            return null;
        }
        /// <summary>
        /// A null address becomes an empty address parameter.
        /// </summary>
        private string ue(string v)
        {
            return v != null ? HttpUtility.UrlEncode(v) : "";
        }


    }
}
