/*
 * Base type of the sr message family, with a parser that picks the concrete subclass from the XML
 * text and a matching serializer. desr reads the dataType attribute from the raw string, maps it
 * through the snType constants to one subclass, and deserializes the full text as that class;
 * ToString writes any instance under its runtime type so its output can be fed back to desr.
 * srCashProc shows a subclass that sends one field as a CDATA section through a separate
 * XmlCDataSection property.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;

namespace sn.srv
{
    /// <summary>
    /// Uses the snType codes like snData but is a separate hierarchy; subclasses must set dataType
    /// in every constructor so desr can route their XML.
    /// </summary>
    [Serializable]
    public class srData
    {
        /// <summary>
        /// Kept as an attribute of the root element because desr reads it by name before choosing
        /// which class to deserialize.
        /// </summary>
        [XmlAttribute]
        public int dataType = 0;
        public int cliData = 0;
        public srData()
        {
        }

        /// <summary>
        /// Returns the parsed subclass, or null when dataType matches no case, the text is not
        /// well-formed, or the root element belongs to another class than the one dataType selects;
        /// each case creates its own XmlSerializer for that class.
        /// </summary>
        public static srData desr(string data)
        {
            XmlSerializer xml = null;
            StringReader sr = null;
            try
            {
                // Only the attribute is read here, with 0 passed as the fallback, so the concrete
                // type is known before the full parse.
                int type = alrimex.com.xmlProto.findAttrInt(data, null, "dataType", 0);
                sr = new StringReader(data);

                // A code without a case drops out of the switch and ends at the null return.
                switch (type)
                {
                    case snType.LOGIN:
                        xml = new XmlSerializer(typeof(srLogin));
                        return (srData)xml.Deserialize(sr);
                    case snType.NEW:
                        xml = new XmlSerializer(typeof(srNew));
                        return (srData)xml.Deserialize(sr);
                    case snType.ADDR:
                        xml = new XmlSerializer(typeof(srAddr));
                        return (srData)xml.Deserialize(sr);
                    case snType.ORDLIST:
                        xml = new XmlSerializer(typeof(srOrdList));
                        return (srData)xml.Deserialize(sr);
                    case snType.ASSIGN:
                        xml = new XmlSerializer(typeof(srAssign));
                        return (srData)xml.Deserialize(sr);
                    case snType.DONE:
                        xml = new XmlSerializer(typeof(srDone));
                        return (srData)xml.Deserialize(sr);
                    case snType.ORDSTATE:
                        xml = new XmlSerializer(typeof(srOrdState));
                        return (srData)xml.Deserialize(sr);
                    case snType.NOTICE:
                        xml = new XmlSerializer(typeof(srNotice));
                        return (srData)xml.Deserialize(sr);
                    case snType.SELADDR:
                        xml = new XmlSerializer(typeof(srSelAddr));
                        return (srData)xml.Deserialize(sr);
                    case snType.ADDRREQ:
                        xml = new XmlSerializer(typeof(srAddrReq));
                        return (srData)xml.Deserialize(sr);
                    case snType.OFFICESTATE:
                        xml = new XmlSerializer(typeof(srOfficeState));
                        return (srData)xml.Deserialize(sr);
                    case snType.STOREINF:
                        xml = new XmlSerializer(typeof(srStoreInf));
                        return (srData)xml.Deserialize(sr);
                    case snType.POLICY:
                        xml = new XmlSerializer(typeof(srPolicy));
                        return (srData)xml.Deserialize(sr);
                    case snType.ESTMORD:
                        xml = new XmlSerializer(typeof(srEstmOrd));
                        return (srData)xml.Deserialize(sr);
                    case snType.ESTMPAY:
                        xml = new XmlSerializer(typeof(srEstmPay));
                        return (srData)xml.Deserialize(sr);
                    case snType.IEREG:
                        xml = new XmlSerializer(typeof(srIe));
                        return (srData)xml.Deserialize(sr);
                    case snType.PW:
                        xml = new XmlSerializer(typeof(srPw));
                        return (srData)xml.Deserialize(sr);
                    case snType.GSTPAY:
                        xml = new XmlSerializer(typeof(srGstPay));
                        return (srData)xml.Deserialize(sr);
                    case snType.ALIVE:
                        xml = new XmlSerializer(typeof(srAlive));
                        return (srData)xml.Deserialize(sr);
                    case snType.REMAIN:
                        xml = new XmlSerializer(typeof(srRemain));
                        return (srData)xml.Deserialize(sr);
                    case snType.STOREAREA:
                        xml = new XmlSerializer(typeof(srStoreArea));
                        return (srData)xml.Deserialize(sr);
                    case snType.CFG:
                        xml = new XmlSerializer(typeof(srCfg));
                        return (srData)xml.Deserialize(sr);
                    case snType.CRMSG:
                        xml = new XmlSerializer(typeof(srCrMsg));
                        return (srData)xml.Deserialize(sr);
                    case snType.CALLSTAT:
                        xml = new XmlSerializer(typeof(srCallStat));
                        return (srData)xml.Deserialize(sr);
                    case snType.STATEINFO:
                        xml = new XmlSerializer(typeof(srStateInfo));
                        return (srData)xml.Deserialize(sr);
                    // The NEWADDRLOOK code is read as srNddrLook; the code name and the class name
                    // differ, so search by code when tracing this message.
                    case snType.NEWADDRLOOK:
                        xml = new XmlSerializer(typeof(srNddrLook));
                        return (srData)xml.Deserialize(sr);
                    case snType.PICKUP:
                        xml = new XmlSerializer(typeof(srPickup));
                        return (srData)xml.Deserialize(sr);
                    case snType.ESTMBENEFIT:
                        xml = new XmlSerializer(typeof(srEstmBenefit));
                        return (srData)xml.Deserialize(sr);
                    case snType.EDITCALL:
                        xml = new XmlSerializer(typeof(srEditCall));
                        return (srData)xml.Deserialize(sr);
                    case snType.OVERAREA:
                        xml = new XmlSerializer(typeof(srOverArea));
                        return (srData)xml.Deserialize(sr);
                    case snType.OVERAREA2:
                        xml = new XmlSerializer(typeof(srOverArea2));
                        return (srData)xml.Deserialize(sr);
                    case snType.EDITREQ:
                        xml = new XmlSerializer(typeof(srEditReq));
                        return (srData)xml.Deserialize(sr);
                    // srCashProc, below, is the class for CASHPROC; its mTo text travels as CDATA.
                    case snType.CASHPROC:
                        xml = new XmlSerializer(typeof(srCashProc));
                        return (srData)xml.Deserialize(sr);
                    case snType.CASHPROCASK:
                        xml = new XmlSerializer(typeof(srCashProcAsk));
                        return (srData)xml.Deserialize(sr);
                    case snType.CASHPROCANSWER:
                        xml = new XmlSerializer(typeof(srCashProcAnswer));
                        return (srData)xml.Deserialize(sr);
                    case snType.CALLSTOP:
                        xml = new XmlSerializer(typeof(srCallStop));
                        return (srData)xml.Deserialize(sr);
                    case snType.USAGEAGREE:
                        xml = new XmlSerializer(typeof(srUsageAgree));
                        return (srData)xml.Deserialize(sr);
                    case snType.MHMSG:
                        xml = new XmlSerializer(typeof(srMhMsg));
                        return (srData)xml.Deserialize(sr);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged to the debug output and swallowed; the caller only sees
                // null.
                Debug.WriteLine(ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// Writes the instance under its runtime type, without namespace attributes or an XML
        /// declaration, as UTF-8 without a byte order mark; the result can be passed straight to
        /// desr, and null means serialization threw.
        /// </summary>
        public override String ToString()
        {
            try
            {
                // An empty prefix mapped to the empty namespace keeps xmlns:xsi and xmlns:xsd off
                // the root element.
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");

                // Must be the runtime type: a serializer for srData alone throws on a subclass it
                // was not told about and would name the root srData.
                XmlSerializer xml = new XmlSerializer(this.GetType());
                MemoryStream stream = new MemoryStream();
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;

                settings.OmitXmlDeclaration = true;
                // No BOM, so the decoded string does not start with U+FEFF.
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

    /// <summary>
    /// Message with an order number, two cash amounts, a success flag, texts and a remaining
    /// amount; its mTo text is sent as CDATA through mToCdata rather than as an escaped plain
    /// element.
    /// </summary>
    [Serializable]
    public class srCashProc : srData
    {
        public const int TYPE = 40;
        public int mOrd;
        public string mCrName;
        /// <summary>
        /// XmlIgnore keeps the plain string out of the XML so that mToCdata can write the same
        /// value under the element name mTo without a duplicate element.
        /// </summary>
        [XmlIgnore]
        public string mTo;
        public int mGsCash;
        public int mStoreCash;
        public bool mSuc;
        public string mMsg;
        public string mSource;
        public int mRemain;


        /// <summary>
        /// Serialized as &lt;mTo&gt;&lt;![CDATA[...]]&gt;&lt;/mTo&gt;, so characters such as &lt;
        /// and &amp; in the text are kept literally instead of escaped.
        /// </summary>
        [XmlElement("mTo")]
        public System.Xml.XmlCDataSection mToCdata
        {
            get
            {
                // A throwaway XmlDocument is created on every read only to act as the factory for
                // the CDATA node.
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                return doc.CreateCDataSection(this.mTo);
            }
            set
            {
                // During deserialization the serializer passes the parsed CDATA node here; a null
                // node leaves mTo null.
                this.mTo = value != null ? value.Data : null;
            }
        }

        public srCashProc()
        {
            dataType = snType.CASHPROC;
        }

        /// <summary>
        /// Copies each argument into its field; ordSeq goes to mOrd, and mSource is not set, so it
        /// stays null unless XML supplies it.
        /// </summary>
        public srCashProc(int ordSeq, int gsCash, int storeCash, bool suc, string msg, string crName, string to, int remain)
        {
            dataType = snType.CASHPROC;
            mOrd = ordSeq;
            mGsCash = gsCash;
            mStoreCash = storeCash;
            mSuc = suc;
            mMsg = msg;
            mCrName = crName;
            mTo = to;
            mRemain = remain;
        }
    }

}
