/*
 * Plain serializable summary of a name, a sequence number, a count field mMuch and a total. It
 * does not derive from bnData, so it carries no type tag.
 */
using System;

namespace bn
{
    namespace srv
    {
        [Serializable]
        public class estmSalarySummary
        {
            public string mName;
            public int mSeq;
            public int mMuch;
            public int mTotal;

            /// <summary>
            /// Leaves the name null and the three numbers at 0.
            /// </summary>
            public estmSalarySummary()
            { }
            public estmSalarySummary(string name, int seq, int much, int total)
            {
                mName = name;
                mSeq = seq;
                mMuch = much;
                mTotal = total;
            }
        }
    }
}
