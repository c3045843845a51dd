/*
 * Message of type STORECARRIER with the store, a result flag, a message, a list of gsInf carriers
 * and whether the list was requested.
 */
using System;
using System.Collections.Generic;
using alrimex.util;
using alrimex.com;

namespace bn.srv
{
    [Serializable]
    public class brStoreCarrier : brData
    {
        public string Store;
        public bool Result;
        public string Msg;
        public List<gsInf> Carrier = new List<gsInf>();
        public bool ReqList = false;

        public brStoreCarrier() { dataType = bnType.STORECARRIER; }
        /// <summary>
        /// Leaves Carrier as the empty list from its initializer; entries are added to it directly.
        /// </summary>
        public brStoreCarrier(string store, bool suc, string msg, bool reqList) : base()
        {
            dataType = bnType.STORECARRIER;
            Store = store;
            Result = suc;
            Msg = msg;
            ReqList = reqList;
        }
    }
}
