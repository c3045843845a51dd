/*
 * Message of type PPAYSET naming a store and its store name, together with a result flag.
 */
using System;
using alrimex.util;

namespace bn.srv {
    [Serializable]
    public class brSetPpay : brData {
        public string mStore;
        public string mStoreName;
        /// <summary>
        /// Defaults to true, so a message built with the parameterless constructor reads as
        /// successful.
        /// </summary>
        public bool mResult = true;

        public brSetPpay() { dataType = bnType.PPAYSET; }
        public brSetPpay(string store, string storeName, bool result) : base() {
            dataType = bnType.PPAYSET;
            mStore = store;
            mStoreName = storeName;
            mResult = result;
        }
    }
}
