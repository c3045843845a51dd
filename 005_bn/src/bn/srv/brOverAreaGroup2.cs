/*
 * Serializable brData payload whose constructor tags it OVERAREAGROUP2 and which collects
 * overAreaTbl2 rows; add creates mList on first use, so mList stays null until then.
 */
using System;
using System.Collections.Generic;

namespace bn.srv
{
    [Serializable]
    public class brOverAreaGroup2: brData
    {
        public List<alrimex.com.overAreaTbl2> mList;

        public brOverAreaGroup2()
	    {
            dataType = bnType.OVERAREAGROUP2;
	    }

        public void add(alrimex.com.overAreaTbl2 tbl)
        {
            if (mList == null)
            {
                mList = new List<alrimex.com.overAreaTbl2>();
            }
            mList.Add(tbl);
        }
    }
}
