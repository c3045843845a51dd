/*
 * Base type for sn messages, with a numeric dataType written as a root attribute and a ToString
 * that serializes any instance as indented, declaration-free UTF-8 XML under its runtime type;
 * snAlive is the smallest subclass and only sets its type.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using System.Diagnostics;


namespace sn.srv
{
    [Serializable]
    public class snData
    {
        [XmlAttribute]
        public int dataType = 0;
        public int cliData = 0;
        public snData()
        {
        }

        /// <summary>
        /// Same output format as srData.ToString; failures are logged to the debug output and yield
        /// null.
        /// </summary>
        public override String ToString()
        {
            try
            {
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");

                XmlSerializer xml = new XmlSerializer(this.GetType());
                MemoryStream stream = new MemoryStream();
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;

                settings.OmitXmlDeclaration = true;
                settings.Encoding = new UTF8Encoding(false);

                XmlWriter writer = XmlWriter.Create(stream, settings);

                xml.Serialize(writer, this, ns);

                return Encoding.UTF8.GetString(stream.ToArray());
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
            }
            return null;

        }
    }
    
    [Serializable]
    public class snAlive : snData
    {
        /// <summary>
        /// Fixes dataType to the ALIVE value; the message has no other content.
        /// </summary>
        public snAlive()
        {
            dataType = snType.ALIVE;
        }
    }
}
