/*
 * Message of type ASKSHARE that carries a share type, the sender's sequence and name, and a list
 * of target offices.
 */
using System;
using System.Collections.Generic;
using alrimex.util;
using alrimex.com;

namespace bn.srv
{
    /** since 2014/1/2 */
    [Serializable]
    public class bnAskShare : bnData
    {
        public shareType mType;
        public string mFrom;
        public string mFromName;
        public List<officeItem> mTo;

        /** 한개의 발주사무실에게 새로 신청 요청 메시지를 보낼때 사용합니다.*/
        public bnAskShare(shareType type, string fromSeq, string fromName, officeItem o ) : base()
        {
            dataType = bnType.ASKSHARE;
            mType = type;
            mFrom = fromSeq;
            mFromName = fromName;
            // The list always starts with the given office, even when o is null.
            mTo = new List<officeItem>();
            mTo.Add(o);
        }
        /** 여러개의 발주업체에 신청 요청 메시지를 보낼때 사용합니다.*/
        public bnAskShare(shareType type, string fromSeq, string fromName)
            : base()
        {
            dataType = bnType.ASKSHARE;
            mType = type;
            mFrom = fromSeq;
            mFromName = fromName;
            mTo = new List<officeItem>();
        }
        /// <summary>
        /// Leaves mTo null, unlike both other constructors, so code that adds targets must create
        /// the list first.
        /// </summary>
        public bnAskShare() { dataType = bnType.ASKSHARE; }
    }
}
