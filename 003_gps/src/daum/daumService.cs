/*
 * Fetches coordinates for an address from Daum's addr2coord service and parses the XML reply
 * through daumGeoResult.from. getAddrLonLat builds the query URL, and httpRequest performs a GET
 * with a timeout taken from the static HttpWait. Every failure is written to Debug and returned as
 * null.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace gps.daum
{
    /// <summary>
    /// Daum geocoding client; the reply is the "channel" XML read by daumGeoResult.
    /// </summary>
    public class daumService
    {
        /// <summary>
        /// Timeout in seconds, shared by all instances; setHttpWait ignores zero and negative
        /// values.
        /// </summary>
        public static int HttpWait = 10;
        public static void setHttpWait(int sec)
        {
            if (sec > 0)
            {
                HttpWait = sec;
            }
        }

        const string DAUM_API_URL = "http://apis.daum.net/local/geo/addr2coord";

        /// <summary>
        /// Returns null when the request or the parse fails; an unknown address gives a result
        /// without items.
        /// </summary>
        public daumGeoResult getAddrLonLat(string addr)
        {
            try
            {
                // The address is URL-encoded by ue; a null address becomes an empty q parameter.
                string url = DAUM_API_URL + "?q=" + ue(addr) + "&output=xml";
                string resp = httpRequest(url);
                // An empty or missing body counts as a failure and gives null.
                if (resp != null && resp.Length > 0)
                {
                    return daumGeoResult.from(resp);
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
                // Converts seconds to milliseconds, so the default 10 becomes 10000.
                req.Timeout = HttpWait * 1000;
                req.Method = "GET";
                // A null proxy sends the request directly rather than through the system proxy.
                req.Proxy = null;
                req.Referer = "http://map2.bradelin.example/daumapi/";

                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                StreamReader reader = new StreamReader(res.GetResponseStream(), Encoding.UTF8);
                string resData = reader.ReadToEnd();
                res.Close();
                return resData;
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString() + "\n" + e.StackTrace);
            }
            return null;
        }
        private string ue(string v)
        {
            return v != null ? HttpUtility.UrlEncode(v) : "";
        }
    }
}
