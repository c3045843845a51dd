/*
 * Holds an XML-serialisable list of SQLite library locations keyed by CPU architecture, and picks
 * the one that matches the running process. Find compares each item with the
 * PROCESSOR_ARCHITECTURE environment variable and builds Path\Name from the first exact match.
 * When PathType is "Local", the executable's directory is put in front.
 */
using System;

namespace lorvelor.local.db
{
    [Serializable]
    public class SQLiteConfiguration
    {
        public string PathType;
        public SQLiteConfigurationItem[] Data;

        public SQLiteConfiguration(){
        }

        public string Find(){
            if (Data != null)
            {
                string arch = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
                string path = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
                string dirname = System.IO.Path.GetDirectoryName(path);
                bool local = "Local".Equals(PathType);
                foreach (SQLiteConfigurationItem it in Data)
                {
                    if (it != null && it.CpuArchiteture != null)
                    {
                        if (it.CpuArchiteture.Equals(arch))
                        {
                            // Example: with executable directory D, PathType "Local", Path "lib"
                            // and Name "s.dll", this gives D\lib\s.dll. Any other PathType gives
                            // lib\s.dll, and no match at all returns null.
                            return ((local) ? dirname + "\\" : "") + it.Path + "\\" + it.Name;
                        }
                    }
                }
            }
            return null;
        }
    }

    [Serializable]
    public class SQLiteConfigurationItem{
        public string CpuArchiteture;
        public string Path;
        public string Name;
        public SQLiteConfigurationItem(){
        }
        public SQLiteConfigurationItem(string cpuArch, string path, string name)
        {
            CpuArchiteture = cpuArch;
            Path = path;
            Name = name;
        }
    }
}
