/*
 * Loads a System.Data.SQLite assembly from a file chosen at runtime and opens a connection to one
 * database file through reflection. The constructor used decides how the library is found:
 * explicit x64 and x86 DLL paths come first, otherwise a configuration file is read through
 * configurationHelper and SQLiteConfiguration.Find. Open must succeed before GetCommand or
 * TableExist, since both need the loaded assembly and the connection instance. Open reports
 * failures as SQLiteError codes and keeps any thrown exception for GetException.
 */
using System;
using System.Reflection;

namespace lorvelor.local.db
{
    public class SQLiteConnect
    {
        private string mConfPath;
        private string mx64Dll;
        private string mx86Dll;
        private string mDbPath;

        private Assembly mAsbly;
        private Object mConnInst;
        /// <summary>
        /// Cleared at the start of each Open and set when Open catches an exception, so it
        /// describes only the latest attempt.
        /// </summary>
        private Exception mException;
        /// <summary>
        /// Null when neither the DLL pair nor a usable configuration supplied a path. In that case
        /// Assembly.LoadFile throws, and Open returns ERR_EXCEPTION.
        /// </summary>
        private string mLibPath;
        public SQLiteConnect(string dbpath){
            mDbPath = dbpath;
        }
        public SQLiteConnect(string confPath, string dbpath)
        {
            mDbPath = dbpath;
            mConfPath = confPath;
        }
        public SQLiteConnect(string x64Dll, string x86Dll, string dbpath){
            mx64Dll = x64Dll;
            mx86Dll = x86Dll;
            mDbPath = dbpath;
        }

        public int Open(){
            try
            {
                Type t;
                MethodInfo mi;
                mException = null;
                ldLog.w("open step 1");
                // This branch needs both DLL paths to be non-empty. Otherwise the configuration
                // path is tried, and the single-path constructor leaves the library path unset.
                if (mx86Dll != null && mx86Dll.Length > 0 && mx64Dll != null && mx64Dll.Length > 0)
                {
                    string arch = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
                    // Only x64 and AMD64 select the 64-bit DLL; any other value, including an
                    // unset variable, selects the x86 one.
                    if ("x64".Equals(arch) || "AMD64".Equals(arch))
                    {
                        mLibPath = mx64Dll;
                    }
                    else
                    {
                        mLibPath = mx86Dll;
                    }
                }
                else if (mConfPath != null && mConfPath.Length > 0)
                {
                    SQLiteConfiguration sc = configurationHelper.load(mConfPath);
                    if (sc != null)
                    {
                        mLibPath = sc.Find();
                    }
                }

                ldLog.w("open step 2");
                mAsbly = Assembly.LoadFile(mLibPath);
                if (mAsbly != null)
                {
                    t = mAsbly.GetType("System.Data.SQLite.SQLiteConnection");
                    ldLog.w("open step 3");
                    if(t != null)
                    {
                        ldLog.w("open step 4");
                        mi = t.GetMethod("Open");
                        if (mi != null)
                        {
                            ldLog.w("open step 5");
                            // The connection string carries only the data source; for example, a
                            // dbpath of cache.db gives "Data Source=cache.db".
                            string c = "Data Source=" + mDbPath;
                            mConnInst = Activator.CreateInstance(t, new string[] { c });
                            ldLog.w("open step 6");
                            if (mConnInst != null)
                            {
                                mi.Invoke(mConnInst, null);
                                return SQLiteError.SUCCESS;
                            }
                            else
                            {
                                return SQLiteError.ERR_CONNINSTFAIL;
                            }
                        }
                        else
                        {
                            return SQLiteError.ERR_OPENTYPEEFAIL;
                        }
                    }
                    else
                    {
                        return SQLiteError.ERR_CONNTYPEFAIL;
                    }
                }
                else
                {
                    return SQLiteError.ERR_ASSEMBLYLOADFAIL;
                }
            }
            catch (Exception e)
            {
                mException = e;
                return SQLiteError.ERR_EXCEPTION;
            }
        }

        public void Close()
        {
            // Close is found by name on the connection type and invoked with no arguments. Nothing
            // happens if Open never created a connection.
            if (mAsbly != null && mConnInst != null)
            {
                Type t = mAsbly.GetType("System.Data.SQLite.SQLiteConnection");
                if (t != null)
                {
                    MethodInfo mi = t.GetMethod("Close");
                    if (mi != null)
                    {
                        mi.Invoke(mConnInst, null);
                    }
                }
            }
        }

        public SQLiteCmd GetCommand(){
            if (mAsbly != null && mConnInst != null){
                return new SQLiteCmd(mAsbly, mConnInst);
            }
            return null;
        }

        /// <summary>
        /// A new command is built for each check, so a successful Open must come first.
        /// </summary>
        public bool TableExist(string name){
            SQLiteCmd cmd = GetCommand();
            return cmd.TableExist(name);
        }

        public Exception GetException(){
            return mException;
        }

        public string GetLibraryPath(){
            return mLibPath;
        }
    }
}
