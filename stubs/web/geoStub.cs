// Geocoding handlers of the web stand-in: maps.googleapis.com (Google geocoder XML), apis.daum.net
// (Daum "channel" XML) and ai.bradelin.example (cfg/* lookups, reg and del of buildings). All of
// them answer from the address table in geo.txt, kept in memory; reg and del change that table.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace stubs.web
{
    public static partial class webStub
    {
        class geoRow
        {
            public long seq;
            public bool custom;
            public string ofc, sido, gugun, dong, jibun, doro, dorono, bld;
            public double lon, lat;

            public string jibunAddr { get { return sido + " " + gugun + " " + dong + " " + jibun; } }
            public string roadAddr { get { return sido + " " + gugun + " " + doro + " " + dorono; } }
        }

        static List<geoRow> mGeo;
        static long mGeoSeq;

        /// <summary>
        /// The table, loaded from geo.txt on first use: tab-separated sido, gugun, dong, jibun,
        /// doro, dorono, bld, lon, lat; lines starting with # are comments.
        /// </summary>
        static List<geoRow> geoRows()
        {
            if (mGeo == null)
            {
                mGeo = new List<geoRow>();
                foreach (string line in File.ReadAllLines(dataFile("geo.txt"), Encoding.UTF8))
                {
                    if (line.Trim().Length == 0 || line.StartsWith("#"))
                    {
                        continue;
                    }
                    string[] f = line.Split('\t');
                    mGeo.Add(new geoRow { seq = ++mGeoSeq, sido = f[0], gugun = f[1], dong = f[2], jibun = f[3], doro = f[4], dorono = f[5], bld = f[6],
                        lon = double.Parse(f[7], CultureInfo.InvariantCulture), lat = double.Parse(f[8], CultureInfo.InvariantCulture) });
                }
            }
            return mGeo;
        }

        /// <summary>
        /// The row whose lot or road address equals the free text (spaces collapsed), or null.
        /// </summary>
        static geoRow geoFind(string addr)
        {
            string a = string.Join(" ", (addr ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            return geoRows().FirstOrDefault(r => r.jibunAddr == a || r.roadAddr == a);
        }

        static string geoComp(string name, params string[] types)
        {
            if (string.IsNullOrEmpty(name))
            {
                return "";
            }
            return "<address_component>" + el("long_name", name) + el("short_name", name) + string.Concat(types.Select(t => el("type", t))) + "</address_component>";
        }

        static void geoGoogle(HttpListenerContext c)
        {
            // Any key parameter is ignored here, and the lookup is an exact match of the collapsed
            // text against one row, so there is at most one result; the Google geocoder, unlike
            // this stub, requires a valid key (REQUEST_DENIED without one), matches loosely and
            // can return several results, flagging approximate ones with partial_match.
            geoRow r = geoFind(query(c)["address"]);
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<GeocodeResponse>");
            if (r == null)
            {
                sb.Append(el("status", "ZERO_RESULTS"));
            }
            else
            {
                sb.Append(el("status", "OK")).Append("<result>").Append(el("type", "street_address")).Append(el("formatted_address", r.roadAddr));
                // Each component's short_name repeats its long_name in this stub, while Google can
                // give a shorter form in short_name, such as an abbreviation.
                sb.Append(geoComp(r.bld, "premise")).Append(geoComp(r.dorono, "street_number")).Append(geoComp(r.doro, "route"));
                sb.Append(geoComp(r.dong, "sublocality_level_2", "political")).Append(geoComp(r.gugun, "sublocality_level_1", "political"));
                sb.Append(geoComp(r.sido, "administrative_area_level_1", "political"));
                sb.Append("<geometry><location>").Append(el("lat", r.lat)).Append(el("lng", r.lon)).Append("</location>");
                sb.Append(el("location_type", "ROOFTOP")).Append("</geometry></result>");
            }
            reply(c, 200, "application/xml", sb.Append("</GeocodeResponse>").ToString());
        }

        static void geoDaum(HttpListenerContext c)
        {
            string q = query(c)["q"];
            geoRow r = geoFind(q);
            int n = r == null ? 0 : 1;
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<channel>");
            sb.Append(el("title", "Search Daum Open API")).Append(el("totalCount", n)).Append(el("pageCount", n)).Append(el("result", n)).Append(el("q", q));
            if (r != null)
            {
                sb.Append("<item>").Append(el("title", r.jibunAddr)).Append(el("lat", r.lat)).Append(el("lng", r.lon)).Append("</item>");
            }
            reply(c, 200, "application/xml", sb.Append("</channel>").ToString());
        }

        /// <summary>
        /// True when the asked value is empty (any) or equals the column.
        /// </summary>
        static bool geoIs(string asked, string col)
        {
            return string.IsNullOrEmpty(asked) || asked == col;
        }

        static bool geoHas(string asked, string col)
        {
            return string.IsNullOrEmpty(asked) || (col != null && col.Contains(asked));
        }

        static void geoAi(HttpListenerContext c)
        {
            string path = c.Request.Url.AbsolutePath;
            if (path == "/cfg/reg" || path == "/cfg/del")
            {
                NameValueCollection f = form(c);
                string res = "OK";
                geoRow r = null;
                if (path == "/cfg/reg")
                {
                    r = new geoRow { seq = ++mGeoSeq, custom = true, ofc = f["ofc"], sido = f["sido"], gugun = f["gugun"], dong = f["dong"], bld = f["bld"],
                        jibun = f["jibun"], doro = f["doro"], dorono = f["dorono"],
                        lon = double.Parse(f["lon"], CultureInfo.InvariantCulture), lat = double.Parse(f["lat"], CultureInfo.InvariantCulture) };
                    geoRows().Add(r);
                }
                else
                {
                    long seq = long.Parse(f["seq"]);
                    r = geoRows().FirstOrDefault(x => x.seq == seq && x.custom == (f["custom"] == "Y") && x.sido == f["sido"]);
                    if (r == null || !geoRows().Remove(r))
                    {
                        res = "NOTFOUND";
                    }
                }
                reply(c, 200, "application/xml", "<data>" + el("result", res) + el("seq", r != null ? r.seq : 0) + "</data>");
                return;
            }

            NameValueCollection q = query(c);
            Func<geoRow, bool> where = null;
            switch (path)
            {
                case "/cfg/newfind":
                case "/cfg/newfindall":
                    // ubmeon is not a column of the table; dongri is matched against dong.
                    where = r => geoIs(q["sigun"], r.gugun) && geoIs(q["dongri"], r.dong) && geoIs(q["doro"], r.doro)
                        && (path == "/cfg/newfindall" || geoIs(q["ja"], r.dorono));
                    break;
                case "/cfg/jfind2":
                case "/cfg/jfind3":
                    where = r => geoIs(q["gugun"], r.gugun) && geoIs(q["dong"], r.dong) && (geoIs(q["ja"], r.jibun) || geoHas(q["ja"], r.bld));
                    break;
                case "/cfg/search":
                    where = r => geoIs(q["gugun"], r.gugun) && geoIs(q["dong"], r.dong) && geoHas(q["search"], r.bld);
                    break;
                case "/cfg/search2":
                    string[] dongs = q.GetValues("dong[]") ?? new string[0];
                    where = r => geoIs(q["gugun"], r.gugun) && dongs.Contains(r.dong) && geoHas(q["ja"], r.bld);
                    break;
                default:
                    reply(c, 404, "text/plain", "not found");
                    return;
            }
            List<geoRow> rows = geoRows().Where(r => geoIs(q["sido"], r.sido) && where(r)).ToList();
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<data>").Append(el("count", rows.Count)).Append("<mResult>");
            foreach (geoRow r in rows)
            {
                sb.Append("<aiItem>").Append(el("seq", r.seq)).Append(el("custom", r.custom ? "Y" : "N")).Append(el("sido", r.sido)).Append(el("gugun", r.gugun));
                sb.Append(el("dong", r.dong)).Append(el("bld", r.bld)).Append(el("jibun", r.jibun)).Append(el("doro", r.doro)).Append(el("dorono", r.dorono));
                sb.Append(el("lon", r.lon)).Append(el("lat", r.lat)).Append("</aiItem>");
            }
            reply(c, 200, "application/xml", sb.Append("</mResult></data>").ToString());
        }
    }
}
