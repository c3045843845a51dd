/*
 * Message of type OVERAREA2 gathering overAreaGroup entries into a list created on the first add.
 */
using System;
using System.Collections.Generic;
using alrimex.util;

namespace sn.srv
{
    [Serializable]
    public class srOverArea2 : srData
    {
        public List<overAreaGroup> mGroup;
        public srOverArea2() : base() { dataType = snType.OVERAREA2; }
        public void add(overAreaGroup oa)
        {
            if (mGroup == null)
            {
                mGroup = new List<overAreaGroup>();
            }
            mGroup.Add(oa);
        }
        /// <summary>
        /// Returns false both when no group was ever added and when the list is empty.
        /// </summary>
        public bool hasItem() { return mGroup != null && mGroup.Count > 0; }
    }
}
