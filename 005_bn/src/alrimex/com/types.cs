/*
 * Holds two small serializable records: a gs sequence number paired with its login or logout
 * state, and a distance paired with a pay amount. The parameterless constructors leave the numbers
 * at 0 and the state at none.
 */
using System;


namespace alrimex.com
{
    [Serializable]
    public class gsState
    {
        public int mGs;
        public gsStateType mState;
        public gsState()
        { }
        public gsState(int gsSeq, gsStateType state)
        {
            mGs = gsSeq;
            mState = state;
        }
    }
    [Serializable]
    public class distPay
    {
        public int mDist;
        public long mPay;
        public distPay()
        { }
        public distPay(int dist, long pay)
        {
            mDist = dist;
            mPay = pay;
        }
    }
}
