/*
 * Carries an address registration as a serializable bnData message tagged ADDRREG: the address
 * text, an apartment flag, a pay amount, a modify flag, a sequence number and a store.
 */
using System;

namespace bn
{
    namespace srv
    {
        [Serializable]
        public class bnAddrReg : bnData
        {
            public string mAddr;
            public bool mApart;
            public int mPay;
            public bool mModify;
            public int mSeq;
            public string mStore;

            /// <summary>
            /// The base constructor runs first, so setting dataType here makes the ADDRREG tag win
            /// over whatever the base sets, with every other field left at its default.
            /// </summary>
            public bnAddrReg()
                : base()
            {
                dataType = bnType.ADDRREG;
            }
            public bnAddrReg(string addr, bool apart, int pay, bool modify, int seq, string store)
                : base()
            {
                dataType = bnType.ADDRREG;
                mAddr = addr;
                mPay = pay;
                mModify = modify;
                mSeq = seq;
                mApart = apart;
                mStore = store;
            }
        }
    }
}
