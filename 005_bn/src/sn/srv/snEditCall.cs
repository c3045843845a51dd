/*
 * Message of type EDITCALL carrying editItem entries; the list stays null until the first add
 * creates it, and null items are added as is.
 */
using System;
using System.Collections.Generic;
using alrimex.com;

namespace sn.srv
{
    [Serializable]
    public class snEditCall : snData
    {
        public List<editItem> mItems;

        public snEditCall() : base() { dataType = snType.EDITCALL; }

        public void add(editItem itm)
        {
            if (mItems == null)
            {
                mItems = new List<editItem>();
            }
            mItems.Add(itm);
        }
    }
}
