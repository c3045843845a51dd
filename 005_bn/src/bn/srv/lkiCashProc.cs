/*
 * Serializable cash processing record holding reg text, a store name and sequence, an order
 * number, an amount and a comment. The parameterless constructor leaves every field at its
 * default; the other sets all six fields from its arguments.
 */
using System;

namespace bn.srv
{
	//--------------------------------------------------------------   로컬 재정의

	[Serializable]
	public class lkiCashProc
	{
		public string Reg;
		public string StoreName;
		public string StoreSeq;
		public int Ord;
		public int Much;
		public string Cmt;

		public lkiCashProc() { }

		public lkiCashProc(string reg, string storeName, string storeSeq, int ord, int much, string cmt)
		{
			Reg = reg;
			StoreName = storeName;
			StoreSeq = storeSeq;
			Much = much;
			Cmt = cmt;
			Ord = ord;
		}
	}

	//--------------------------------------------------------------
}
