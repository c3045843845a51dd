/*
 * Holds serializable display settings: colors for several categories, a list configuration entry,
 * and a set of caption strings. Each color is kept as a Color field with an int property that
 * converts it to and from a packed ARGB value, so it can be stored as a plain number. Color.Empty
 * reads back as 0, but writing 0 gives transparent black, which is not equal to Color.Empty.
 */
namespace stm
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
	[Serializable]
    public class ColorInfo
    {
        public Color mReg = Color.Empty;
        public int Reg
        {
            get { return mReg.ToArgb(); }
            set { mReg = Color.FromArgb(value); }
        }
        public Color mComplete = Color.Empty;
        public int Complete
        {
            get { return mComplete.ToArgb(); }
			set { mComplete = Color.FromArgb(value); }
        }
        public Color mDelivery = Color.Empty;
        public int Delivery
        {
            get { return mDelivery.ToArgb(); }
			set { mDelivery = Color.FromArgb(value); }
        }
        public Color mCancel = Color.Empty;
        public int Cancel
        {
            get { return mCancel.ToArgb(); }
            set { mCancel = Color.FromArgb(value); }
        }
        public Color mEtc = Color.Empty;
        public int Etc
        {
            get { return mEtc.ToArgb(); }
            set { mEtc = Color.FromArgb(value); }
        }
        /// <summary>
        /// Alpha comes first: opaque, with red 0xFF, green 0xFF and blue 0x84, a pale yellow.
        /// </summary>
        public Color mPickup = Color.FromArgb(0xFF, 0xFF, 0xFF, 0x84);
        public int Pickup
        {
            get { return mPickup.ToArgb(); }
            set { mPickup = Color.FromArgb(value); }
        }
        public Color mToCard = Color.Blue;
        public int ToCard
        {
            get { return mToCard.ToArgb(); }
            set { mToCard = Color.FromArgb(value); }
        }
        /// <summary>
        /// Opaque, with red 0x73 and no green or blue, a dark red.
        /// </summary>
        public Color mToCash = Color.FromArgb(0xFF, 0x73, 0, 0);
        public int ToCash
        {
            get { return mToCash.ToArgb(); }
            set { mToCash = Color.FromArgb(value); }
        }
    }
	[Serializable]
    public class ListCfgItem
    {
        public int mId = 0;
        public List<int> mColumn = new List<int>();
        /// <summary>
        /// Leaves mId at 0 and mColumn empty.
        /// </summary>
        public ListCfgItem() {}
        public ListCfgItem(int id)
        {
            mId = id;
        }
    }
	[Serializable]
    public class Strings
    {
        public string CashProcToGs = "캐쉬출금";
        public string CashProcToStore = "캐쉬입금";
        public string CashProcTitle = "캐쉬입출금 처리";
        public string CashProcInTitle = "캐쉬입금";
        public string CashProcOutTitle = "캐쉬출금";
    }
}
