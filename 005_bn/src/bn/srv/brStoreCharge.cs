/*
 * Message of type STCHARGE reporting a charge against a store id, with a long amount, a success
 * flag and a message.
 */
using System;
using alrimex.util;

namespace bn.srv
{
    [Serializable]
    public class brStoreCharge : brData
    {
        public string mId;
        public long mMoney;
        public bool mResult;
        public string mMsg;
        public brStoreCharge(string storeId, long money, bool suc, string msg) : base()
        {
            dataType = bnType.STCHARGE;
            mId = storeId;
            mMoney = money;
            mResult = suc;
            mMsg = msg;
        }
        public brStoreCharge() { dataType = bnType.STCHARGE; }
    }
}
