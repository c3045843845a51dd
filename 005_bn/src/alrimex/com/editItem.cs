/*
 * Serializable record that ties an order sequence number to a selector mWhich and two int and two
 * string values; the full constructor only copies its arguments, and the empty one leaves ints at
 * zero and strings null.
 */
using System;

namespace alrimex.com
{
    [Serializable]
    public class editItem
    {
        public int mOrdSeq;
        public int mWhich;
        public int mIntVal1;
        public int mIntVal2;
        public string mStrVal1;
        public string mStrVal2;

        public editItem() { }
        public editItem(int seq, int which, int intVal1, int intVal2, string strVal1, string strVal2)
        {
            mOrdSeq = seq;
            mWhich = which;
            mIntVal1 = intVal1;
            mStrVal1 = strVal1;
            mIntVal2 = intVal2;
            mStrVal2 = strVal2;
        }
    }
}
