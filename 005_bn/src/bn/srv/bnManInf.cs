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
            public bnManInf()
                : base()
            {
                dataType = 1017;
            }
            public bnManInf(string agent)
                : base()
            {
                dataType = 1017;
                mAgent = agent;
            }
        }
    }
}
