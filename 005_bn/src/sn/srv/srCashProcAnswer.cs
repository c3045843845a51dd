/*
 * Answer of type CASHPROCANSWER for an order sequence, carrying an amount, an allow flag, a
 * success flag, a remaining value and a message.
 */
using System;

namespace sn.srv
{
    [Serializable]
    public class srCashProcAnswer : srData
    {
        public const int TYPE = 42;
        public int mOrd;
        public int mMuch;
        public bool mAllow;
        public bool mSuc;
        public string mMsg;
        public int mRemain;

        public srCashProcAnswer() : base() { dataType = snType.CASHPROCANSWER; }
        /// <summary>
        /// Parameters come in a different order from the fields: remain precedes msg, and both
        /// follow suc.
        /// </summary>
        public srCashProcAnswer(int ordSeq, int much, bool allow, bool suc, int remain, string msg) : base()
        {
            dataType = snType.CASHPROCANSWER;
            mOrd = ordSeq;
            mSuc = suc;
            mMsg = msg;
            mMuch = much;
            mAllow = allow;
            mRemain = remain;
        }
    }
}
