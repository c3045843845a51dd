/*
 * Defines the base message of the bn family and converts between XML text and its subclasses. Each
 * message carries an integer dataType written as an attribute of its root element; desr reads that
 * attribute from the raw text, picks the matching subclass and deserializes the whole string as
 * that class, while ToString writes any instance as indented XML under its runtime type. Because
 * the subclasses here set dataType in every constructor, text from ToString parses back into the
 * same class through desr. Failures in either direction surface as null.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Text;

namespace bn.srv
{
    /// <summary>
    /// Root of the bn messages; subclasses add their own public fields and must set dataType in
    /// each constructor, including the parameterless one XmlSerializer calls, or desr cannot route
    /// their XML back to them.
    /// </summary>
    [Serializable]
    public class brData
    {
        /// <summary>
        /// Written as an attribute of the root element, e.g. &lt;brOfMsg dataType="..."&gt;,
        /// because desr looks it up by that attribute name before it knows which class to build;
        /// stays 0 unless a subclass constructor sets it.
        /// </summary>
        [XmlAttribute]
        public int dataType = 0;
        /// <summary>
        /// Serialized as an ordinary child element along with the other public fields; nothing in
        /// these classes reads or sets it beyond the default 0.
        /// </summary>
        public int cliData = 0;

        public brData()
        {
        }

        /// <summary>
        /// Parses a bn message in two steps: read the numeric dataType from the text, then
        /// deserialize the whole string as the subclass that number selects. The result is null
        /// when the number matches no case, when the XML is malformed, or when the root element
        /// does not match the chosen class, e.g. the LOGIN value over a &lt;brNew&gt; root; callers
        /// must check for null.
        /// </summary>
        public static brData desr(string data)
        {
            XmlSerializer xml = null;
            StringReader sr = null;

            try
            {
                // Only the attribute is needed here, not a full parse, so the concrete type is
                // known before any serializer is built; the helper is given 0 as its fallback
                // value.
                int type = alrimex.com.xmlProto.findAttrInt(data, null, "dataType", 0);
                // A fresh reader over the same text, so the serializer sees the document from its
                // first character.
                sr = new StringReader(data);
                // Each case builds a serializer for exactly one subclass and casts its result to
                // brData; a value with no case leaves the switch and reaches the null return
                // below.
                switch (type)
                {
                    case bnType.LOGIN:
                        xml = new XmlSerializer(typeof(brLogin));
                        return (brData)xml.Deserialize(sr);
                    case bnType.ORDLIST:
                        xml = new XmlSerializer(typeof(brOrdList));
                        return (brData)xml.Deserialize(sr);
                    case bnType.NEW:
                        xml = new XmlSerializer(typeof(brNew));
                        return (brData)xml.Deserialize(sr);
                    case bnType.ASSIGN:
                        xml = new XmlSerializer(typeof(brAssign));
                        return (brData)xml.Deserialize(sr);
                    case bnType.DONE:
                        xml = new XmlSerializer(typeof(brDone));
                        return (brData)xml.Deserialize(sr);

                    case bnType.STOREREG:
                        xml = new XmlSerializer(typeof(brStoreReg));
                        return (brData)xml.Deserialize(sr);
                    case bnType.STORELIST:
                        xml = new XmlSerializer(typeof(brStoreList));
                        return (brData)xml.Deserialize(sr);
                    case bnType.AGENTCHARGE:
                        xml = new XmlSerializer(typeof(brAgentCharge));
                        return (brData)xml.Deserialize(sr);
                    case bnType.AGENTLIST:
                        xml = new XmlSerializer(typeof(brAgentList));
                        return (brData)xml.Deserialize(sr);
                    case bnType.AGENTREG:
                        xml = new XmlSerializer(typeof(brAgentReg));
                        return (brData)xml.Deserialize(sr);
                    case bnType.GSCHARGE:
                        xml = new XmlSerializer(typeof(brGsCharge));
                        return (brData)xml.Deserialize(sr);
                    case bnType.GSLIST:
                        xml = new XmlSerializer(typeof(brGsList));
                        return (brData)xml.Deserialize(sr);
                    case bnType.GSREG:
                        xml = new XmlSerializer(typeof(brGsReg));
                        return (brData)xml.Deserialize(sr);
                    case bnType.ADDRREG:
                        xml = new XmlSerializer(typeof(brAddrReg));
                        return (brData)xml.Deserialize(sr);
                    case bnType.ADDRLIST:
                        xml = new XmlSerializer(typeof(brAddrList));
                        return (brData)xml.Deserialize(sr);
                    case bnType.SUMMARY:
                        xml = new XmlSerializer(typeof(brSummary));
                        return (brData)xml.Deserialize(sr);
                    case bnType.MANINFO:
                        xml = new XmlSerializer(typeof(brManInf));
                        return (brData)xml.Deserialize(sr);
                    case bnType.SU:
                        xml = new XmlSerializer(typeof(brSu));
                        return (brData)xml.Deserialize(sr);
                    case bnType.GSASSIGN:
                        xml = new XmlSerializer(typeof(brGsAssign));
                        return (brData)xml.Deserialize(sr);
                    case bnType.GSCHANGE:
                        xml = new XmlSerializer(typeof(brGsChange));
                        return (brData)xml.Deserialize(sr);
                    case bnType.ORDSTATE:
                        xml = new XmlSerializer(typeof(brOrdState));
                        return (brData)xml.Deserialize(sr);
                    case bnType.REGORDER:
                        xml = new XmlSerializer(typeof(brRegOrder));
                        return (brData)xml.Deserialize(sr);
                    case bnType.NOTICE:
                        xml = new XmlSerializer(typeof(brNotice));
                        return (brData)xml.Deserialize(sr);
                    case bnType.STCHARGE:
                        xml = new XmlSerializer(typeof(brStoreCharge));
                        return (brData)xml.Deserialize(sr);
                    case bnType.POLICY:
                        xml = new XmlSerializer(typeof(brPolicy));
                        return (brData)xml.Deserialize(sr);
                    case bnType.STORESTATE:
                        xml = new XmlSerializer(typeof(brStoreState));
                        return (brData)xml.Deserialize(sr);
                    case bnType.ADDRDEL:
                        xml = new XmlSerializer(typeof(brAddrDel));
                        return (brData)xml.Deserialize(sr);
                    case bnType.ASKSHARE:
                        xml = new XmlSerializer(typeof(brAskShare));
                        return (brData)xml.Deserialize(sr);
                    case bnType.ALLOWSHARE:
                        xml = new XmlSerializer(typeof(brAllowShare));
                        return (brData)xml.Deserialize(sr);
                    case bnType.SHAREFIN:
                        xml = new XmlSerializer(typeof(brShareFin));
                        return (brData)xml.Deserialize(sr);
                    case bnType.CANCEL:
                        xml = new XmlSerializer(typeof(brCancel));
                        return (brData)xml.Deserialize(sr);
                    case bnType.STOREADDR:
                        xml = new XmlSerializer(typeof(brStoreAddr));
                        return (brData)xml.Deserialize(sr);
                    case bnType.AGENTDEL:
                        xml = new XmlSerializer(typeof(brAgentDel));
                        return (brData)xml.Deserialize(sr);
                    case bnType.GSDEL:
                        xml = new XmlSerializer(typeof(brGsDel));
                        return (brData)xml.Deserialize(sr);
                    case bnType.STOREDEL:
                        xml = new XmlSerializer(typeof(brStoreDel));
                        return (brData)xml.Deserialize(sr);
                    case bnType.NOTICELIST:
                        xml = new XmlSerializer(typeof(brNoticeList));
                        return (brData)xml.Deserialize(sr);
                    case bnType.OFMSG:
                        xml = new XmlSerializer(typeof(brOfMsg));
                        return (brData)xml.Deserialize(sr);
                    case bnType.ANSWER:
                        xml = new XmlSerializer(typeof(brAnswer));
                        return (brData)xml.Deserialize(sr);
                    case bnType.IESUMMARY:
                        xml = new XmlSerializer(typeof(brIeSum));
                        return (brData)xml.Deserialize(sr);
                    // Two request kinds share the brIe class, so the dataType kept in the parsed
                    // object is the only thing that tells them apart afterwards.
                    case bnType.IEGSREQ:
                    case bnType.IESTOREREQ:
                        xml = new XmlSerializer(typeof(brIe));
                        return (brData)xml.Deserialize(sr);
                    case bnType.PW:
                        xml = new XmlSerializer(typeof(brPw));
                        return (brData)xml.Deserialize(sr);
                    case bnType.ALIVE:
                        xml = new XmlSerializer(typeof(brAlive));
                        return (brData)xml.Deserialize(sr);
                    case bnType.PPAYGET:
                        xml = new XmlSerializer(typeof(brGetPpay));
                        return (brData)xml.Deserialize(sr);
                    case bnType.PPAYSET:
                        xml = new XmlSerializer(typeof(brSetPpay));
                        return (brData)xml.Deserialize(sr);
                    case bnType.SETBIZ:
                        xml = new XmlSerializer(typeof(brSetBizInfo));
                        return (brData)xml.Deserialize(sr);
                    case bnType.GSTPAY:
                        xml = new XmlSerializer(typeof(brGstPay));
                        return (brData)xml.Deserialize(sr);
                    case bnType.GSSTATE:
                        xml = new XmlSerializer(typeof(brGsState));
                        return (brData)xml.Deserialize(sr);
                    case bnType.STCONSTATE:
                        xml = new XmlSerializer(typeof(brStConState));
                        return (brData)xml.Deserialize(sr);
                    case bnType.STORECARRIER:
                        xml = new XmlSerializer(typeof(brStoreCarrier));
                        return (brData)xml.Deserialize(sr);
                    case bnType.PREPAYLIST:
                        xml = new XmlSerializer(typeof(brPrepayList));
                        return (brData)xml.Deserialize(sr);
                    case bnType.PICKUP:
                        xml = new XmlSerializer(typeof(brPickup));
                        return (brData)xml.Deserialize(sr);
                    case bnType.CFG:
                        xml = new XmlSerializer(typeof(brCfg));
                        return (brData)xml.Deserialize(sr);
                    case bnType.DISTPAY:
                        xml = new XmlSerializer(typeof(brDistPay));
                        return (brData)xml.Deserialize(sr);
                    case bnType.ZIPSEARCH:
                        xml = new XmlSerializer(typeof(brZipSearch));
                        return (brData)xml.Deserialize(sr);
                    case bnType.ZIPSEARCH2:
                        xml = new XmlSerializer(typeof(brZipSearch2));
                        return (brData)xml.Deserialize(sr);
                    case bnType.STOREAREA:
                        xml = new XmlSerializer(typeof(brStoreArea));
                        return (brData)xml.Deserialize(sr);
                    case bnType.CRLOC:
                        xml = new XmlSerializer(typeof(brCrLoc));
                        return (brData)xml.Deserialize(sr);
                    case bnType.GSASSIGNCANCEL:
                        xml = new XmlSerializer(typeof(brGsAssignCancel));
                        return (brData)xml.Deserialize(sr);
                    case bnType.CRMSG:
                        xml = new XmlSerializer(typeof(brCrMsg));
                        return (brData)xml.Deserialize(sr);
                    case bnType.DISTPAYGROUP:
                        xml = new XmlSerializer(typeof(brDistPayGroup));
                        return (brData)xml.Deserialize(sr);
                    case bnType.CMSTORE:
                        xml = new XmlSerializer(typeof(brCmStore));
                        return (brData)xml.Deserialize(sr);
                    case bnType.HELPERLIST:
                        xml = new XmlSerializer(typeof(brHelper));
                        return (brData)xml.Deserialize(sr);
                    case bnType.SHAREESTM:
                        xml = new XmlSerializer(typeof(brShEstm));
                        return (brData)xml.Deserialize(sr);

                    case bnType.SHARESTATE:
                        xml = new XmlSerializer(typeof(brShareState));
                        return (brData)xml.Deserialize(sr);
                    case bnType.SHARELIST:
                        xml = new XmlSerializer(typeof(brShareList));
                        return (brData)xml.Deserialize(sr);
                    case bnType.IFMMSG:
                        xml = new XmlSerializer(typeof(brIfmMsg));
                        return (brData)xml.Deserialize(sr);
                    case bnType.EDITCALL:
                        xml = new XmlSerializer(typeof(brEditCall));
                        return (brData)xml.Deserialize(sr);
                    case bnType.OVERAREA:
                        xml = new XmlSerializer(typeof(brOverArea));
                        return (brData)xml.Deserialize(sr);
                    case bnType.OVERAREAGROUP:
                        xml = new XmlSerializer(typeof(brOverAreaGroup));
                        return (brData)xml.Deserialize(sr);
                    case bnType.OVERAREAGROUP2:
                        xml = new XmlSerializer(typeof(brOverAreaGroup2));
                        return (brData)xml.Deserialize(sr);
                    
                    case bnType.ZIPSEARCHEX:
                        xml = new XmlSerializer(typeof(brZipSearchEx));
                        return (brData)xml.Deserialize(sr);
                    case bnType.LOOKUP:
                        xml = new XmlSerializer(typeof(brLookup));
                        return (brData)xml.Deserialize(sr);
                    case bnType.EDITREQ:
                        xml = new XmlSerializer(typeof(brEditReq));
                        return (brData)xml.Deserialize(sr);

                    case bnType.ESTMSALARY:
                        xml = new XmlSerializer(typeof(brEstmSalary));
                        return (brData)xml.Deserialize(sr);
                    case bnType.ESTMPREPAY:
                        xml = new XmlSerializer(typeof(brEstmPrepay));
                        return (brData)xml.Deserialize(sr);
                    case bnType.ESTMORDLIST:
                        xml = new XmlSerializer(typeof(brEstmOrdlist));
                        return (brData)xml.Deserialize(sr);
                    case bnType.ESTMSALARYINOUT:
                        xml = new XmlSerializer(typeof(brEstmSalaryInOut));
                        return (brData)xml.Deserialize(sr);
                    // ESTM and ESTM2 likewise share brEstm and are told apart only by the
                    // deserialized dataType.
                    case bnType.ESTM:
                    case bnType.ESTM2:
                        xml = new XmlSerializer(typeof(brEstm));
                        return (brData)xml.Deserialize(sr);

                    case bnType.NOTICEDEL:
                        xml = new XmlSerializer(typeof(brNoticeDel));
                        return (brData)xml.Deserialize(sr);
                    case bnType.CALLSTOP:
                        xml = new XmlSerializer(typeof(brCallStop));
                        return (brData)xml.Deserialize(sr);
                    case bnType.ESTM3:
                        xml = new XmlSerializer(typeof(brEstm3));
                        return (brData)xml.Deserialize(sr);
                    
                }
            }
            catch (Exception e)
            {
                // Any parse or cast failure is only written to the debug output; the exception
                // never reaches the caller.
                Debug.WriteLine(e.ToString());
            }
            // Reached both after a caught exception and when dataType matched no case.
            return null;
        }

        /// <summary>
        /// Serializes this instance under its runtime type, so a subclass's own fields and root
        /// element name appear in the output and desr can read it back. Returns null on any
        /// failure, without logging.
        /// </summary>
        public override String ToString()
        {
            try
            {
                // Registering only the empty prefix stops the serializer from adding xmlns:xsi and
                // xmlns:xsd attributes to the root element.
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");

                // GetType rather than typeof(brData): a base-type serializer throws on a derived
                // type it was not told about, and its root would not carry the subclass name desr
                // expects.
                XmlSerializer xml = new XmlSerializer(this.GetType());
                MemoryStream stream = new MemoryStream();
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;

                // The output starts directly with the root element, with no <?xml ...?> line.
                settings.OmitXmlDeclaration = true;
                // UTF-8 without a byte order mark, so the string decoded below does not begin with
                // an invisible U+FEFF character.
                settings.Encoding = new UTF8Encoding(false);

                XmlWriter writer = XmlWriter.Create(stream, settings);

                xml.Serialize(writer, this, ns);

                // Decodes the buffered bytes with the same encoding they were written in.
                return Encoding.UTF8.GetString(stream.ToArray());
            }
            catch (Exception)
            {
            }
            // Only reached when serialization threw.
            return null;

        }
    }
    /// <summary>
    /// Message carrying a share flag and a list of officeItem entries; the list stays null unless a
    /// caller assigns it, and XmlSerializer then leaves it out of the output.
    /// </summary>
    [Serializable]
    public class brShareState : brData
    {
        public Boolean mShare;
        public System.Collections.Generic.List<alrimex.com.officeItem> mOfc;
        /// <summary>
        /// Parameterless form that XmlSerializer calls during desr; it still sets dataType so a
        /// freshly built instance reports its kind.
        /// </summary>
        public brShareState()
        {
            dataType = bnType.SHARESTATE;
        }
        /// <summary>
        /// Sets only the flag; mOfc is left null.
        /// </summary>
        public brShareState(Boolean shareYN)
        {
            dataType = bnType.SHARESTATE;
            this.mShare = shareYN;
        }

    }

    /// <summary>
    /// Message carrying a single text field Msg, tagged with the OFMSG type.
    /// </summary>
    [Serializable]
    public class brOfMsg : brData
    {
        public String Msg;
        public brOfMsg()
        {
            dataType = bnType.OFMSG;
        }

        public brOfMsg(String msg)
        {
            dataType = bnType.OFMSG;
            this.Msg = msg;
        }
    }

    /// <summary>
    /// Paged list of agentInf entries plus a read cursor: mPage and mTotal travel in the XML, while
    /// the cursor is private and so is never serialized, which means an instance from desr always
    /// starts reading at the first entry.
    /// </summary>
    [Serializable]
    public class brAgentList : brData
    {
        /// <summary>
        /// Created lazily by add, so it may be null on a fresh instance.
        /// </summary>
        public System.Collections.Generic.List<alrimex.com.agentInf> mAgent;
        /// <summary>
        /// Defaults to 1 and 0 when built by the parameterless constructor; values in parsed XML
        /// overwrite them.
        /// </summary>
        public int mPage = 1;
        public int mTotal = 0;
        /// <summary>
        /// Index of the entry next returns; add does not move it, so entries added after reading
        /// began are still returned in turn.
        /// </summary>
        private int mAddrIdx = 0;


        /// <summary>
        /// Sets the paging values but leaves the list null until add is called.
        /// </summary>
        public brAgentList(int page, int total)
        {
            dataType = bnType.AGENTLIST;
            mPage = page;
            mTotal = total;
        }

        /// <summary>
        /// Appends at the end, so next returns entries in insertion order.
        /// </summary>
        public void add(alrimex.com.agentInf o)
        {
            if (mAgent == null)
                mAgent = new System.Collections.Generic.List<alrimex.com.agentInf>();
            mAgent.Add(o);
        }

        /// <summary>
        /// Returns the items in order and null once they run out, also when nothing was added or
        /// the parsed XML had no agent elements.
        /// </summary>
        public alrimex.com.agentInf next()
        {
            if (mAgent != null && mAgent.Count > mAddrIdx)
            {
                return mAgent[mAddrIdx++];
            }
            else
                return null;
        }

        /// <summary>
        /// Rewinds the cursor so a second pass over the same list starts from index 0; the list
        /// itself is unchanged.
        /// </summary>
        public void reset()
        {
            mAddrIdx = 0;
        }

        /// <summary>
        /// Used by XmlSerializer; mPage and mTotal keep their initializer values until the XML
        /// fills them.
        /// </summary>
        public brAgentList()
        {
            dataType = bnType.AGENTLIST;
        }
    }
}
