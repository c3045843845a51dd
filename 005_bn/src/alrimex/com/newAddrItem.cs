/*
 * An address record made of mSiDo, mSiGun, mUbMeon, mDongRi and mDoro parts, with a pay amount and
 * mIsDoro choosing between the road part and the dong part. It converts to and from gpsAddr: a
 * two-word dong is split into mUbMeon and mDongRi, and they are joined again with a space.
 */
using System;
namespace alrimex.com
{
		//
		[Serializable]
		public class newAddrItem
		{
 				//
				public string mSiDo;
				//
				public string mSiGun;
				//
				public string mUbMeon;
				//
				public string  mDongRi ;
				//
				public string  mDoro;
				//
				public int mPay;
				//
				public bool mIsDoro;
				
				//
				public newAddrItem()
				{
				}
				//
				public newAddrItem(string sido,string sigun,string ubmeon,string  dongRi,int pay,bool isDoro) 
				{	
						mSiDo = sido;
						mSiGun = sigun;
						mUbMeon = ubmeon;
						mDongRi = dongRi;
						mPay = pay;
						mIsDoro = isDoro;
				}
				//
				public string  ubDong() {
  				  if (this.mIsDoro ) {
						  // An empty or null mUbMeon is left out, so ("A","B") gives "A B" and
						  // ("","B") gives "B".
						  return (mUbMeon==null||mUbMeon.Length<=0)?mDoro:mUbMeon+" "+mDoro;
  				  }
						return (mUbMeon==null||mUbMeon.Length<=0)?mDongRi:mUbMeon+" "+mDongRi;
				}
				//
				public newAddrItem(gpsAddr addr) {
						// This constructor never sets mDoro, so the result always uses the dong
						// form.
						mPay=0;
						mIsDoro=false;
						if (addr!=null) {
						
								mSiDo = addr.mSido;
								mSiGun = addr.mGugun;
								// Only the first two space-separated tokens are kept: "A B C"
								// gives mUbMeon "A" and mDongRi "B", and drops "C".
								if ( addr.mDong!=null && addr.mDong.IndexOf(' ')>-1  ) {
										String[] toks = addr.mDong.Split(' ');
										if ( toks !=null && toks.Length>1  ) {
												mUbMeon = toks[0];
												mDongRi = toks[1];
										}
										else {
												mDongRi = addr.mDong;
										}
								}
								else {
										mDongRi = addr.mDong;
								}
						}
				}
				//
				public gpsAddr toGpsAddr() {
						String  s;
						if (mIsDoro ){
  				  	  s= (mUbMeon==null||mUbMeon.Length<=0)?mDoro:(mUbMeon+" "+mDoro);
						    return new gpsAddr(mSiDo, mSiGun, s); 
  				  }
						// This is the same join as ubDong, passed to gpsAddr as its third part
						// after mSiDo and mSiGun.
						s=(mUbMeon==null||mUbMeon.Length<=0)?mDongRi:(mUbMeon+" "+mDongRi);
						return new gpsAddr(mSiDo, mSiGun, s);
				}
		}
}
