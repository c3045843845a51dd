/*
 * Message of type PICKUP pairing an order sequence with a pickup time kept as a string.
 */
using System;

namespace sn.srv
{
    [Serializable]
    public class srPickup : srData
    {
        public const int TYPE = 33;
        public int mOrd;
        public string mPickupTime;

        public srPickup() : base() { dataType = snType.PICKUP; }
        public srPickup(int ordSeq, string pickupTime) : base()
        {
            dataType = snType.PICKUP;
            mOrd = ordSeq;
            mPickupTime = pickupTime;
        }
    }
}
