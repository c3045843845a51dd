/*
 * Message of type ZIPSEARCHEX collecting zipItemEx results in insertion order through add.
 */
using System;
using System.Collections.Generic;


using alrimex.util;
using alrimex.com;

namespace bn.srv {
    [Serializable]
    public class brZipSearchEx : brData {
        public List<zipItemEx> mItems = new List<zipItemEx>();
        public brZipSearchEx() { dataType = bnType.ZIPSEARCHEX; }
        public void add(zipItemEx item) { mItems.Add(item); }
    }
}
