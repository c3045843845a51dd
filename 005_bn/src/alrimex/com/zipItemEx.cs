/*
 * An address search result with mSido, mSigun, mUbmeon, mDong, mRi, mDoro, mBunji and mBld parts.
 * The constructors that take dong and ri set mIsDoro to false, and the ones that take doro set it
 * to true; each form can also take bunji and bld. ToString joins the parts with spaces.
 */
using System;
namespace alrimex.com
{
		//
		[Serializable]
		public class zipItemEx
		{
				//
				public string mSido;
				//
				public string mSigun;
				//
				public string mUbmeon;
				//
				public string mDong;
				//
				public string mRi;
				//
				public string mDoro;
				//
				public string mBunji;
				//
				public string mBld;
 				//
				public bool mIsDoro ;
				
				//
				public zipItemEx()
				{
				}
				//
				public zipItemEx(string sido,string sigun,string ubmeon,string dong,string ri) 
				{	
						mSido = sido;
						mSigun = sigun;
						mUbmeon = ubmeon;
						mDong = dong;
						mRi = ri;
						mIsDoro = false;
				}
				//
				public zipItemEx(string sido,string sigun,string ubmeon,
						string dong,string ri,
						string bunji,string bld) 
				{	
						mSido = sido;
						mSigun = sigun;
						mUbmeon = ubmeon;
						mDong = dong;
						mRi = ri;
						mBunji = bunji;
						mBld = bld;
						mIsDoro = false;
				}
        //
				public zipItemEx(string sido,string sigun,string ubmeon,
						string doro)
				{	
						mSido = sido;
						mSigun = sigun;
						mUbmeon = ubmeon;
						mDoro = doro;
						mIsDoro = true;
				}
				//
				public zipItemEx(string sido,string sigun,string ubmeon,
						string doro,
						string bunji,string bld) 
				{	
						mSido = sido;
						mSigun = sigun;
						mUbmeon = ubmeon;
						mDoro = doro;
						mBunji = bunji;
						mBld = bld;
						mIsDoro = true;
				}
				//
				public override string ToString() {
						// mSido and mSigun are always written. mUbmeon, mDoro, mBunji and mBld are
						// skipped when empty, and mRi takes the place of mDong when present.
						// Otherwise " "+mDong is written even when mDong is null, so a road item
						// gives "S G  R 12" with a doubled space. mIsDoro is not consulted.
						return mSido+" "+mSigun+((mUbmeon==null||mUbmeon.Length<=0)?"":(" "+mUbmeon))
						+((mRi!=null&&mRi.Length>0)?(" "+mRi):(" "+mDong))
						+((mDoro!=null&&mDoro.Length>0)?(" "+mDoro):"")
						+((mBunji!=null&&mBunji.Length>0)?(" "+mBunji):"")
						+((mBld!=null&&mBld.Length>0)?(" "+mBld):"")
						;
				} 
		}
}
