/*
 * Holds one store id for a prepaid query, and both constructors set the same type code.
 */
using System;

namespace bn
{
    namespace srv
    {
        /// <summary>
        /// Prepaid query for one store, type 1054.
        /// </summary>
        [Serializable]
        public class bnGetPpay : bnData
        {
            public string mStore;

            /// <summary>
            /// Leaves mStore null until a caller assigns it.
            /// </summary>
            public bnGetPpay()
                : base()
            {
                dataType = bnType.PPAYGET;
            }
            public bnGetPpay(string storeId)
                : base()
            {
                dataType = bnType.PPAYGET;
                // The id is stored as given, with no null check.
                mStore = storeId;
            }
        }
    }
}
