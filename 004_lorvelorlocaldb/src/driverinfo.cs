/*
 * Keeps a list of accepted Access driver names in an XML file. from reads and deserialises the
 * file, returning null for a missing, blank or unreadable file. save serialises the list to
 * indented UTF-8 text without a declaration or namespace attributes and rewrites the file.
 * odbcDb.checkDriver uses the loaded list to decide whether a matching driver is installed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Data;
using System.Data.OleDb;

namespace lorvelor.local.db
{
    [Serializable]
    public class DriverInfo
    {
        /// <summary>
        /// Names are compared, ignoring case, against installed OLE DB source names; a null or
        /// empty list means no driver is accepted.
        /// </summary>
        public List<string> AccessDrivers;
        public DriverInfo(){
        }

        public static DriverInfo from(string path)
        {
            try
            {
                FileInfo f = new FileInfo(path);
                if (f.Exists)
                {
                    StreamReader r = f.OpenText();
                    String s = r.ReadToEnd();
                    r.Close();
                    // A file holding only whitespace is treated like a missing one instead of
                    // being handed to the serializer.
                    if (s != null && s.Trim().Length > 0)
                    {
                        StringReader sr = new StringReader(s);
                        XmlSerializer xs = new XmlSerializer(typeof(DriverInfo));
                        return (DriverInfo)xs.Deserialize(sr);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }

        private static bool saveFile(string path, string s)
        {
            if (s != null)
            {
                FileInfo f = new FileInfo(path);
                if (f.Exists)
                {
                    try
                    {
                        f.Delete();
                    }
                    catch (Exception e){
                    }
                }
                // After the earlier delete, OpenWrite starts from an empty file, so no tail of a
                // longer old file remains. If the delete failed, the write goes ahead anyway.
                FileStream ds = f.OpenWrite();
                if (ds != null)
                {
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


        public static bool save(string path, DriverInfo o)
        {
            try
            {
                Type t = typeof(DriverInfo);
                XmlSerializerNamespaces q = new XmlSerializerNamespaces();
                q.Add("", "");
                XmlSerializer xs = new XmlSerializer(t);
                MemoryStream mem = new MemoryStream();
                XmlWriterSettings ws = new XmlWriterSettings();
                ws.Indent = true;
                ws.OmitXmlDeclaration = true;
                ws.Encoding = new UTF8Encoding(false);
                XmlWriter xw = XmlWriter.Create(mem, ws);
                // Serialising with the empty namespace set keeps the root element free of xmlns
                // attributes.
                xs.Serialize(xw, o, q);
                xw.Flush();
                String s = Encoding.UTF8.GetString(mem.ToArray());
                return saveFile(path, s);
            }
            catch (Exception e){
            }
            return false;
        }
    }
}
