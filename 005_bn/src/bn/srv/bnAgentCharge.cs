/*
 * Serializable bnData message tagged AGENTCHARGE that pairs an agent id with a money amount as an
 * int.
 */
using System;

namespace bn
{
    namespace srv
    {
        [Serializable]
        public class bnAgentCharge : bnData
        {
            public string mId;
            public int mMoney;

            /// <summary>
            /// The parameterless form sets only the tag, leaving the id null and the amount 0.
            /// </summary>
            public bnAgentCharge()
                : base()
            {
                dataType = bnType.AGENTCHARGE;
            }

            public bnAgentCharge(string agentId, int money)
                : base()
            {
                dataType = bnType.AGENTCHARGE;
                mId = agentId;
                mMoney = money;
            }
        }
    }
}
