using System;
using System.Collections.Generic;
using alrimex.com;
using System.Xml.Serialization;

namespace sn.srv
{
	//
	//   server->client
	//
	[Serializable]
	public class srStoreInf : srData
	{
		public string						mTel;
		public string						mHp;
		public string						mAddr;
		public string						mHome;

		public srStoreInf() { dataType = snType.STORE_INFO; }

		public srStoreInf(string tel, string hp, string addr, string home) {
			dataType = snType.STORE_INFO;
			mTel = tel;
			mHp = hp;
			mAddr = addr;
			mHome = home;
		}
	}

	[Serializable]
	public class srOverArea : srData
	{
		/// <summary>
		/// Null until the first add(); hasItem() covers both the null and the empty case.
		/// </summary>
		public List<overArea>				mList;

		public srOverArea() {
			dataType = snType.OVERAREA;
		}

		public void add(overArea oa)
		{
			if (mList == null)
				mList = new List<overArea>();
			mList.Add(oa);
		}

		public bool hasItem()
		{
			return mList != null && mList.Count > 0;
		}
	}

	[Serializable]
	public class srCrMsg : srData
	{
		public const int TYPE = 29;
		public int							mOrder;
		public crMsg						mMsg;

		public srCrMsg() {
			dataType = snType.CR_MSG;
		}
		public srCrMsg(int order, crMsg msg) {
			dataType = snType.CR_MSG;
			mOrder = order;
			mMsg = msg;
		}
	}
}
