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
	public class srEstmOrd : srData
	{
		[XmlAttribute] public int			mPage;
		[XmlAttribute] public int			mCpp;
		public int							mTotal;
		public int							mPaySum = 0;
		public List<ordInf>					mItem = new List<ordInf>();

		public srEstmOrd() {
			dataType = snType.ESTM_ORD;
		}
	}

	/// <summary>
	/// Config list with its own read cursor; Idx is private and so not serialized, and a received
	/// copy starts at 0.
	/// </summary>
	[Serializable]
	public class srCfg : srData
	{
		public const int TYPE = 25;
		int Idx = 0;
		public List<cfgItem>				Items = new List<cfgItem>();

		public srCfg() { dataType = snType.CFG; }

		public void add(cfgItem item) {
			Items.Add(item);
		}

		/// <summary>
		/// Returns null at the end; rewind() has to be called before a second pass.
		/// </summary>
		public cfgItem next() {
			if (Items != null && Idx < Items.Count)
				return Items[Idx++];
			return null;
		}

		public void rewind() {
			Idx = 0;
		}
	}

	//
	//   client->server
	//
	[Serializable]
	public class snIe : snData
	{
		public string						Start;
		public string						End;

		public snIe() {
			dataType = snType.RCV_IE;
		}

		public snIe(string start, string end) {
			dataType = snType.RCV_IE;
			Start = start;
			End = end;
		}
	}

	//--- 정산조회
	[Serializable]
	public class snEstmPay : snData
	{
		[XmlAttribute] public int			mPage;
		[XmlAttribute] public int			mCpp;
		public string						mStart;
		public string						mEnd;
		/// <summary>
		/// Expected values are WAIT, DONE or ALL.
		/// </summary>
		public string						mType;		// WAIT, DONE, ALL

		public snEstmPay() {
			dataType = snType.ESTM_PAY;
		}

		public snEstmPay(int page, int cpp, string start, string end, string type) {
			dataType = snType.ESTM_PAY;
			mPage = page;
			mCpp = cpp;
			mStart = start;
			mEnd = end;
			mType = type;
		}
	}

		/// <summary>
		/// Carries the whole edited order as its new state.
		/// </summary>
		public class snEditReq : snData
		{
			public ordInf							mNew;
			public snEditReq()
			{
				dataType = snType.EDIT_ORD;
			}
			public snEditReq(ordInf o) : this()
			{
				mNew = o;
			}
		}
	}
