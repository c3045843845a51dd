/*
 * Runs SQL through a System.Data.SQLite command that is reached only by reflection. The
 * constructor creates one command bound to the given connection and caches its CommandText
 * property and execute methods. Each call then overwrites the text on that same command and
 * invokes the cached method; readers come back wrapped in SQLiteReader.
 */
using System;
using System.Reflection;
using System.Data;

namespace lorvelor.local.db
{
    public class SQLiteCmd
    {
        private Assembly mAsbly;
        private Object mConnInst;
        private Object mCmdObj;
        private PropertyInfo mCmdPrty;
        private MethodInfo mthExecReader;
        private MethodInfo mthExecNonQuery;
        private MethodInfo mthExecuteScalar;
        public SQLiteCmd(Assembly a, Object connInst){
            mAsbly = a;
            mConnInst = connInst;
            Type t = mAsbly.GetType("System.Data.SQLite.SQLiteCommand");
            mCmdObj = Activator.CreateInstance(t, new object[] { mConnInst });
            mCmdPrty = t.GetProperty("CommandText");
            // Each execute method is looked up by its single CommandBehavior overload. If that
            // overload is absent the field stays null, and ExecuteNonQuery then returns 0 and
            // ExecuteScalar returns null.
            mthExecReader = t.GetMethod("ExecuteReader", new Type[] { typeof(CommandBehavior) });
            mthExecNonQuery = t.GetMethod("ExecuteNonQuery", new Type[] { typeof(CommandBehavior) });
            mthExecuteScalar = t.GetMethod("ExecuteScalar", new Type[] { typeof(CommandBehavior) });
        }

        public SQLiteReader ExecuteReader(string q)
        {
            mCmdPrty.SetValue(mCmdObj, q, null);
            Object o = mthExecReader.Invoke(mCmdObj, new Object[]{ CommandBehavior.Default });
            if (o != null)
            {
                return new SQLiteReader(mAsbly, o);
            }
            return null;
        }

        public int ExecuteNonQuery(string q)
        {
            if (mthExecNonQuery != null && mCmdPrty != null) {
                mCmdPrty.SetValue(mCmdObj, q, null);
                return (int)mthExecNonQuery.Invoke(mCmdObj, new Object[] { CommandBehavior.Default });
            }
            return 0;
        }

        public Object ExecuteScalar(string q){
            if (mthExecuteScalar != null && mCmdPrty != null)
            {
                mCmdPrty.SetValue(mCmdObj, q, null);
                return mthExecuteScalar.Invoke(mCmdObj, new Object[] { CommandBehavior.Default });
            }
            return null;
        }

        public bool TableExist(string name){
            bool ret = false;
            // Single quotes are doubled, so a name like a'b becomes a''b and stays inside the
            // quoted literal. A null name concatenates as empty, giving name=''.
            string safeName = (name != null) ? name.Replace("'", "''") : null;
            SQLiteReader r = ExecuteReader("SELECT count(name) FROM sqlite_master WHERE type='table' AND name='" + safeName + "'");
            // The query yields one count row, and the table exists when that count is above zero.
            if (r != null && r.Read()){
                ret = r.GetInt32(0) > 0;
                r.Close();
            }
            return ret;
        }
    }
}
