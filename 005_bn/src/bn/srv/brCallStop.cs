/*
 * Message of type CALLSTOP holding a stop flag and its message, plus a result string and result
 * message; the parameterless constructor leaves all four at their defaults.
 */
using System;
using alrimex.util;

namespace bn.srv
{
    [Serializable]
    public class brCallStop : brData
    {
        public bool mStop;
        public string mMsg;
        public string mResult;
        public string mResultMsg;
        public brCallStop() : base() { dataType = bnType.CALLSTOP; }
        public brCallStop(bool stop, string msg, string result, string resultMsg ) : base()
        {
            dataType = bnType.CALLSTOP;
            mStop = stop;
            mMsg = msg;
            mResult = result;
            mResultMsg = resultMsg;
        }
    }
}
