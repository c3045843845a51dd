/*
 * GSTPAY message carrying a payState, an order number, a tel string and an int price.
 */
using System;
using alrimex.com;

namespace sn.srv
{
	[Serializable]
	public class srGstPay : srData
	{
		public const int TYPE = 20;
		public payState Stat;
		public int Ord;
		public string mTel;
		public int Price;

		public srGstPay()
		{
			dataType = snType.GSTPAY;
		}
		public srGstPay(payState stat, int order, string tel, int price)
		{
			dataType = snType.GSTPAY;
			Stat = stat;
			Ord = order;
			mTel = tel;
			Price = price;
		}
	}
}
