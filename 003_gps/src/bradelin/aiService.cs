/*
 * Client for a remote address-lookup HTTP service. Each lookup method URL-encodes its arguments
 * through ue and fills a fixed query template. It fetches the body with httpRequest and hands any
 * non-empty text to aiResult.from, returning null when the request fails or the body is empty.
 * regBld and delBld instead send form data through httpPost and parse the reply with
 * aiRegResult.from. Every request takes its timeout from the static HttpWait, so setHttpWait
 * changes it for all instances at once.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Xml.Serialization;

namespace gps.bradelin
{
    public class aiService
    {
        /// <summary>
        /// Request timeout in seconds, shared by all instances. It is multiplied by 1000 when
        /// assigned to a request, so the default 20 gives 20000 ms.
        /// </summary>
        public static int HttpWait = 20;
        public static void setHttpWait(int sec)
        {
            // Zero or negative values are ignored, and the previous timeout stays in effect.
            if (sec > 0)
            {
                HttpWait = sec;
            }
        }
        public aiResult newFindWithStore(string sido, string gugun, string ubmeon, string dongri, string doro, string ja, string store)
        {
            string format = "http://ai.bradelin.example/cfg/newfind?sido={1}&sigun={2}&ubmeon={3}&dongri={4}&doro={5}&ja={6}&store={0}";
            // Arguments are passed in a different order than they appear in the query: store is
            // index 0 but sits last in the template.
            string url = string.Format(format, ue(store), ue(sido), ue(gugun), ue(ubmeon), ue(dongri), ue(doro), ue(ja));
            Debug.WriteLine("Req url: " + url);
            string resp = httpRequest(url);
            if (resp != null && resp.Length > 0)
            {
                return aiResult.from(resp);
            }
            return null;
        }
        public aiResult newFindAllWithStore(string sido, string gugun, string ubmeon, string dongri, string doro, string store)
        {
            string format = "http://ai.bradelin.example/cfg/newfindall?sido={1}&sigun={2}&ubmeon={3}&dongri={4}&doro={5}&store={0}";
            string url = string.Format(format, ue(store), ue(sido), ue(gugun), ue(ubmeon), ue(dongri), ue(doro));
            Debug.WriteLine("Req url: " + url);
            string resp = httpRequest(url);
            if (resp != null && resp.Length > 0)
            {
                return aiResult.from(resp);
            }
            return null;
        }
        /// <summary>
        /// Uses the same endpoint as jfindWithOfc but sends store instead of ofc.
        /// </summary>
        public aiResult jfindWithStore(string sido, string gugun, string dong, string ja, string store)
        {
            string format = "http://ai.bradelin.example/cfg/jfind3?sido={1}&gugun={2}&dong={3}&ja={4}&store={0}";
            string url = string.Format(format, ue(store), ue(sido), ue(gugun), ue(dong), ue(ja));
            Debug.WriteLine("Req url: " + url);
            string resp = httpRequest(url);
            if (resp != null && resp.Length > 0)
            {
                return aiResult.from(resp);
            }
            return null;
        }
        public aiResult searchWithStore(string sido, string gugun, string dong, string search, string store)
        {
            string format = "http://ai.bradelin.example/cfg/search?sido={1}&gugun={2}&dong={3}&search={4}&store={0}";
            string url = string.Format(format, ue(store), ue(sido), ue(gugun), ue(dong), ue(search));
            Debug.WriteLine("Req url: " + url);
            string resp = httpRequest(url);
            if (resp != null && resp.Length > 0)
            {
                return aiResult.from(resp);
            }
            return null;
        }
        /// <summary>
        /// This array overload repeats the dong[] key once per element, so the elements A and B
        /// become dong[]=A&amp;dong[]=B. A null or empty array returns null without making any
        /// request.
        /// </summary>
        public aiResult searchWithStore(string sido, string gugun, string[] dong, string search, string store)
        {
            if (dong != null && dong.Length > 0)
            {
                string sdong = "dong[]=" + ue(dong[0]);
                for (int n = 1; n < dong.Length; n++)
                {
                    sdong += "&dong[]=" + ue(dong[n]);
                }
                // sdong is already encoded piece by piece, so it is inserted raw as a whole query
                // fragment. On this endpoint the search text is sent under the ja key.
                string format = "http://ai.bradelin.example/cfg/search2?sido={1}&gugun={2}&{3}&ja={4}&store={0}";
                string url = string.Format(format, ue(store), ue(sido), ue(gugun), sdong, ue(search));
                Debug.WriteLine("Req url: " + url);
                string resp = httpRequest(url);
                if (resp != null && resp.Length > 0)
                {
                    return aiResult.from(resp);
                }
            }
            return null;
        }
        public aiResult jfindWithOfc(string sido, string gugun, string dong, string ja, string ofc)
        {
            string format = "http://ai.bradelin.example/cfg/jfind3?ofc={0}&sido={1}&gugun={2}&dong={3}&ja={4}";
            string url = string.Format(format, ue(ofc), ue(sido), ue(gugun), ue(dong), ue(ja));

            Debug.WriteLine("Req url: " + url);

            string resp = httpRequest(url);
            if (resp != null && resp.Length > 0)
            {
                return aiResult.from(resp);
            }
            return null;
        }
        /// <summary>
        /// Unlike the other lookups, this one sends no store or office parameter and does not write
        /// the URL to debug output.
        /// </summary>
        public aiResult jfind(string sido, string gugun, string dong, string ja)
        {

            string format = "http://ai.bradelin.example/cfg/jfind2?sido={0}&gugun={1}&dong={2}&ja={3}";
            string url = string.Format(format, ue(sido), ue(gugun), ue(dong), ue(ja));
            string resp = httpRequest(url);
            if (resp != null && resp.Length > 0)
            {
                return aiResult.from(resp);
            }
            return null;
        }
        /// <summary>
        /// Performs a GET and returns the body decoded as UTF-8. Any exception is written to debug
        /// output and turns into null, including a timeout or an error status that GetResponse
        /// raises as a WebException, so callers cannot tell failure kinds apart.
        /// </summary>
        private string httpRequest(string url)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Timeout = HttpWait * 1000;
                req.Method = "GET";
                // A null Proxy makes the request go out directly instead of through the system
                // default proxy.
                req.Proxy = null;
                req.Referer = "http://ai.bradelin.example/";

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
        /// Maps null to an empty string so string.Format and form data never receive null.
        /// HttpUtility.UrlEncode writes spaces as plus signs and reserved or non-ASCII characters
        /// as UTF-8 percent escapes.
        /// </summary>
        private string ue(string v)
        {
            return v != null ? HttpUtility.UrlEncode(v) : "";
        }
        /// <summary>
        /// Registers a building by POSTing form fields to the registration endpoint. Null jibun,
        /// doro and dorono are sent as empty values explicitly, and the other string fields become
        /// empty through ue during encoding. Only a null reply yields null; an empty reply is still
        /// passed to aiRegResult.from.
        /// </summary>
        public aiRegResult regBld(string ofcId,
                                string sido,
                                string gugun,
                                string dong,
                                string bld,
                                string jibun,
                                string doro,
                                string dorono,
                                double lon,
                                double lat)
        {
            Dictionary<string, string> postValues = new Dictionary<string, string>();
            postValues.Add("ofc", ofcId);
            postValues.Add("sido", sido);
            postValues.Add("gugun", gugun);
            postValues.Add("dong", dong);
            postValues.Add("bld", bld);
            postValues.Add("jibun", jibun != null ? jibun : "");
            postValues.Add("doro", doro != null ? doro : "");
            postValues.Add("dorono", dorono != null ? dorono : "");
            // Coordinates are written with the invariant culture, so the decimal separator is
            // always a dot.
            postValues.Add("lon", lon.ToString(CultureInfo.InvariantCulture));
            postValues.Add("lat", lat.ToString(CultureInfo.InvariantCulture));
            string resp = httpPost("http://ai.bradelin.example/cfg/reg", postValues);
            if (resp != null)
            {
                return aiRegResult.from(resp);
            }
            return null;
        }
    
        
        /// <summary>
        /// Deletes an entry identified by office, region and seq, with custom sent as Y or N. As
        /// with regBld, any non-null reply is parsed, even an empty one.
        /// </summary>
        public aiRegResult delBld(string ofcId,
                                string sido, bool custom,
                                long seq)
        {
            Dictionary<string, string> postValues = new Dictionary<string, string>();
            postValues.Add("ofc", ofcId);
            postValues.Add("sido", sido);
            postValues.Add("custom", custom ? "Y" : "N");
            postValues.Add("seq", seq.ToString());

            string resp = httpPost("http://ai.bradelin.example/cfg/del", postValues);
            if (resp != null)
            {
                return aiRegResult.from(resp);
            }
            return null;
        }

        /// <summary>
        /// Values are URL-encoded and joined as key=value pairs in dictionary enumeration order.
        /// </summary>
        public  string httpPost(string url, Dictionary<string, string> data)
        {
            try
            {
                // Keys are written as they are, and only values pass through ue. With an empty
                // dictionary postData stays null, GetBytes then throws, and the catch below
                // returns null.
                Dictionary<string, string>.Enumerator postEnum = data.GetEnumerator();
                string postData = null;
                if (postEnum.MoveNext())
                {
                    postData = postEnum.Current.Key + "=" + ue(postEnum.Current.Value);
                    while (postEnum.MoveNext())
                    {
                        postData += "&" + postEnum.Current.Key + "=" + ue(postEnum.Current.Value);
                    }
                }
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                byte[] bytes = Encoding.UTF8.GetBytes(postData);
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                // ContentLength must be set before GetRequestStream is opened, and it uses the
                // UTF-8 byte count rather than the character count.
                req.ContentLength = bytes.Length;
                req.Timeout = HttpWait * 1000;
                req.Proxy = null;
                req.Referer = "http://ai.bradelin.example/";
                using (Stream requestStream = req.GetRequestStream())
                {
                    requestStream.Write(bytes, 0, bytes.Length);
                    requestStream.Close();
                }
                HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
                Stream responseStream = resp.GetResponseStream();
                // The reply is read with StreamReader's default encoding, which is UTF-8 unless a
                // byte order mark says otherwise.
                StreamReader reader = new StreamReader(responseStream);

                string content = reader.ReadToEnd();
                reader.Close();
                responseStream.Close();
                return content;
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString() + "\n" + e.StackTrace);
            }
            return null;
        }
    }
}
