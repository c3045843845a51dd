/*
 * Message of type DONE carrying one finished order; the parameterless constructor leaves mOrder
 * null.
 */
using System;
using alrimex.com;

namespace sn.srv
{
    [Serializable]
    public class srDone : srData
    {
        public const int TYPE = 4;
        public ordInf mOrder;

        public srDone(ordInf doneOrder) : base()
        {
            dataType = snType.DONE;
            mOrder = doneOrder;
        }
        public srDone() : base() { dataType = snType.DONE; }
    }
}
