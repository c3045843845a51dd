/*
 * Message of type ADDRREQ with integer mOrder and mCrSeq plus string to, from, message and carrier
 * name fields.
 */
using System;

namespace sn.srv
{
    [Serializable]
    public class srAddrReq : srData
    {
        public int mOrder;
        public string mTo;
        public string mFrom;
        public string mMsg;
        public string mCrName;
        public int mCrSeq;

        public srAddrReq() : base() { dataType = snType.ADDRREQ; }
    }
}
