using System;
using System.Collections.Generic;

namespace alrimex.com
{
	/// <summary>
	/// One order as it travels in the store messages (list items are written as &lt;ordInf&gt;).
	/// SEQ 0 is a waiting call held only in the program.
	/// </summary>
	[Serializable]
	public class ordInf
	{
		public int SEQ;
		public string FROM;
		public string TO;
		public string TOTEL;
		public string CNT;
		public string REG;
		public string DONETIME;
		public string ASTIME;
		public string PICKUPTIME;
		public string CRNAME;
		public string CRHP;
		public string MSG;
		public int ADDRSEQ;
		public int CRNO;
		public int ASSEQ;
		public int PRICE;
		public int PAY;
		public int WAIT;
		public bool DEL;
		public bool CARD;
		public bool PACK;
		public bool PPAY;
		public payState CHARGE;
		public ordState STATE;
		public changeState PICKUP;
		public changeState DELIVERY;
		public bool mOnPay;
		public string mPickupEstm;
		public string mB2B;
		public alrimex.com.cli.externalDest mExtDest;
		public string mGpsSido;
		public string mGpsGuGun;
		public string mGpsDong;
		public string mGpsBunji;
		public string mGpsDetail;
		public double mGstLat;
		public double mGstLon;
		public int mDist;
		public string mNewAddr;
		public int mGsCash;
		public int mStoreCash;
		public List<crMsg> mCrMsg;

		public ordInf() { }

		public ordInf(int seq, string from, string to, int storeSeq, int addrSeq, string menu, string addMenu, string carrier, string guestTel,
			string s1, string s2, string s3, string s4, string s5, string s6, int i1, int i2, int i3, string s7,
			bool onPay, string linkTel, string linkAddr, string linkTo, string linkNick, string code, int manager, int managerList, string showList)
		{
			SEQ = seq;
			FROM = from;
			TO = to;
			ADDRSEQ = addrSeq;
			CRNAME = carrier;
			TOTEL = guestTel;
			mOnPay = onPay;
		}

		/// <summary>
		/// Cash moved between driver and store: the side with the positive balance received it.
		/// </summary>
		public cashState CashState
		{
			get { return mGsCash > 0 ? cashState.fromStoreToGs : (mStoreCash > 0 ? cashState.fromGsToStore : cashState.none); }
		}

		public bool hasCrMsg()
		{
			return mCrMsg != null && mCrMsg.Count > 0;
		}

		public crMsg lastCrMsg()
		{
			return hasCrMsg() ? mCrMsg[mCrMsg.Count - 1] : null;
		}
	}
}
