/*
 * Holds order search conditions and moves them through two formats: a separator-joined text form
 * built by toRequest and read by fromProto, and an XML form written by toXml and read by fromXml.
 * The four scope flags are set only by the constructor or directly, and they travel through
 * neither format. hasCondition tells whether any condition is set.
 */
using System;
using alrimex.util;
using alrimex.com;

namespace bn.srv
{
    [Serializable]
    public class searchInf
    {
        public string mSkAgent;
        public string mSkStartDate;
        public string mSkEndDate;
        public string mSkStore;
        public string mSkCarrier;
        public ordState mSkState;
        public bool mIsOurCarrier = false;
        public bool mIsOurStore = false;
        public bool mIsPtCarrier = false;
        public bool mIsPtStore = false;

        public searchInf() { }
        public searchInf(string skAgent, string skStart, string skEnd, string skStore, bool isPtStore, bool isOurStore,
                         string skCarrier, bool isPtCarrier, bool isOurCarrier, ordState state)
        {
            mSkAgent = skAgent;
            mSkStartDate = skStart;
            mSkEndDate = skEnd;
            mSkStore = skStore;
            mSkCarrier = skCarrier;
            mSkState = state;
            mIsPtCarrier = isPtCarrier;
            mIsPtStore = isPtStore;
            mIsOurCarrier = isOurCarrier;
            mIsOurStore = isOurStore;
        }

        /// <summary>
        /// Joins the six values in a fixed order (agent, start, end, store, carrier, state) with
        /// bnData.SEP; fromProto reads them back in that same order.
        /// </summary>
        public string toRequest()
        {
            return mSkAgent + bnData.SEP
                 + mSkStartDate + bnData.SEP
                 + mSkEndDate + bnData.SEP
                 + mSkStore + bnData.SEP
                 + mSkCarrier + bnData.SEP
                 + ordStateHelper.ToString(mSkState);
        }

        /// <summary>
        /// Reads protoLength values starting at idx; positions past the array end become null or
        /// the default state. For an array of length idx+3, only the agent and both dates are set.
        /// </summary>
        public void fromProto(string[] prt, int idx)
        {
            mSkAgent = prt.Length > idx ? prt[idx] : null;
            mSkStartDate = prt.Length > idx + 1 ? prt[idx + 1] : null;
            mSkEndDate = prt.Length > idx + 2 ? prt[idx + 2] : null;
            mSkStore = prt.Length > idx + 3 ? prt[idx + 3] : null;
            mSkCarrier = prt.Length > idx + 4 ? prt[idx + 4] : null;
            mSkState = prt.Length > idx + 5 ? ordStateHelper.from(prt[idx + 5]) : default(ordState);
        }

        public int protoLength()
        {
            return 6;
        }

        /// <summary>
        /// Writes the wrapper element only when secNodeName is non-empty; the start date element is
        /// named star in both toXml and fromXml.
        /// </summary>
        public void toXml(nuXml xh, string secNodeName)
        {
            bool hasSection = !string.IsNullOrEmpty(secNodeName);
            if (hasSection)
            {
                xh.sE(secNodeName);
            }
            xh.wE("agent", mSkAgent);
            xh.wE("star", mSkStartDate);
            xh.wE("end", mSkEndDate);
            xh.wE("store", mSkStore);
            xh.wE("carrier", mSkCarrier);
            xh.wE("state", ordStateHelper.ToString(mSkState));
            if (hasSection)
            {
                xh.eE();
            }
        }

        public void fromXml(xmlItems items)
        {
            items.next();
            mSkAgent = items.getText("agent");
            mSkStartDate = items.getText("star");
            mSkEndDate = items.getText("end");
            mSkStore = items.getText("store");
            mSkCarrier = items.getText("carrier");
            mSkState = ordStateHelper.from(items.getText("state"));
        }

        public void fromXml(xmlParser xpp, string secNodeName)
        {
            xmlItems items = xpp.findItems(secNodeName);
            fromXml(items);
        }

        /// <summary>
        /// Treats empty and null strings alike as absent. mIsPtStore is checked outside the negated
        /// test, so it alone makes the result true, for example when every text field is empty and
        /// the state is default.
        /// </summary>
        public bool hasCondition()
        {
            bool noCondition = string.IsNullOrEmpty(mSkAgent)
                && string.IsNullOrEmpty(mSkStartDate)
                && string.IsNullOrEmpty(mSkEndDate)
                && string.IsNullOrEmpty(mSkStore)
                && string.IsNullOrEmpty(mSkCarrier)
                && mSkState == default(ordState)
                && !mIsOurCarrier && !mIsOurStore && !mIsPtCarrier;
            return !noCondition || mIsPtStore;
        }
    }
}
