/*
 * Message of type STOREDEL with a success flag, a string sequence for the deleted store and a
 * message.
 */
using System;
using alrimex.util;

namespace bn.srv
{
    [Serializable]
    public class brStoreDel : brData
    {
        public bool mSuc;
        public string mSeq;
        public string mMsg;
        public brStoreDel() : base() { dataType = bnType.STOREDEL; }
        public brStoreDel(bool suc, string seq, string msg) : base()
        {
            dataType = bnType.STOREDEL;
            mSuc = suc;
            mSeq = seq;
            mMsg = msg;
        }
    }
}
