/*
 * Holds a list of notice items parsed from XML text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;

namespace alrimex.web
{
    [Serializable]
    public class wNotice
    {
        public List<wNoticeItem> items;

        public wNotice() { }

        /// <summary>
        /// Deserializes the whole string with XmlSerializer; any failure, including malformed XML
        /// or a null string, is written to debug output and yields null instead of an exception.
        /// </summary>
        public static wNotice from(string data)
        {
            try
            {
                StringReader reader = new StringReader(data);
                XmlSerializer serializer = new XmlSerializer(typeof(wNotice));
                return (wNotice)serializer.Deserialize(reader);
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
            }
            return null;
        }
    }
}
