using System;

namespace sn.srv
{
    /// <summary>
    /// Message 30, carrying a single count in mNewCall.
    /// </summary>
    [Serializable]
    public class srCallStat : srData
    {
        public int mNewCall;

        public srCallStat()
        {
            dataType = 30;
        }

        public srCallStat(int newcall)
        {
            dataType = 30;
            this.mNewCall = newcall;
        }
    }
}
