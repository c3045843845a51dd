/*
 * Wraps an Access database file reached over OLE DB: init opens one shared connection only when
 * the file exists and checkDriver finds a listed provider, and every query method then runs on
 * that connection, returning false, null or 0 while it is not open.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.IO;

namespace lorvelor.local.db
{
	public class accessDb : ifDb
	{
		const string driverPrefix = "Microsoft.ACE.OLEDB";
		string mDrivInfoPath, mProvider, mPath;
		OleDbConnection mConn;

		public accessDb (string provider, string path, string driverInfo)
		{
			mProvider = provider;
			mPath = path;
			mDrivInfoPath = driverInfo;
		}

		public void init ()
		{
			FileInfo fi = new FileInfo (mPath);
			// A null provider falls back to ACE 12.0.
			string connString = "Provider=" + (mProvider ?? "Microsoft.ACE.OLEDB.12.0") + ";Data Source=" + mPath;

			try {
				// A missing file or unmatched driver raises nothing and leaves mConn null, which
				// isUsable reports.
				if (fi.Exists && checkDriver ()) {
					mConn = new OleDbConnection (connString);
					if (mConn != null) {
						mConn.Open ();
					}
				}

			} catch (Exception ex) {
				// Clearing the field keeps isUsable false after a failed open.
				mConn = null;
				throw ex;
			}
		}

		public void close ()
		{
			if (mConn != null) {
				mConn.Close ();
				mConn = null;
			}		
		}

		public bool isUsable ()
		{
			return (mConn != null);
		}

		public bool tableExists (string table)
		{
			if (mConn != null) {
				DataTable dt = mConn.GetSchema ("TABLES");
				// Quotes are doubled for the Select filter, so O'Brien becomes
				// TABLE_NAME='O''Brien'.
				DataRow[] rows = dt.Select ("TABLE_NAME='" + (table ?? "").Replace ("'", "''") + "'");
				return (rows != null && rows.Length > 0);
			}
			return false;
		}

		public bool tableCreate (string table, string qry)
		{
			// Success is judged by the schema, not by the row count from execute.
			execute (qry);
			return tableExists (table);
		}

		public bool execute (string q)
		{
			if (mConn != null) {
				OleDbCommand cmd = mConn.CreateCommand ();
				cmd.CommandText = q;

				return (cmd.ExecuteNonQuery () > 0);
			}
			return false;
		}

		public ifDbReader qryReader (string q)
		{
			if (mConn != null) {
				OleDbCommand cmd = mConn.CreateCommand ();
				cmd.CommandText = q;

				OleDbDataReader rdr = cmd.ExecuteReader ();
            
				if (rdr != null) {
					return new accessReader (rdr);
				}
            
			}
			return null;
		}

		public int qryInt (string qry)
		{
			if (mConn != null) {
				ifDbReader rdr = qryReader (qry);
				if (rdr != null && rdr.read ()) {
					try {
						// The finally closes the reader even if getInt throws.
						return rdr.getInt (0);
					} finally {
						rdr.close ();
					}
				}
				if (rdr != null) {
					rdr.close ();
				}
			}
			// No connection, reader or row all yield 0, the same as a real zero.
			return 0;
		}

		public bool checkDriver ()
		{
			bool lret = false;
			DriverInfo di = DriverInfo.from (mDrivInfoPath);

			if (di != null && di.AccessDrivers != null && di.AccessDrivers.Count > 0) {
				var rdr = OleDbEnumerator.GetRootEnumerator ();

				while (rdr.Read ()) {
					int idx = -1;
					for (int i = 0; i < rdr.FieldCount; i++) {
						if (rdr.GetName (i) == "SOURCES_NAME") {
							idx = i;
							break;
						}
					}

					if (idx > -1) {
						// This loop consumes every remaining row, so the outer loop ends after it;
						// any case-insensitive match sets the result.
						do {
							string t = (string)rdr.GetValue (idx);
							if (t != null) {
								foreach (string drv in di.AccessDrivers) {
									if (t.Equals (drv, StringComparison.CurrentCultureIgnoreCase)) {
										lret = true;
									}
								}
							}
						} while (rdr.Read());
					}
				}
				rdr.Close ();
			}

			return lret;
		}
	}
}
