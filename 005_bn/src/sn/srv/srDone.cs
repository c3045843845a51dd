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
            // Type code 4 in both constructors; the order may be null.
            dataType = 4;
            mOrder = doneOrder;
        }
        public srDone() : base() { dataType = 4; }
    }
}
