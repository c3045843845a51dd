/*
 * Message of type ALIVE with no payload beyond srData.
 */
using System;

namespace sn.srv
{
    [Serializable]
    public class srAlive : srData
    {
        public srAlive() : base() { dataType = snType.ALIVE; }
    }
}
