/*
 * Serializable holder of a store's card-payment details. The full constructor copies its fifteen
 * arguments into the fields in declaration order, with rcptor going to mReceiptor. The
 * parameterless constructor leaves every field null, for example for a serializer that fills them
 * afterwards.
 */
using System;

namespace alrimex.com
{
	[Serializable]
	public class cardInfo
	{
		public string mStoreName;
		public string mBizId;
		public string mCeo;
		public string mCeoId;
		public string mTel;
		public string mHp;
		public string mAddr;
		public string mProd;
		public string mVan;
		public string mCat;
		public string mVan2;
		public string mCat2;
		public string mBank;
		public string mBankNote;
		public string mReceiptor;

		public cardInfo() { }
		public cardInfo(
			string storeName,
			string bizId,
			string ceo,
			string ceoId,
			string tel,
			string hp,
			string addr,
			string prod,
			string van,
			string cat,
			string van2,
			string cat2,
			string bank,
			string bankNote,
			string rcptor)
		{
			mStoreName = storeName;
			mBizId = bizId;
			mCeo = ceo;
			mCeoId = ceoId;
			mTel = tel;
			mHp = hp;
			mAddr = addr;
			mProd = prod;
			mVan = van;
			mCat = cat;
			mVan2 = van2;
			mCat2 = cat2;
			mBank = bank;
			mBankNote = bankNote;
			mReceiptor = rcptor;
		}
	}
}
