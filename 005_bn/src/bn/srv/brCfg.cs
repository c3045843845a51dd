/*
 * Message of type CFG carrying a list of configuration items together with a read cursor.
 */
using System;

using alrimex.util;
using System.Collections.Generic;

using alrimex.com;

namespace bn.srv
{
    [Serializable]
    public class brCfg : brData
    {
        public List<cfgItem> Items = new List<cfgItem>();
        public void add(cfgItem item)
        {
            Items.Add(item);
        }
        public brCfg() { dataType = bnType.CFG; }

        private int Idx = 0;
        /// <summary>
        /// Returns items in insertion order and null once the cursor passes the end; call rewind to
        /// read again from the first item.
        /// </summary>
        public cfgItem next()
        {
            if( Items != null && Idx < Items.Count )
            {
                return Items[Idx++];
            }
            return null;
        }

        public void rewind()
        {
            Idx = 0;
        }
    }
}
