/*
 * Caches geocoding results and route distances in a local Access database reached through ODBC.
 * init opens the database via odbcDb, then checkDbStatus creates whichever of the three tables is
 * missing, together with its indexes. The three tables hold address positions, routes between two
 * points, and guest positions keyed by phone. Insert methods count existing matches first and
 * insert only when there are none, and check methods read the first matching row into out
 * parameters. Apart from init, the public methods do nothing, or return false or 0, when no
 * database is set.
 */
using System;
using System.Globalization;

namespace lorvelor.local.db
{
    public class geoCache
    {
        private ifDb mDb;
        /// <summary>
        /// Schema list: each entry gives the table name checked for existence, its create
        /// statement, and the index statements run right after creating it. In POSCACHE, PC_TYPE
        /// holds R for a road address and J otherwise, as written by insertPos.
        /// </summary>
        private geoTable[] mTableInfo =
            {
                new geoTable( "POSCACHE",
                            "create table POSCACHE ( PC_ADDR text, PC_TYPE text, PC_LON double, PC_LAT double, PC_ROADADDR text, PC_BLDNAME text )",
                            new string[] { "CREATE INDEX IDX_POSCACHE_ADDR ON POSCACHE(PC_ADDR)" } ),

                new geoTable( "POSROUTE",
                            "create table POSROUTE ( PR_LON1 double, PR_LAT1 double, PR_LON2 double, PR_LAT2 double, PR_TYPE text, PR_DIST double )",
                             new string[] { "CREATE INDEX IDX_POSROUTE_LON1 ON POSROUTE(PR_LON1)",
                                            "CREATE INDEX IDX_POSROUTE_LAT1 ON POSROUTE(PR_LAT1)",
                                            "CREATE INDEX IDX_POSROUTE_LON2 ON POSROUTE(PR_LON2)",
                                            "CREATE INDEX IDX_POSROUTE_LAT2 ON POSROUTE(PR_LAT2)" }  ),
                               
                new geoTable( "GUESTPOS",
                            "create table GUESTPOS ( GP_TEL text, GP_ADDR text, GP_BLDNAME text, GP_ROADADDR text, GP_ADDRTYPE text, GP_LON double, GP_LAT double )",
                            new string[] { "CREATE INDEX IDX_GUESTPOS_TEL ON GUESTPOS(GP_TEL)" } ),
            };

        public geoCache(){
        }

        public bool isUsable()
        {
            return mDb != null && mDb.isUsable();
        }

        public bool init(string provider, string path, string driverInfo)
        {
            // If the file or the driver is missing, odbcDb.init leaves no connection.
            // checkDbStatus then returns false, because tableCreate cannot confirm any table.
            mDb = new odbcDb(provider, path, driverInfo);
            if (mDb != null)
            {
                mDb.init();
                return checkDbStatus();
            }
            return false;
        }

        public void close()
        {
            if (mDb != null)
            {
                mDb.close();
                mDb = null;
            }
        }

        // 테이블 체크 및 생성
        public bool checkDbStatus()
        {
            if (mDb != null)
            {
                // Tables are checked in array order, and the first table that cannot be created
                // stops the loop with false. Index statements run only for a newly created table,
                // and their results are ignored.
                foreach (geoTable t in mTableInfo)
                {
                    if (!mDb.tableExists(t.mTable))
                    {
                        if (!mDb.tableCreate(t.mTable, t.mCreateQuery))
                        {
                            return false;
                        }
                        if (t.mQueries != null && t.mQueries.Length > 0)
                        {
                            foreach (string q in t.mQueries)
                            {
                                if (q != null && q.Trim().Length > 0)
                                {
                                    mDb.execute(q);
                                }
                            }
                        }
                    }
                }
                return true;
            }
            return false;
        }

        public void insertPos(string addr, string bldName, bool isRoadAddr, double lon, double lat, string roadAddr)
        {
            if (mDb != null)
            {
                // Rows with zero longitude or latitude are not counted, so an address stored at
                // 0,0 gets another row on the next insert. A null addr formats as an empty
                // literal.
                string qry = String.Format("select count(*) from POSCACHE where PC_ADDR='{0}' and PC_LON<>0.0 and PC_LAT<>0.0", escQuote(addr));

                int cnt = mDb.qryInt(qry);
                if (cnt <= 0)
                {
                    string insQry = null;
                    // Road addresses are stored with type R and no PC_ROADADDR; other addresses
                    // get type J plus the road address.
                    if (isRoadAddr)
                    {
                        // Doubles are formatted with the invariant culture, so the statement
                        // always gets a dot as decimal separator.
                        insQry = string.Format(CultureInfo.InvariantCulture, "insert into POSCACHE ( PC_ADDR, PC_TYPE, PC_LON, PC_LAT, PC_BLDNAME ) values( '{0}', '{1}', {2}, {3}, '{4}' )",
                           escQuote(addr), "R", lon, lat, (bldName != null) ? escQuote(bldName) : ""); 
                    }
                    else
                    {
                        // Example: addr a'b, not a road address, with null roadAddr and null
                        // bldName, gives values('a''b', 'J', lon, lat, '', '').
                        insQry = string.Format(CultureInfo.InvariantCulture, "insert into POSCACHE ( PC_ADDR, PC_TYPE, PC_LON, PC_LAT, PC_ROADADDR, PC_BLDNAME ) values( '{0}', '{1}', {2}, {3}, '{4}', '{5}' )",
                           escQuote(addr), "J", lon, lat, (roadAddr != null) ? escQuote(roadAddr) : "", (bldName != null) ? escQuote(bldName) : "");  
                    }
                    mDb.execute(insQry);
                }
            }

        }

