/*
 * Lists the numeric type codes for sn messages and defines two messages that stamp their code in
 * their constructors. Codes 1 to 9 also have three-letter string forms, and the rest have only a
 * number. snNotice carries a page and a per-page count field. snAddr carries a search string.
 */
using System;
using alrimex.com;

namespace sn.srv
{
    public class snType
    {
        /// <summary>
        /// The numeric codes run without gaps from 1 to 44, so a new code placed in this run would
        /// take 45 to avoid clashing.
        /// </summary>
        public const int LOGIN = 1;
        public const string sLOGIN = "SLG";
        public const int NEW = 2;
        public const string sNEW = "SNW";
        public const int ASSIGN = 3;
        public const string sASSIGN = "SAS";
        public const int DONE = 4;
        public const string sDONE = "SDN";
        public const int CANCEL = 5;
        public const string sCANCEL = "SCC";
        public const int ADDR = 6;
        public const string sADDR = "SAD";
        public const int ORDLIST = 7;
        public const string sORDLIST = "SOL";
        public const int NOTICE = 8;
        public const string sNOTICE = "NOT";
        public const int ORDSTATE = 9;
        public const string sORDSTATE = "SOS";
        /// <summary>
        /// From here on, codes have no string form, so only the number can identify these messages.
        /// </summary>
        public const int SELADDR = 10;
        public const int ADDRREQ = 11;
        public const int CANCELORDER = 12;
        public const int OFFICESTATE = 13;
        public const int STOREINF = 14;
        public const int POLICY = 15;
        public const int ESTMORD = 16;
        public const int ESTMPAY = 17;
        public const int IEREG = 18;
        public const int PW = 19;
        public const int GSTPAY = 20;
        public const int PPAYREQ = 21;
        public const int ALIVE = 22;
        public const int REMAIN = 23;
        public const int STOREAREA = 24;
        public const int CFG = 25;
        public const int AD = 26;
        public const int ORDDELAY = 27;
        public const int BUSYINFO = 28;
        public const int CRMSG = 29;
        public const int CALLSTAT = 30;
        public const int STATEINFO = 31;
        public const int NEWADDRLOOK = 32;
        public const int PICKUP = 33;
        public const int ESTMBENEFIT = 34;
        public const int EDITCALL = 35;
        public const int OVERAREA = 36;
        public const int EDITREQ = 37;
        public const int CARDINFO = 38;
        public const int OVERAREA2 = 39;
        public const int CASHPROC = 40;
        public const int CASHPROCASK = 41;
        public const int CASHPROCANSWER = 42;
        public const int CALLSTOP = 43;

        public const int USAGEAGREE = 44;

        /// <summary>
        /// Sits far above the 1 to 44 range, so it cannot collide with the consecutive codes.
        /// </summary>
        public const int MHMSG = 1000;
    }

    /// <summary>
    /// Notice message tagged NOTICE that carries a page number and mCpp.
    /// </summary>
    [Serializable]
    public class snNotice : snData
    {
        public int mPage;
        public int mCpp;

        /// <summary>
        /// Sets only the tag, so mPage and mCpp stay 0 until a caller assigns them.
        /// </summary>
        public snNotice()
            : base()
        {
            dataType = snType.NOTICE;
        }
        public snNotice(int page, int cpp)
            : base()
        {
            dataType = snType.NOTICE;
            mPage = page;
            mCpp = cpp;
        }
    }

    /// <summary>
    /// Address message tagged ADDR whose one payload field is the search text.
    /// </summary>
    [Serializable]
    public class snAddr : snData
    {
        public string mSearch;

        public snAddr()
            : base()
        {
            dataType = snType.ADDR;
        }
        public snAddr(string search)
            : base()
        {
            dataType = snType.ADDR;
            mSearch = search;
        }
    }
}
