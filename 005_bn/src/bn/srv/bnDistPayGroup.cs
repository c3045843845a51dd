/*
 * Serializable bnData message with no fields of its own, carrying only the DISTPAYGROUP tag.
 */
using System;

namespace bn
{
    namespace srv
    {
        [Serializable]
        public class bnDistPayGroup : bnData
        {
            public bnDistPayGroup()
                : base()
            {
                dataType = bnType.DISTPAYGROUP;
            }
        }
    }
}
