/*
 * Declares the database contract accessDb implements and the reader qryReader returns, whose
 * getters read the current row by position or column name after read advances it.
 */
namespace lorvelor.local.db
{
	public interface ifDb
	{
		void init ();
	
		void close ();

		bool isUsable ();

		bool tableExists (string table);

		bool tableCreate (string table, string qry);

		bool execute (string q);

		ifDbReader qryReader (string q);

		int qryInt (string qry);

		bool checkDriver ();
	}

	public interface ifDbReader
	{
		void close ();

		bool read ();

		int getInt (int ordinal);

		int getInt (string col);

		double getDouble (int ordinal);

		double getDouble (string col);

		string getString (int ordinal);

		string getString (string col);
	}
}
