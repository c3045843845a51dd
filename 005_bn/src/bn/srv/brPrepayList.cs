/*
 * Message of type PREPAYLIST holding a list of prepayItem entries, empty by default.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using alrimex.util;
using alrimex.com;

namespace bn.srv
{
    [Serializable]
    public class brPrepayList : brData
    {
        public List<prepayItem> mItems = new List<prepayItem>();
        public brPrepayList() { dataType = bnType.PREPAYLIST; }
    }
}
