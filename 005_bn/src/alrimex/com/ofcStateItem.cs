/*
 * Serializable record of a registration string, an integer mGsArrive and an officeState; the
 * constructor copies its three arguments unchanged.
 */
using System;

using alrimex.com;
namespace alrimex.com
{
    [Serializable]
    public class ofcStateItem
    {
        public string mReg;
        public int mGsArrive;
        public officeState mState;

        public ofcStateItem() { }
        public ofcStateItem(string reg, int gsArrive, officeState s)
        {
            mReg = reg;
            mGsArrive = gsArrive;
            mState = s;
        }
    }
}
