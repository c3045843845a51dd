/*
 * Stores the SQLite library configuration as an XML file and reads it back. It also defines
 * geoTable, which pairs a table name with its create statement and its follow-up statements. save
 * serialises an SQLiteConfiguration into memory as indented UTF-8 with no declaration or namespace
 * attributes, then writes the text through saveFile. load reads the whole file and deserialises
 * it. Both catch exceptions and return false or null instead.
 */
using System;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Diagnostics;

namespace lorvelor.local.db
{
    public class geoTable
    {
        public string mTable;
        public string mCreateQuery;
        /// <summary>
        /// Statements run right after the table is created, such as index creation; may be null or
        /// empty.
        /// </summary>
        public string[] mQueries; 
        public geoTable()
        {
        }

        public geoTable(string table, string createQry, string []queries)
        {
            mTable = table;
            mCreateQuery = createQry;
            mQueries = queries;
        }
    }


    public class configurationHelper
    {

        static private string readFile(string path)
        {
            FileInfo f = new FileInfo(path);
            if (f.Exists)
            {
                StreamReader r = f.OpenText();
                string ret = r.ReadToEnd();
                r.Close();
                return ret;
            }
            return null;
        }

        static private bool saveFile(string path, string s)
        {
            if (s != null)
            {
                FileInfo f = new FileInfo(path);
                // OpenWrite does not truncate, so the old file is deleted first to keep a longer
                // earlier text from leaving bytes behind. A failed delete is ignored and the write
                // still proceeds.
                if (f.Exists)
                {
                    try
                    {
                        f.Delete();
                    }
                    catch (Exception e)
                    {
                    }
                }
                FileStream ds = f.OpenWrite();
                if (ds != null)
                {
                    // UTF8Encoding(false) writes no byte-order mark.
                    StreamWriter w = new StreamWriter(ds, new UTF8Encoding(false));
                    if (w != null)
                    {
                        w.Write(s);
                        w.Close();
                    }
                    ds.Close();
                    return true;
                }
            }
            return false;
        }


        public static bool save(string path, SQLiteConfiguration o)
        {
            try
            {
                Type t = typeof(SQLiteConfiguration);
                XmlSerializerNamespaces q = new XmlSerializerNamespaces();
                // Mapping an empty prefix to an empty namespace stops the serializer from adding
                // xsi and xsd namespace attributes to the root.
                q.Add("", "");
                XmlSerializer xs = new XmlSerializer(t);
                MemoryStream mem = new MemoryStream();
                XmlWriterSettings ws = new XmlWriterSettings();
                ws.Indent = true;
                ws.OmitXmlDeclaration = true;
                ws.Encoding = new UTF8Encoding(false);
                XmlWriter xw = XmlWriter.Create(mem, ws);
                xs.Serialize(xw, o, q);
                xw.Flush();
                // The memory stream holds the UTF-8 bytes the writer produced; decoding them gives
                // the text handed to saveFile.
                String s = Encoding.UTF8.GetString(mem.ToArray());
                return saveFile(path, s);
            }
            catch (Exception e)
            {
            }
            return false;
        }

        public static SQLiteConfiguration load(string path)
        {
            try
            {
                String s = readFile(path);
                if (s != null)
                {
                    StringReader sr = new StringReader(s);
                    XmlSerializer xs = new XmlSerializer(typeof(SQLiteConfiguration));
                    return (SQLiteConfiguration)xs.Deserialize(sr);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }


    }
}
