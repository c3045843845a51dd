namespace bn.srv{
using System;

[Serializable]
public class brGetPpay : brData{
	public String mStore;	// Store Seq
	public String mStoreName;	// Store Name
	public String mBizId;
	public String mPapId;
	public String mKey;					// Response string data. to connect with Page.
	public String mValue;		// grID, bizcheck


	public brGetPpay(){ dataType=bnType.PPAYGET; }
	public brGetPpay(String store, String storeName, String bizId, String papId, String key, String val){
		dataType=bnType.PPAYGET;
		mStore=store;
		mStoreName=storeName;
		mBizId=bizId;
		mPapId=papId;
		mKey=key;
		mValue=val;
		}
	}
}
