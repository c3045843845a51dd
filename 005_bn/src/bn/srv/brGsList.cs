/*
 * Paged message of type GSLIST holding gsInf entries, the page number and a total, plus a read
 * cursor over the entries.
 */
using System;
using System.Collections.Generic;
using alrimex.com;

namespace bn.srv
{
    [Serializable]
    public class brGsList : brData
    {
        public List<gsInf> mGs = new List<gsInf>();
        public int mPage = 1;
        public int mTotal = 0;

        public brGsList(int page, int total) : base()
        {
            dataType = bnType.GSLIST;
            mPage = page;
            mTotal = total;
        }
        private int mAddrIdx = 0;
        public void add(gsInf o) { mGs.Add(o); }
        /// <summary>
        /// Returns entries in order, then null at the end until reset sets the cursor back to zero.
        /// </summary>
        public gsInf next() { return mGs.Count > mAddrIdx ? mGs[mAddrIdx++] : null; }
        public void reset() { mAddrIdx = 0; }
        public brGsList() { dataType = bnType.GSLIST; }
    }
}
