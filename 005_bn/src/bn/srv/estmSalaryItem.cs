/*
 * Serializable settlement detail line holding a date, a category, an amount and a comment, all set
 * together by the constructor.
 */
using System;

namespace bn.srv
{
	//--- 정산상세 아이템
	[Serializable]
	public class estmSalaryItem
	{
		public string mDate;
		public string mCat;
		public int mMuch;
		public string mCmt;

		public estmSalaryItem() { }

		public estmSalaryItem(string date, string cat, int much, string cmt){
			mDate = date;
			mCat = cat;
			mMuch = much;
			mCmt = cmt;
		}
	}
}
