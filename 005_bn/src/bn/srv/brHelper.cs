/*
 * brData message tagged HELPERLIST that carries a list of office items; the list stays null until
 * a caller assigns it.
 */
using alrimex.com;

using System;
using System.Collections.Generic;


namespace bn
{
    namespace srv
    {
        [Serializable]
        public class brHelper : brData
        {
            public List<alrimex.com.officeItem> mOfc;
            public brHelper() : base()
            {
                dataType = bnType.HELPERLIST;
            }
        }
    }
}
