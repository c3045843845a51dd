/*
 * Message of type POLICY carrying integer mStart, mEnd and mNight values, a call-stop flag with
 * its message, and two overpay amounts.
 */
using System;
using System.Xml.Serialization;

using alrimex.util;

namespace sn.srv {
    [Serializable]
    public class srPolicy : srData
    {
        public int mStart;
        public int mEnd;
        public int mNight;
        public bool mCallStop;
        public string mCallStopMsg;
        public int mOverPay;
        public int mOverPayPS;

        /// <summary>
        /// Copies each argument into the field in the same position; overPayPs goes to mOverPayPS.
        /// The parameterless constructor leaves every field at its default.
        /// </summary>
        public srPolicy(int start, int end, int night, bool callStop, string callStopMsg, int overPay, int overPayPs)
            : base()
        {
            dataType = snType.POLICY;

            mStart = start;
            mEnd = end;
            mNight = night;
            mCallStop = callStop;
            mCallStopMsg = callStopMsg;
            mOverPay = overPay;
            mOverPayPS = overPayPs;
        }
        public srPolicy() { dataType = snType.POLICY; }
    }
}
