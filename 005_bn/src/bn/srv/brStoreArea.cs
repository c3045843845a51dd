/*
 * brData message tagged STOREAREA that pairs a store name with a list of gps addresses. The list
 * is created by the field initializer, so add works even on a freshly built instance.
 */
using System;
using System.Collections.Generic;

namespace bn
{
    namespace srv
    {
        [Serializable]
        public class brStoreArea : brData
        {
            public string mStore;
            /// <summary>
            /// The initializer runs before either constructor body, so mItems is never null after
            /// construction and add needs no null check.
            /// </summary>
            public List<alrimex.com.gpsAddr> mItems = new List<alrimex.com.gpsAddr>();

            public brStoreArea()
                : base()
            {
                dataType = bnType.STOREAREA;
            }
            public brStoreArea(string store)
                : base()
            {
                dataType = bnType.STOREAREA;
                mStore = store;
            }
            public void add(alrimex.com.gpsAddr addr)
            {
                mItems.Add(addr);
            }
        }
    }
}
