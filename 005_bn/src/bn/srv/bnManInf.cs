/*
 * Carries a single agent id in a request message, and both constructors set the same type code.
 */
using System;
using alrimex.com;

namespace bn
{
    namespace srv
    {
        /// <summary>
        /// Agent info request, type 1017, keyed by agent id.
        /// </summary>
        [Serializable]
        public class bnManInf : bnData
        {
            public string mAgent;
            /// <summary>
            /// Leaves mAgent null until it is assigned.
            /// </summary>
            public bnManInf()
                : base()
            {
                dataType = bnType.MANINFO;
            }
            public bnManInf(string agent)
                : base()
            {
                dataType = bnType.MANINFO;
                // The id is stored as given, with no null or empty check.
                mAgent = agent;
            }
        }
    }
}
