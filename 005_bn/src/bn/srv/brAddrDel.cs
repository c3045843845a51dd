/*
 * Message of type ADDRDEL with a result flag, a message, an optional store and a list of address
 * sequence strings that is empty by default.
 */
using System;
using System.Collections.Generic;
using alrimex.com;

namespace bn.srv
{
    [Serializable]
    public class brAddrDel:brData
    {
        public bool mResult;
        public string mMsg;
        public bool mStoreAddr = false;
        public string mStore = null;
        public List<string> mAddrSeq = new List<string>();

        public brAddrDel() : base() { dataType = bnType.ADDRDEL; }
    }
}
