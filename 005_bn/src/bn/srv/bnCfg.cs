/*
 * Carries a list of cfgItem entries in a serializable message, and the constructor sets its type
 * code.
 */
using System;
using System.Collections.Generic;

using alrimex.com;

namespace bn
{
    namespace srv
    {
        /// <summary>
        /// Config message, type 1061; mItems starts empty, never null.
        /// </summary>
        [Serializable]
        public class bnCfg : bnData
        {
            public List<cfgItem> mItems = new List<cfgItem>();

            public bnCfg()
                : base()
            {
                dataType = bnType.CFG;
            }

            /// <summary>
            /// Appends without checks, so entries keep call order and duplicates stay.
            /// </summary>
            public void Add(cfgItem item)
            {
                mItems.Add(item);
            }
        }
    }
}
