/*
 * Appends progress lines to a fixed log file, opening it on the first write and keeping the stream
 * in a static field. Each write is flushed so the line reaches the file at once. String messages
 * are encoded as UTF-8 with a newline appended.
 */
using System;
using System.Text;
using System.IO;

namespace lorvelor.local.db
{
    class ldLog
    {
        public static FileStream mF;

        public static void w(byte []bytes){
            if (mF == null)
            {
                FileInfo i = new FileInfo("c:\\temp\\localdb.log");
                // Opened for appending, so each run adds its lines after the earlier ones.
                mF = i.Open(FileMode.Append, FileAccess.Write);
            }
            if (mF != null && bytes != null && bytes.Length > 0)
            {
                mF.Write(bytes, 0, bytes.Length);
                mF.Flush();
            }
        }

        public static void w(string s){
            Byte[] bytes = Encoding.UTF8.GetBytes(s + "\n");
            w(bytes);
        }
        
        public static void wcurtime(){
            w(DateTime.Now.ToString() + "\n");
        }
    }
}
