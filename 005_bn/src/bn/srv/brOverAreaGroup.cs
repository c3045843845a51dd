/*
 * brData message tagged OVERAREAGROUP that collects over-area tables into a list, which is created
 * on the first add.
 */
using System;
using System.Collections.Generic;

using alrimex.com;

namespace bn
{
    namespace srv
    {
        [Serializable]
        public class brOverAreaGroup : brData
        {
            public List<overAreaTbl> mList;

            public brOverAreaGroup()
                : base()
            {
                dataType = bnType.OVERAREAGROUP;
            }
            /// <summary>
            /// Creates the list on first use, so a group with no add calls still has a null mList.
            /// </summary>
            public void add(overAreaTbl tbl)
            {
                if (mList == null)
                    mList = new List<overAreaTbl>();
                mList.Add(tbl);
            }
        }
    }
}
