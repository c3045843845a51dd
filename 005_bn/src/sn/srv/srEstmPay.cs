/*
 * Paged settlement reply typed snType.ESTMPAY, with page fields as XML attributes, a total, out
 * and in sums starting at 0, and estmPay items.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using alrimex.com;
namespace sn.srv{
	[Serializable]public class srEstmPay:srData{
		[XmlAttribute]public int mPage;
		[XmlAttribute]public int mCpp;
		public int mTotal;
		public int mOut = 0;
		public int mIn = 0;
		public List<estmPay> mItem = new List<estmPay>();

        public srEstmPay(){
            dataType = snType.ESTMPAY;
        }
	}
}
