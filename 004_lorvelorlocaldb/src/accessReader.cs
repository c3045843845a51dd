/*
 * Adapts an OLE DB data reader to the ifDbReader interface with calls that tolerate a closed
 * reader. After close has run, read returns false and the getters return 0, 0.0 or null.
 * Name-based getters resolve the ordinal through the wrapped reader before reading.
 */
using System.Text;
using System.Data.OleDb;

namespace lorvelor.local.db
{
    public class accessReader: ifDbReader
    {
        private OleDbDataReader mReader;

        public accessReader(OleDbDataReader reader){
            mReader = reader;
        }

        public void close()
        {
            if (mReader != null)
            {
                mReader.Close();
                // Clearing the field makes a second close a no-op and turns later calls into
                // fallbacks.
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
            // An ordinal of -1 comes from getOrdinal when the reader is already closed.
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
