/*
 * Serializable area name made of province, district and dong parts.
 */
using System;

namespace alrimex.com
{
	[Serializable]
	public class zipItem
	{
		public string						mSido;
		public string						mGugun;
		public string						mDong;

		public zipItem() { }

		public zipItem(string sido, string gugun, string dong)
		{
			mSido = sido;
			mGugun = gugun;
			mDong = dong;
		}

		public override string ToString ()
		{
			// Joins the parts with single spaces; a null part adds nothing, so "A", "B" and null
			// give "A B ".
			return mSido + " " + mGugun + " " + mDong;
		}
	}
}
