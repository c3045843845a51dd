/*
 * Message of type GSSTATE with no payload beyond what bnData carries.
 */
using System;
using alrimex.util;
using alrimex.com;

namespace bn.srv
{
    [Serializable]
    public class bnGsState : bnData
    {
        public bnGsState() { dataType = bnType.GSSTATE; }
    }
}
