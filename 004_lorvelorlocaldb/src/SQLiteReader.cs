/*
 * Wraps a System.Data.SQLite data reader reached through reflection and exposes typed getters by
 * ordinal or by column name. The constructor resolves the reader's methods once. Each getter
 * invokes its cached method and unboxes the result, falling back to 0 or null when the method was
 * not found. Name-based getters go through GetOrdinal, which caches each column's ordinal for this
 * reader.
 */
using System;
using System.Reflection;
using System.Collections.Generic;

namespace lorvelor.local.db
{
    public class SQLiteReader
    {
        private Object mReaderInst;
        private MethodInfo mthGetString;
        private MethodInfo mthGetInt32;
        private MethodInfo mthGetInt16;
        private MethodInfo mthGetInt64;
        private MethodInfo mthGetOrdinal;
        private MethodInfo mthRead;
        private MethodInfo mthClose;
        private Dictionary<string, int> mOrdMap = new Dictionary<string, int>();
        public SQLiteReader(Assembly a, Object objReader){
            mReaderInst = objReader;
            // With a null reader no methods are resolved, so every call below returns its fallback
            // value (null, 0 or false) and Close does nothing.
            if (mReaderInst != null)
            {
                Type t = a.GetType("System.Data.SQLite.SQLiteDataReader");
                // Each method is looked up by name alone, which relies on each name having a
                // single overload on the reader type.
                mthGetString = t.GetMethod("GetString");
                mthGetInt32 = t.GetMethod("GetInt32");
                mthGetInt16 = t.GetMethod("GetInt16");
                mthGetInt64 = t.GetMethod("GetInt64");
                mthGetOrdinal = t.GetMethod("GetOrdinal");
                mthClose = t.GetMethod("Close");
                mthRead = t.GetMethod("Read");
            }
        }

        public string GetString(int i){
            if (mthGetString != null)
            {
                return (string)mthGetString.Invoke(mReaderInst, new Object[] { i });
            }
            return null;
        }

        public string GetString(string column){
            int ordinal = GetOrdinal(column);
            // Only ordinals above -1 are read; -1 comes back when no GetOrdinal method was
            // resolved.
            if (ordinal > -1){
                return GetString(ordinal);
            }
            return null;
        }

        public int GetInt32(int i){
            if (mthGetInt32 != null)
            {
                return (int)mthGetInt32.Invoke(mReaderInst, new Object[] { i });
            }
            return 0;
        }

        public int GetInt32(string column){
            int ordinal = GetOrdinal(column);
            if (ordinal > -1)
            {
                return GetInt32(ordinal);
            }
            return 0;
        }

        public short GetInt16(int i){
            if (mthGetInt16 != null)
            {
                return (short)mthGetInt16.Invoke(mReaderInst, new Object[] { i });
            }
            return 0;
        }

        public short GetInt16(string column)
        {
            int ordinal = GetOrdinal(column);
            if (ordinal > -1)
            {
                return GetInt16(ordinal);
            }
            return 0;
        }

        public long GetInt64(int i)
        {
            if (mthGetInt64 != null)
            {
                return (long)mthGetInt64.Invoke(mReaderInst, new Object[] { i });
            }
            return 0;
        }

        public long GetInt64(string column)
        {
            int ordinal = GetOrdinal(column);
            if (ordinal > -1)
            {
                return GetInt64(ordinal);
            }
            return 0;
        }

        public Boolean Read(){
            // Returns false once the rows are used up, or when Read was not resolved.
            return mthRead != null ? (Boolean)mthRead.Invoke(mReaderInst, null) : false;
        }

        public int GetOrdinal(string name){
            if (mthGetOrdinal != null)
            {
                // Ordinals are cached by column name, so a repeated lookup of the same column
                // skips the reflective call. The cache lives with this reader instance.
                if (mOrdMap.ContainsKey(name))
                {
                    return mOrdMap[name];
                }
                int n = (int)mthGetOrdinal.Invoke(mReaderInst, new Object[] { name });
                mOrdMap.Add(name, n);
                return n;
            }
            return -1;
        }

        public void Close(){
            if (mthClose != null)
            {
                mthClose.Invoke(mReaderInst, null);
            }
        }
    }
}
