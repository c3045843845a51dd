/*
 * Paged message of type NOTICELIST; mPage, mCpp and mTotal are written as XML attributes rather
 * than elements, while the target type and the notice list stay elements.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

using alrimex.util;
using alrimex.com;

namespace bn.srv
{
    [Serializable]
    public class brNoticeList : brData
    {
        [XmlAttribute]
        public int mPage;
        [XmlAttribute]
        public int mCpp;
        [XmlAttribute]
        public int mTotal;

        public entType mToType;

        public List<noticeItem> mNotice = new List<noticeItem>();

        public brNoticeList() { dataType = bnType.NOTICELIST; }
    }
}
