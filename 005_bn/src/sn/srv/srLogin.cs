/*
 * A login reply with a result, a token, names, a time, payment flags and a distribution setting,
 * each defaulting to false or null. The full constructor fills every field except Seq and
 * OfficeName, which stay null unless set later or read from XML.
 */
using System;

namespace sn.srv {
		[Serializable]
		public class srLogin:srData {
				public bool Result = false;
				public string Token = null ;
				public string Seq = null;
				public String OfficeName = null;
				public String Name = null;
				public String Time = null;
				//
				public bool MobilePay=false;
				public bool CardPay=false;
				public bool PrePay=false;
				//
				public string HowDist=null;
				//
				public srLogin( bool suc, String token, String name, String time,  bool mobilePay, bool cardPay, bool prePay ,string howToDist){
				  dataType = snType.LOGIN;
				  Result = suc;
          Token = token;
          Name = name;
          Time = time;
          MobilePay = mobilePay;
          CardPay = cardPay;
				  PrePay = prePay;
				  HowDist = howToDist;
				}
				//
				public srLogin() {
				  dataType = snType.LOGIN;
				}
		}
}
