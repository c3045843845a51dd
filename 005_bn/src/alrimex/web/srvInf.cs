/*
 * Describes a server entry read from or written to XML under a root element named srv, with each
 * public field mapped to a short element name.
 */
using System;
using System.Xml.Serialization;

namespace alrimex.web
{
    [Serializable]
    [XmlRoot("srv")]
    public class srvInf
    {
        [XmlElement("addr")]
        public string mAddr;
        [XmlElement("ip")]
        public string mLocalIp;
        [XmlElement("newpkg")]
        public string mNewPkg;
        [XmlElement("ver")]
        public string mVer;
        [XmlElement("port")]
        public int mPort;
        [XmlElement("listen")]
        public int mListenCount;

        public srvInf() { }
    }
}
