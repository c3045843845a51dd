/*
 * ESTMSALARYINOUT request carrying an amount, a type string, a comment and an optional list of int
 * ids. The parameterized constructors set the type tag by chaining to this(). A null or empty
 * array leaves mGs null, and addGs creates the list when it is first needed.
 */
using System;
using System.Collections.Generic;
using alrimex.com;

namespace bn.srv
{
	[Serializable]
	public class bnEstmSalaryInOut : bnData
	{
		public List<int> mGs;
		public int mMuch;
		public string mType;
		public string mCmt;

		public bnEstmSalaryInOut ()
		{
			dataType = bnType.ESTMSALARYINOUT;
		}

		public bnEstmSalaryInOut(int much, string type, string cmt)
			: this()
		{
			mMuch = much;
			mType = type;
			mCmt = cmt;
		}

		public bnEstmSalaryInOut(int [] gs, int much, string type, string cmt)
			: this()
		{
			if(gs != null && gs.Length > 0)
			{
				mGs = new List<int>();
				foreach(int g in gs)
				{
					mGs.Add(g);
				}
			}
			mMuch = much;
			mType = type;
			mCmt = cmt;
		}

		public void addGs(int g)
		{
			if(mGs == null)
			{
				mGs = new List<int>();
			}
			mGs.Add(g);
		}
	}
}
