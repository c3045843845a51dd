/*
 * Message of type GSDEL with a success flag, the integer sequence of the deleted entry and a
 * message.
 */
using System;
using alrimex.util;

namespace bn.srv
{
    [Serializable]
    public class brGsDel : brData
    {
        public bool mSuc;
        public int mSeq;
        public string mMsg;
        public brGsDel() : base() { dataType = bnType.GSDEL; }
        public brGsDel(bool suc, int seq, string msg) : base()
        {
            dataType = bnType.GSDEL;
            mSuc = suc;
            mSeq = seq;
            mMsg = msg;
        }
    }
}