        public bool checkPos(string addr, out double lon, out double lat, out string bldName, out string roadAddr, out bool isRoadAddr)
        {
            // The out values are set up front, so a miss leaves them at null, false and 0.0.
            bldName = roadAddr = null;
            isRoadAddr = false;
            lon = lat = 0.0;
            if (mDb != null)
            {
                string qry = String.Format("select PC_LON, PC_LAT, PC_TYPE, PC_ROADADDR, PC_BLDNAME from POSCACHE where PC_ADDR='{0}' and PC_LON<>0.0 and PC_LAT<>0.0", escQuote(addr));
                // Only the first matching row is used.
                ifDbReader r = mDb.qryReader(qry);
                if (r != null && r.read())
                {
                    lon = r.getDouble("PC_LON");
                    lat = r.getDouble("PC_LAT");
                    string type = r.getString("PC_TYPE");
                    // PC_ROADADDR is read only for type J rows. Blank or whitespace text from the
                    // table comes back as null through fixBlank.
                    isRoadAddr = ("R".Equals(type));
                    if (!isRoadAddr)
                    {
                        roadAddr = fixBlank(r.getString("PC_ROADADDR"));
                    } else {
                        roadAddr = null;
                    }
                    bldName = fixBlank(r.getString("PC_BLDNAME"));
                    r.close();
                    return true;
                }
                // On a miss the reader from qryReader is still closed, since it stays open until
                // the caller closes it.
                if (r != null)
                {
                    r.close();
                }
            }
            return false;
        }


        public void insertRoute(double lon1, double lat1, double lon2, double lat2, string type, double dist){
            if (mDb != null)
            {
                // A route is matched by exact equality on all four coordinates plus the type.
                // Direction matters, so A to B and B to A are separate rows.
                string qry = String.Format(CultureInfo.InvariantCulture, "select count(*) from POSROUTE where PR_LON1={0} and PR_LAT1={1} and PR_LON2={2} and PR_LAT2={3} and PR_TYPE='{4}'", 
                    lon1, lat1, lon2, lat2, escQuote(type));

                int cnt = mDb.qryInt(qry);
                if (cnt <= 0)
                {
                    // Example: (127.0, 37.5) to (127.1, 37.6) with type car and dist 12.3 inserts
                    // values(127, 37.5, 127.1, 37.6, 'car', 12.3).
                    string insQry = String.Format(CultureInfo.InvariantCulture, "insert into POSROUTE ( PR_LON1, PR_LAT1, PR_LON2, PR_LAT2, PR_TYPE, PR_DIST ) values( {0}, {1}, {2}, {3}, '{4}', {5} )",
                            lon1, lat1, lon2, lat2, escQuote(type), dist);

                    mDb.execute(insQry);
                }
            }
        }

        public bool checkRoute(double lon1, double lat1, double lon2, double lat2, string type, out double dist){
            dist = 0.0;
            if (mDb != null)
            {
                // Only the first matching row's distance is used.
                string qry = String.Format(CultureInfo.InvariantCulture, "select PR_DIST from POSROUTE where PR_LON1={0} and PR_LAT1={1} and PR_LON2={2} and PR_LAT2={3} and PR_TYPE='{4}'",
                        lon1, lat1, lon2, lat2, escQuote(type));
                ifDbReader r = mDb.qryReader(qry);
                if (r != null && r.read())
                {
                    dist = r.getDouble("PR_DIST");
                    r.close();
                    return true;
                }
                if (r != null)
                {
                    r.close();
                }
            }
            return false;
        }

        public void deleteAllPos()
        {
            if (mDb != null)
            {
                mDb.execute("delete from POSCACHE");
            }
        }

        public void deleteAllRoute()
        {
            if (mDb != null)
            {
                mDb.execute("delete from POSROUTE");
            }
        }

        /// <summary>
        /// Sums the row counts of all three tables, one query per table, so GUESTPOS rows count
        /// too.
        /// </summary>
        public int countAllData()
        {
            int ret = 0;
            if(mDb != null && mTableInfo != null && mTableInfo.Length > 0){
                foreach (geoTable t in mTableInfo){
                    string qry = "select count(*) from " + t.mTable;
                    ret += mDb.qryInt(qry);
                }
            }
            return ret;
        }

        /// <summary>
        /// Trims the value and turns null, empty or whitespace-only text into null; for example, "
        /// A " becomes "A".
        /// </summary>
        private string fixBlank(string v)
        {
            if (v != null) {
                if (v.Trim().Length <= 0){
                    return null;
                } else {
                    return v.Trim();
                }
            }
            return null;
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside the '...' literals built above; null
        /// stays null.
        /// </summary>
        private static string escQuote(string v)
        {
            return (v != null) ? v.Replace("'", "''") : null;
        }
    }
}
