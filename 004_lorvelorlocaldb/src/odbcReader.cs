/*
 * Adapts an ODBC data reader to ifDbReader and is the reader type that odbcDb.qryReader returns.
 * Calls on a closed reader give false, 0, 0.0 or null instead of throwing. Name-based getters look
 * up the ordinal through the wrapped reader first.
 */
using System.Data.Odbc;
using System.Text;

namespace lorvelor.local.db
{
    public class odbcReader : ifDbReader
    {
        private OdbcDataReader mReader;

        public odbcReader(OdbcDataReader reader){
            mReader = reader;
        }

        public void close()
        {
            if (mReader != null)
            {
                mReader.Close();
                // Dropping the reference makes repeated close calls harmless; geoCache and qryInt
                // close the readers they get.
                mReader = null;
            }
        }

        public bool read()
        {
            return (mReader != null) ? mReader.Read() : false;
        }
        private int getOrdinal(string colName)
        {
            if (mReader != null)
            {
                return mReader.GetOrdinal(colName);
            }
            return -1;
        }

        public int getInt(int ordinal)
        {
            // A -1 from getOrdinal after close lands here and returns the fallback.
            if (mReader != null && ordinal > -1)
            {
                return mReader.GetInt32(ordinal);
            }
            return 0;
        }

        public int getInt(string col)
        {
            return getInt(getOrdinal(col));
        }

        public double getDouble(int ordinal)
        {
            if (mReader != null && ordinal > -1)
            {
                return mReader.GetDouble(ordinal);
            }
            return 0.0;
        }

        public double getDouble(string col)
        {
            return getDouble(getOrdinal(col));
        }

        public string getString(int ordinal)
        {
            if (mReader != null && ordinal > -1)
            {
                return mReader.GetString(ordinal);
            }
            return null;
        }

        public string getString(string col)
        {
            return getString(getOrdinal(col));
        }
    }
}
