/*
 * Implements ifDb over an ODBC connection to an Access .mdb file. init opens the connection only
 * when the file exists and checkDriver finds an accepted driver among the installed OLE DB
 * sources. Otherwise the connection stays null, and the connection-based methods return false, 0
 * or null. qryReader hands back an odbcReader that the caller must close. qryInt and tableCreate
 * are built on execute, qryReader and tableExists.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Data.OleDb;

namespace lorvelor.local.db
{
    public class odbcDb : ifDb
    {
        private string mDrivInfoPath;
        private string mProvider;
        private string mPath;

        private OdbcConnection mConn;

        public odbcDb(string provider, string path, string driverInfo){
            mProvider = provider;
            mPath = path;
            mDrivInfoPath = driverInfo;
        }

        // 초기화
        public void init(){
            FileInfo f = new FileInfo(mPath);
            // Example: a path of data.mdb yields Driver={Microsoft Access Driver
            // (*.mdb)};Dbq=data.mdb; with the path inserted as is.
            string conn = "Driver={Microsoft Access Driver (*.mdb)};Dbq=" + mPath + ";";
            try
            {
                if (f.Exists && checkDriver())
                {
                    mConn = new OdbcConnection(conn);
                    if (mConn != null)
                    {
                        mConn.Open();
                    }
                }
            }
            catch (Exception e)
            {
                // A failed open clears the connection before rethrowing, so isUsable reports false
                // afterwards.
                mConn = null;
                throw e;
            }
        }

        // 종료
        public void close()
        {
            if (mConn != null){
                mConn.Close();
                mConn = null;
            }
        }

        public bool isUsable(){
            return mConn != null;
        }

        public bool tableExists(string table){
            if (mConn != null)
            {
                DataTable dt = mConn.GetSchema("TABLES");
                // A table exists when the name exactly matches at least one TABLE_NAME in the
                // TABLES schema rows.
                DataRow []arr = dt.Select("TABLE_NAME='" + table +"'");
                return (arr != null && arr.Length > 0);
            }
            return false;
        }

        // 쿼리를 실행해서 테이블이 생성되었는 지 평가한다.
        public bool tableCreate(string table, string qry)
        {
            // execute reports success only when rows were affected, which a create statement does
            // not produce, so existence is checked afterwards instead.
            execute(qry);
            return tableExists(table);
        }

        public bool execute(string q)
        {
            if (mConn != null)
            {
                OdbcCommand c = mConn.CreateCommand();
                c.CommandText = q;
                // Returns true only when at least one row changed; a statement that touches no
                // rows, such as a delete on an empty table, gives false.
                return c.ExecuteNonQuery() > 0;
            }
            return false;
        }

        // 질의 결과를 OdbcDataReader로 리턴한다.
        public ifDbReader qryReader(string q){
            if (mConn != null)
            {
                OdbcCommand c = mConn.CreateCommand();
                c.CommandText = q;
                // The reader stays open until the caller closes it.
                OdbcDataReader r = c.ExecuteReader();
                if (r != null)
                {
                    return new odbcReader(r);
                }
            }
            return null;
        }

        public int qryInt(string qry){
            if (mConn != null)
            {
                ifDbReader r = qryReader(qry);
                if (r != null && r.read())
                {
                    try
                    {
                        // The finally closes the reader even when reading the first column fails,
                        // for example on a non-integer value.
                        return r.getInt(0);
                    }
                    finally
                    {
                        r.close();
                    }
                }
                if (r != null)
                {
                    r.close();
                }
            }
            return 0;
        }

        public bool checkDriver(){
            bool found = false;
            DriverInfo di = DriverInfo.from(mDrivInfoPath);
            if (di != null)
            {
                if (di.AccessDrivers != null && di.AccessDrivers.Count > 0)
                {
                    // Enumerates the installed OLE DB providers. The driver counts as present when
                    // any SOURCES_NAME value equals one of the listed names, ignoring case.
                    OleDbDataReader rdr = OleDbEnumerator.GetRootEnumerator();
                    while (rdr.Read())
                    {
                        int displayNameLocation = -1;
                        // Loop and find SOURCES_NAME location.
                        for (int i = 0; i < rdr.FieldCount; i++)
                        {
                            if (rdr.GetName(i) == "SOURCES_NAME")
                            {
                                displayNameLocation = i;
                                break;
                            }
                        }
                        if (displayNameLocation > -1)
                        {
                            // Once the column is found, this inner loop consumes all remaining
                            // rows itself, so the outer loop ends after one pass. The column index
                            // comes from the first row's schema.
                            do
                            {
                                string s = (string)rdr.GetValue(displayNameLocation);
                                if (s != null)
                                {
                                    foreach (string drv in di.AccessDrivers)
                                    {
                                        if (s.Equals(drv, StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            found = true;
                                        }
                                    }
                                }
                            } while (rdr.Read());
                        }
                    }
                    rdr.Close();
                }
            }
            return found;
        }
    }
}
