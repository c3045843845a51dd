// Handlers of the web stand-in for api.cardsales.example (card approvals lookupxml2 as the XML
// alrimex.web.wAuthList reads, the ad page, the receipt page) and www.shop-portal.example (the
// store's delivery and top-up history pages). All answer from storeweb.txt; a wrong id or
// password is refused with 403.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;

namespace stubs.web
{
    public static partial class webStub
    {
        /// <summary>
        /// Rows of storeweb.txt of one kind, split on tabs (kind first).
        /// </summary>
        static List<string[]> storeRows(string kind)
        {
            return File.ReadAllLines(dataFile("storeweb.txt"), Encoding.UTF8)
                .Where(l => !l.StartsWith("#")).Select(l => l.Split('\t')).Where(f => f[0] == kind).ToList();
        }

        /// <summary>
        /// The account row of the id and pw of the query, or of its store; null when unknown.
        /// </summary>
        static string[] storeAccount(NameValueCollection q, bool byStore)
        {
            return storeRows("account").FirstOrDefault(a => byStore ? a[1] == q["store"] : a[2] == q["id"] && a[3] == q["pw"]);
        }

        /// <summary>
        /// Rows of a kind for a store dated within [start, end] (whole days).
        /// </summary>
        static List<string[]> storePeriod(string kind, string store, NameValueCollection q)
        {
            DateTime start = DateTime.Parse(q["start"]), end = DateTime.Parse(q["end"]).AddDays(1);
            return storeRows(kind).Where(r => r[1] == store && DateTime.Parse(r[2]) >= start && DateTime.Parse(r[2]) < end).ToList();
        }

        static string page(string title, string body)
        {
            return "<html><head><meta charset=\"utf-8\"><title>" + SecurityElement.Escape(title) + "</title></head><body>" + body + "</body></html>";
        }

        static string table(IEnumerable<string[]> rows, int from)
        {
            return "<table border=\"1\">" + string.Concat(rows.Select(r => "<tr>" + string.Concat(r.Skip(from).Select(v => "<td>" + SecurityElement.Escape(v) + "</td>")) + "</tr>")) + "</table>";
        }

        static void cardSales(HttpListenerContext c)
        {
            NameValueCollection q = query(c);
            string path = c.Request.Url.AbsolutePath;
            if (path == "/store/lookupxml2")
            {
                string[] a = storeAccount(q, false);
                if (a == null)
                {
                    reply(c, 403, "text/plain", "wrong id or password");
                    return;
                }
                StringBuilder sb = new StringBuilder("<wAuthList><mList>");
                foreach (string[] r in storePeriod("approval", a[1], q))
                {
                    sb.Append("<wAuthItem>" + el("mDate", r[2]) + el("mAcName", r[8]) + el("mIsName", r[7]) + el("mTotal", r[10]) + el("mCmt", r[3])
                        + el("mAorC", r[5]) + el("mCr", r[4]) + el("mAuthNo", r[6]) + el("mCardNo", r[9]) + "</wAuthItem>");
                }
                reply(c, 200, "application/xml", sb.Append("</mList></wAuthList>").ToString());
            }
            else if (path == "/ad")
            {
                string[] a = storeAccount(q, true);
                reply(c, 200, "text/html", page("ad", "<b>" + SecurityElement.Escape(a != null ? a[4] : "") + "</b> 카드 매출 조회 서비스"));
            }
            else if (path == "/receipt")
            {
                string[] r = storeRows("approval").LastOrDefault(x => x[1] == q["store"] && x[6] == q["authno"] && x[2].StartsWith(q["date"] ?? ""));
                if (r == null)
                {
                    reply(c, 404, "text/html", page("receipt", "no such approval"));
                    return;
                }
                reply(c, 200, "text/html", page("receipt " + r[6], "<h3>카드 영수증</h3>" + table(new[] { new[] { "승인번호", r[6] }, new[] { "일시", r[2] },
                    new[] { "구분", r[5] }, new[] { "카드", r[7] + " " + r[9] }, new[] { "금액", r[10] } }, 0)));
            }
            else
            {
                reply(c, 404, "text/plain", "not found");
            }
        }

        static void shopPortal(HttpListenerContext c)
        {
            NameValueCollection q = query(c);
            string kind = c.Request.Url.AbsolutePath == "/store/delivery/" ? "delivery" : c.Request.Url.AbsolutePath == "/store/charge/" ? "charge" : null;
            string[] a = storeAccount(q, false);
            if (kind == null)
            {
                reply(c, 404, "text/plain", "not found");
            }
            else if (a == null)
            {
                reply(c, 403, "text/html", page("login", "wrong id or password"));
            }
            else
            {
                reply(c, 200, "text/html", page(kind, "<h3>" + SecurityElement.Escape(a[4]) + " " + q["start"] + " ~ " + q["end"] + "</h3>" + table(storePeriod(kind, a[1], q), 2)));
            }
        }
    }
}
