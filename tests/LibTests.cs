/*
 * Exercises the library's HTTP helpers, updater index, SQLite wrapper, geocoding cache and
 * configuration helper against real local resources. Each HTTP test starts a localHttp server
 * whose reply echoes parts of the request back, so the assertion checks exactly what the client
 * put on the wire. Files and databases go into fresh folders from tempDir, so tests do not meet
 * each other's files on disk. The geoCache test swaps the cache's private database, through
 * reflection, for noRowDb, which counts open readers, so lookups that find nothing can be checked
 * for closing every reader they open.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using alrimex.web;
using lorvelor.local.db;
using lorvelor.util.extinet;
using lorvelor.util.updater;
using Xunit;

namespace stm.tests
{
    public class LibTests
    {
        /// <summary>
        /// Builds a unique folder name under the system temp path from a dashless GUID (the "N"
        /// format gives 32 hex digits), creates the folder and returns its path.
        /// </summary>
        internal static string tempDir()
        {
            string d = Path.Combine(Path.GetTempPath(), "stmt" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        [Fact]
        public void httpIO_get_sends_parameters_encoded()
        {
            // The server answers with the raw query string, so the assertion sees the parameters
            // exactly as httpIO encoded them into the URL.
            using (localHttp srv = new localHttp((req, body) => req.Url.Query))
            {
                // With urlencode the space in "1 2" becomes '+' and each pair is followed by '&',
                // the last one included, which gives "?a=1+2&b=x&".
                NameValueCollection nvc = new NameValueCollection();
                nvc.Add("a", "1 2");
                nvc.Add("b", "x");
                // each call closes its response, so the host keeps answering
                for (int i = 0; i < 5; i++)
                    Assert.Equal("?a=1+2&b=x&", new httpIO(Encoding.UTF8, 5).get(srv.Url + "q", null, nvc, httpEncoding.urlencode));
                // Port 1 on loopback normally has no listener, so the connection fails and get is
                // expected to return null rather than throw.
                Assert.Null(new httpIO(Encoding.UTF8, 5).get("http://127.0.0.1:1/", null, null, httpEncoding.none));
            }
            // the base64 of "a~~~" holds '+' and '=', and the server reads it as sent
            using (localHttp srv = new localHttp((req, body) => req.QueryString["v"]))
            {
                // HttpListener's QueryString decodes '+' as a space, so "YX5+fg==" coming back
                // intact shows that base64 mode escaped '+' and '=' in the URL.
                NameValueCollection nvc = new NameValueCollection();
                nvc.Add("v", "a~~~");
                Assert.Equal("YX5+fg==", new httpIO(Encoding.UTF8, 5).get(srv.Url, null, nvc, httpEncoding.base64));
            }
        }

        [Fact]
        public void httpIO_postWithFile_sends_fields_and_file_with_a_boundary()
        {
            // The file holds five ASCII bytes in its own temp folder, so the expected multipart
            // body can be written out in full below.
            string file = Path.Combine(tempDir(), "a.txt");
            File.WriteAllText(file, "hello");
            NameValueCollection nvc = new NameValueCollection();
            nvc.Add("k", "v");
            // The reply joins the request's Content-Type and body with '|', and the test relies on
            // neither of them holding '|' so that Split gives exactly two parts.
            using (localHttp srv = new localHttp((req, body) => req.ContentType + "|" + body))
            {
                // each upload closes its response, so the host keeps answering; every constructor gives a boundary
                foreach (httpIO io in new[] { new httpIO(), new httpIO(), new httpIO(), new httpIO(Encoding.UTF8, 5) })
                {
                    string[] r = io.postWithFile(srv.Url, file, "a.txt", "f", "text/plain", nvc).Split('|');
                    // The boundary is everything after "boundary=" in the Content-Type, and 9 is
                    // the length of that marker.
                    string b = r[0].Substring(r[0].IndexOf("boundary=") + 9);
                    Assert.NotEqual("", b);
                    // The body opens with CRLF before the first boundary, puts the plain field
                    // before the file part, and ends with the closing "--" boundary and CRLF, and
                    // the test pins all of this byte for byte.
                    Assert.Equal("\r\n--" + b + "\r\nContent-Disposition: form-data; name=\"k\"\r\n\r\nv\r\n--" + b
                        + "\r\nContent-Disposition: form-data; name=\"f\"; filename=\"a.txt\"\r\nContent-Type: text/plain\r\n\r\nhello\r\n--" + b + "--\r\n", r[1]);
                }
            }
        }

        [Fact]
        public void httpDownload_writes_files_and_reports_finish()
        {
            using (localHttp srv = new localHttp((req, body) => "data of " + req.Url.AbsolutePath))
            {
                string dir = tempDir();
                string path = Path.Combine(dir, "one.txt");
                httpDownloadStatusType last = httpDownloadStatusType.none;
                // startByNoThread runs on the calling thread, so once it returns the file is
                // written and the callback has run. The callback keeps only the last status type
                // it saw, which must be finish.
                new httpDownload(1, srv.Url + "one", path, (id, total, recv, type) => last = type).startByNoThread();
                Assert.Equal("data of /one", File.ReadAllText(path));
                Assert.Equal(httpDownloadStatusType.finish, last);
            }
        }

        [Fact]
        public void webUtil_get_and_post()
        {
            // The reply is the method, a colon, the query and the body, so one string shows both
            // the verb used and where the data travelled.
            using (localHttp srv = new localHttp((req, body) => req.HttpMethod + ":" + req.Url.Query + body))
            {
                // each request closes its response, so the host keeps answering
                for (int i = 0; i < 5; i++)
                    Assert.Equal("GET:?k=v", webUtil.httpRequest(srv.Url + "?k=v", 5));
                // httpPost puts the pairs in the form body joined with '&' and adds no query, so
                // the reply is "POST:" followed directly by the body.
                Assert.Equal("POST:a=1&b=2", webUtil.httpPost(srv.Url, null, new webPair[] { new webPair("a", "1"), new webPair("b", "2") }, 5));
                // As with httpIO, an unreachable loopback port makes the request return null.
                Assert.Null(webUtil.httpRequest("http://127.0.0.1:1/", 5));
            }
            // the form body is read back field by field, as a server parses it
            using (localHttp srv = new localHttp((req, body) => System.Web.HttpUtility.ParseQueryString(body)["a"]))
                Assert.Equal("1 & b=2+3", webUtil.httpPost(srv.Url, null, new webPair[] { new webPair("a", "1 & b=2+3") }, 5));
        }

        [Fact]
        public void updateIndex_needUpdate_by_missing_and_outdated_files()
        {
            string dir = tempDir();
            File.WriteAllText(Path.Combine(dir, "f.txt"), "x");
            // A one-item index of Type creation, where {0} fills the item's Value and {1} its
            // TargetPath for each case.
            string xml = "<updateIndex><Items><updateItem><Name>f.txt</Name><Type>creation</Type><Value>{0}</Value><TargetPath>{1}</TargetPath></updateItem></Items></updateIndex>";
            // Each call deserializes a fresh index and asks needUpdate about dir, so the three
            // cases share no index state.
            Func<string, string, bool> need = (value, target) => ((updateIndex)new XmlSerializer(typeof(updateIndex))
                .Deserialize(new StringReader(string.Format(xml, value, target)))).needUpdate(dir);
            // A target file that does not exist needs an update, whatever time Value holds.
            Assert.True(need("2000-01-01 00:00", "missing.txt"));
            // f.txt was written moments ago, so a Value one day ahead asks for an update and one
            // day behind does not. The day margin keeps the minute-precision format clear of the
            // file's own time.
            Assert.True(need(DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm"), "f.txt"));
            Assert.False(need(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm"), "f.txt"));
        }

        [Fact]
        public void sqlite_table_written_and_read_back()
        {
            string lib = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "System.Data.SQLite.dll");
            string db = Path.Combine(tempDir(), "t.db");
            Directory.CreateDirectory("c:/temp"); // ldLog writes to c:\temp, which MONO_IOMAP maps below the current folder
            // The library path is passed twice, with the database path last. t.db does not exist
            // yet, and Open must still return SUCCESS.
            SQLiteConnect c = new SQLiteConnect(lib, lib, db);
            Assert.Equal(SQLiteError.SUCCESS, c.Open());
            SQLiteCmd cmd = c.GetCommand();
            // TableExist is asserted before and after CREATE, so it has to answer from the live
            // database.
            Assert.False(c.TableExist("pos"));
            cmd.ExecuteNonQuery("CREATE TABLE pos (name TEXT, x INTEGER)");
            // A Hangul text value checks that non-ASCII text survives the round trip through the
            // native library.
            cmd.ExecuteNonQuery("INSERT INTO pos VALUES ('서울', 37)");
            Assert.True(c.TableExist("pos"));
            SQLiteReader r = cmd.ExecuteReader("SELECT name, x FROM pos");
            Assert.True(r.Read());
            Assert.Equal("서울", r.GetString("name"));
            // Columns are read both by name and by ordinal, where ordinal 1 is x.
            Assert.Equal(37, r.GetInt32(1));
            r.Close();
            c.Close();
            // The constructor that takes only the database path is expected to fail with
            // ERR_EXCEPTION, even on the file just created.
            Assert.Equal(SQLiteError.ERR_EXCEPTION, new SQLiteConnect(db).Open());
        }

        // An ifDb whose queries find no row; counts the readers it hands out that are still open.
        class noRowDb : ifDb, ifDbReader
        {
            /// <summary>
            /// Raised by each qryReader call and lowered by each close made through the reader
            /// interface. Zero after a test means every reader handed out was closed.
            /// </summary>
            internal int mOpen;
            public void init() { }
            public void close() { }
            public bool isUsable() { return true; }
            public bool tableExists(string table) { return true; }
            public bool tableCreate(string table, string qry) { return true; }
            public bool execute(string q) { return false; }
            /// <summary>
            /// The same object serves as database and reader, and read always returns false, so
            /// every query looks empty.
            /// </summary>
            public ifDbReader qryReader(string q) { mOpen++; return this; }
            public int qryInt(string qry) { return 0; }
            public bool checkDriver() { return true; }
            /// <summary>
            /// This is an explicit interface implementation, so only a close through ifDbReader is
            /// counted, and the ifDb close above leaves mOpen alone.
            /// </summary>
            void ifDbReader.close() { mOpen--; }
            public bool read() { return false; }
            public int getInt(int ordinal) { return 0; }
            public int getInt(string col) { return 0; }
            public double getDouble(int ordinal) { return 0; }
            public double getDouble(string col) { return 0; }
            public string getString(int ordinal) { return null; }
            public string getString(string col) { return null; }
        }

        [Fact]
        public void geoCache_misses_close_their_readers()
        {
            // the Access driver geoCache.init opens is not here, so the cache gets its database directly
            noRowDb db = new noRowDb();
            geoCache gc = new geoCache();
            // "mDb" must match geoCache's private field name. If that field is renamed, GetField
            // returns null and this line throws.
            typeof(geoCache).GetField("mDb", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(gc, db);
            double lon, lat, dist;
            string bld, road;
            bool isRoad;
            // An address and a route with no cached row must both return false, and each lookup
            // must close the reader it opened, which leaves mOpen at zero.
            Assert.False(gc.checkPos("서울특별시 중구 없는길 1", out lon, out lat, out bld, out road, out isRoad));
            Assert.False(gc.checkRoute(126.978371, 37.566535, 127.036505, 37.500186, "R", out dist));
            Assert.Equal(0, db.mOpen);
        }

        [Fact]
        public void configurationHelper_saves_and_loads_library_path()
        {
            string path = Path.Combine(tempDir(), "sqlite.xml");
            SQLiteConfiguration conf = new SQLiteConfiguration();
            // PathType plus one item is enough for save. The item's second constructor argument is
            // what load must give back as Path.
            conf.PathType = "Abs";
            conf.Data = new SQLiteConfigurationItem[] { new SQLiteConfigurationItem("x64", "lib", "System.Data.SQLite.dll") };
            Assert.True(configurationHelper.save(path, conf));
            SQLiteConfiguration back = configurationHelper.load(path);
            Assert.Equal("lib", back.Data[0].Path);
            // Loading a file that does not exist returns null rather than throwing.
            Assert.Null(configurationHelper.load(path + ".none"));
        }
    }
}
