/*
 * Serializable bnData message carrying a start value, an end value and a type string, all held as
 * text. The first two constructors tag it ESTM. The third stores a caller-given number as the tag,
 * so the same three fields can travel under another type code.
 */
using System;

using alrimex.com;

namespace bn
{
    namespace srv
    {
        [Serializable]
        public class bnEstm : bnData
        {
            public string mStart;
            public string mEnd;
            public string mType;

            public bnEstm()
                : base()
            {
                dataType = bnType.ESTM;
            }
            public bnEstm(string start, string end, string type)
                : base()
            {
                dataType = bnType.ESTM;
                mStart = start;
                mEnd = end;
                mType = type;
            }
            /// <summary>
            /// dataVer replaces the tag entirely; passing bnType.ESTM here gives the same result as
            /// the three-argument constructor.
            /// </summary>
            public bnEstm(int dataVer, string start, string end, string type)
                : base()
            {
                dataType = dataVer;
                mStart = start;
                mEnd = end;
                mType = type;
            }
        }
    }
}
