/*
 * A message holding one count, mNewCall, tagged CALLSTAT so that srData.desr parses it back into
 * this class.
 */
using System;

namespace sn.srv
{
    [Serializable]
    public class srCallStat : srData
    {
        public int mNewCall;

        public srCallStat()
        {
            dataType = snType.CALLSTAT;
        }

        public srCallStat(int newcall)
        {
            dataType = snType.CALLSTAT;
            this.mNewCall = newcall;
        }
    }
}
