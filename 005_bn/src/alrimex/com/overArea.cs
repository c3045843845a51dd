/*
 * Describes an area that carries an extra pay amount. The area is defined in one of four ways:
 * administrative address parts, a road with start and end, four longitude/latitude corners, or a
 * named polygon string.
 */
namespace alrimex.com{
using System;

[Serializable]
public class overArea{
	public String mSido;
	public String mGugun;
	public String mUbmeon;
	public String mDong;
	public String mDoro;
	public String mRi;
	public String mStart;
	public String mEnd;
	public double mLon1,mLat1;
	public double mLon2,mLat2;
	public double mLon3,mLat3;
	public double mLon4,mLat4;
	public long mPay;	// Additional pay
	public bool mIsDoro;
	public bool mFix;	// 고정 여부.
	public String mPolygon;
	public String mPolygonName;

	public overArea(){}
	public overArea(String sido, String gugun, String ubmeon, String dong,String ri
                            , String start, String end
                            , long pay, bool fix){
			mSido=sido;
			mGugun=gugun;
			mUbmeon=ubmeon;
			mDong=dong;
			mRi = ri;
			mStart=start;
			mEnd=end;
			mPay=pay;
			mIsDoro=false;
			mFix=fix;
			mLon1=mLat1=mLon2=mLat2=mLon3=mLat3=mLon4=mLat4=0;
		}
	public overArea(String sido, String gugun, String ubmeon, String doro
			, String start, String end, bool isDoro
			, long pay, bool fix){
			mSido=sido;
			mGugun=gugun;
			mUbmeon=ubmeon;	// 읍면동
			mDoro=doro;
			mStart=start;
			mEnd=end;
			mPay=pay;
			mIsDoro=isDoro;		// true: 내 길, false: 상대 길
			mFix=fix;
			mLon1=mLat1=mLon2=mLat2=mLon3=mLat3=mLon4=mLat4=0;
		}
	public overArea(double lon1, double lat1, double lon2, double lat2
			, double lon3, double lat3, double lon4, double lat4, long pay
			, bool fix){
			mLon1=lon1; mLat1=lat1;
			mLon2=lon2; mLat2=lat2;
			mLon3=lon3; mLat3=lat3;
			mLon4=lon4; mLat4=lat4;
			mPay=pay;
			mIsDoro = false;
			mFix=fix;
		}
	public overArea(String polygon, String polygonName, long pay, bool fix){
		mPolygon=polygon;
		mPay=pay;
		mIsDoro = false;
		mFix = fix;
		mPolygonName = polygonName;
		}

	/// <summary>
	/// A polygon area returns its name. Otherwise the non-null address parts are joined with single
	/// spaces: sido "A" and dong "B", with the rest null, gives "A B". A null sido leaves a leading
	/// space, so gugun "C" alone gives " C".
	/// </summary>
	public String toDongRiAddr(){
		if(mPolygon!=null){
			return mPolygonName;
			}
		return (mSido==null?"":mSido) + (mGugun==null?"": " " + mGugun) + 
			(mUbmeon==null?"":" "+mUbmeon) +
			(mDong==null? "": " "+mDong) + (mDoro==null?"":" "+mDoro) +
			(mRi==null?"": " "+mRi);
		}
	}
}
