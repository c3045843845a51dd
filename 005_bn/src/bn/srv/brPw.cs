/*
 * Message of type PW reporting a success flag and a message.
 */
using System;
using alrimex.util;

namespace bn.srv
{
    [Serializable]
    public class brPw : brData
    {
        public bool Suc;
        public string Msg;

        public brPw() : base() { dataType = bnType.PW; }
        public brPw(bool suc, string msg) : base()
        {
            dataType = bnType.PW;
            Suc = suc;
            Msg = msg;
        }
    }
}
