using System;
using System.Collections.Generic;
using alrimex.com;
using System.Xml.Serialization;

namespace sn.srv
{
	[Serializable]
	public class srUsageAgree : srData
	{
		public bool mIsAgree;

		public srUsageAgree() { dataType = snType.USAGE_AGREE; }
		public srUsageAgree(bool isAgree) { dataType = snType.USAGE_AGREE; mIsAgree = isAgree; }
	}

	[Serializable]
	public class srStateInfo : srData
	{
		public const int TYPE = 31;
		/// <summary>
		/// Never initialized here, so it can arrive null.
		/// </summary>
		public List<ofcStateItem>			mState;

		public srStateInfo()
		{
			dataType = snType.OFC_STATE;
		}
	}

	[Serializable]
	public class srPw : srData
	{
		public bool							Suc;
		public string						Msg;

		public srPw() { dataType = snType.MSG_PW; }

		public srPw(bool suc, string msg) {
			dataType = snType.MSG_PW;
			Suc = suc;
			Msg = msg;
		}
	}

	/// <summary>
	/// Price is in the same int units as the other money fields.
	/// </summary>
	[Serializable]
	public class snPpayReq : snData
	{
		public int Ord;
		public string		Tel;
		public int				Price;

		public snPpayReq() { dataType = snType.PPAY_REQ; }

		public snPpayReq(int ord, string tel, int price) {
			dataType = snType.PPAY_REQ;
			Ord = ord;
			Tel = tel;
			Price = price;
		}
	}

	[Serializable]
	public class snOrdList : snData
	{
		public snOrdList() {
			dataType = snType.SND_OLIST;
		}
	}
}
