/*
 * Serializable snData typed snType.NEW that carries one order: the address sequence, destination,
 * contact and phone, payment flags, price, the five mGps address parts, a new-style address, guest
 * coordinates, distance, distance pay and a B2B field. The parameterless constructor sets only the
 * type.
 */
using System;

namespace sn.srv
{
	/// <summary>
	/// New order from the store (code 2); the server answers with srNew.
	/// </summary>
	[Serializable]
	public class snNew : snData
	{
		public int mAddrSeq;
		public string mTo;
		public string mCnt;
		public string mTel;
		public bool mCard;
		public string mMsg;
		public bool mPack;
		public int mPrice;
		public bool mPPay;
		public string mGpsSido;
		public string mGpsGuGun;
		public string mGpsDong;
		public string mGpsBunji;
		public string mGpsDetail;
		public string mNewAddr;
		public double mGstLat;
		public double mGstLon;
		/// <summary>
		/// mDist and mDistPay are plain ints, copied as given with no check or conversion.
		/// </summary>
		public int mDist;
		public int mDistPay;
		public bool mOnPay;
		public string mB2B;
		/// <summary>
		/// mSellNo is not a constructor argument, so it stays 0 unless a caller assigns it after
		/// construction.
		/// </summary>
		public int mSellNo;

		public snNew()
		{
			dataType = snType.NEW;
		}
		public snNew(int addrSeq, string to, string cnt, string tel, bool card, string msg, bool pack, int price, bool ppay,
			string sido, string gugun, string dong, string bunji, string detail, string newAddr,
			double lat, double lon, int dist, int distPay, bool onPay, string b2b)
		{
			dataType = snType.NEW;
			mAddrSeq = addrSeq;
			mTo = to;
			mCnt = cnt;
			mTel = tel;
			mCard = card;
			mMsg = msg;
			mPack = pack;
			mPrice = price;
			mPPay = ppay;
			mGpsSido = sido;
			mGpsGuGun = gugun;
			mGpsDong = dong;
			mGpsBunji = bunji;
			mGpsDetail = detail;
			mNewAddr = newAddr;
			mGstLat = lat;
			mGstLon = lon;
			mDist = dist;
			mDistPay = distPay;
			mOnPay = onPay;
			mB2B = b2b;
		}
	}
}
