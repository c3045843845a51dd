/*
 * Message of type GSASSIGN with a result flag, a sequence, a carrier number and name, a message,
 * and the carrier office's sequence and name.
 */
using System;
using alrimex.util;

namespace bn.srv
{
    /// <summary>
    /// 본점이 요청한 배차에대한 응답입니다.
    /// </summary>
    [Serializable]
    public class brGsAssign : brData
    {
        public bool mResult;
        public int mSeq;
        public int mCarrier;
        public string mCrName;
        public string mMsg;
        public string mOfcSeq;
        public string mOfcName;

        /// <summary>
        /// Fills every field except mCrName, which stays null until it is set directly.
        /// </summary>
        public brGsAssign(bool suc, int seq, int carrier, string msg, string crofcSeq, string crofcName ) : base()
        {
            dataType = bnType.GSASSIGN;
            mResult = suc;
            mSeq = seq;
            mCarrier = carrier;
            mMsg = msg;
            mOfcSeq = crofcSeq;
            mOfcName = crofcName;
        }
        public brGsAssign() { dataType = bnType.GSASSIGN; }
    }
}
