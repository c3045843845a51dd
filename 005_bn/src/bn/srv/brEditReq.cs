/*
 * Message of type EDITREQ holding two lists of orders, latest and previous, each created only when
 * its first non-null order is added.
 */
using System;
using System.Collections.Generic;
using alrimex.com;

namespace bn.srv
{
	[Serializable]
	public class brEditReq : brData
	{
        public List<ordInf> mLast;
        public List<ordInf> mPrev;

        /// <summary>
        /// mIsList is set to false by its field initializer before either constructor body runs, so
        /// the value assigned in the constructor is the one kept.
        /// </summary>
        public brEditReq() { dataType = bnType.EDITREQ; mIsList = false; }
        public brEditReq(bool isList) { dataType = bnType.EDITREQ; mIsList = isList; }

        public bool mIsList = false;

        public void addLast(ordInf o)
        {
            if (o == null)
                return;
            if (mLast == null)
            {
                mLast = new List<ordInf>();
            }
            mLast.Add(o);
        }
        public void addPrev(ordInf o)
        {
            if (o == null)
                return;
            if (mPrev == null)
            {
                mPrev = new List<ordInf>();
            }
            mPrev.Add(o);
        }
        /// <summary>
        /// Linear search returning the first order whose SEQ matches, or null when the list is
        /// missing, empty or has no match.
        /// </summary>
        public ordInf findLast(int seq)
        {
            if (mLast != null && mLast.Count > 0)
            {
                foreach (ordInf o in mLast)
                {
                    if (o.SEQ == seq)
                        return o;
                }
            }
            return null;
        }
        /// <summary>
        /// Same search over the previous list.
        /// </summary>
        public ordInf findPrev(int seq)
        {
            if (mPrev != null && mPrev.Count > 0)
            {
                foreach (ordInf o in mPrev)
                {
                    if (o.SEQ == seq)
                        return o;
                }
            }
            return null;
        }
	}
}
