using System;
using System.Xml.Serialization;

namespace gps.bradelin
{
    /// <summary>
    /// One "aiItem" element of an aiResult list: a building with its address parts and position.
    /// mSeq and mCustom are what delBld takes to delete it again.
    /// </summary>
    [Serializable]
    public class aiItem
    {
        [XmlElement("seq")]
        public Int64 mSeq;
        [XmlElement("custom")]
        public String mCustom;
        [XmlElement("sido")]
        public String mSido;
        [XmlElement("gugun")]
        public String mGugun;
        [XmlElement("dong")]
        public String mDong;
        [XmlElement("bld")]
        public String mBld;
        [XmlElement("jibun")]
        public String mJibun;
        [XmlElement("doro")]
        public String mDoro;
        [XmlElement("dorono")]
        public String mDorono;
        [XmlElement("lon")]
        public double mLon;
        [XmlElement("lat")]
        public double mLat;

        public aiItem()
        {

        }
    }
}
