/*
 * Message tagged STORELIST that holds one page of storeInf records along with a page number and
 * total.
 */
namespace bn.srv{
using System.Collections.Generic;

public class brStoreList : brData{

	public List<alrimex.com.storeInf> mStore;
	public int mPage=1;
	public int mTotal=0;

	int mAddrIdx=0;
	public brStoreList(int page, int total){
		dataType=bnType.STORELIST;
		mPage=page;
		mTotal=total;
		}
	public void add(alrimex.com.storeInf o){
		if(mStore==null) mStore=new List<alrimex.com.storeInf>();
		mStore.Add(o);
		}

	/// <summary>
	/// Works as a cursor over mStore: with two items added, next gives the first, then the second,
	/// then null until reset.
	/// </summary>
	public alrimex.com.storeInf next(){
		if(mStore!=null && mStore.Count>mAddrIdx)
			return mStore[mAddrIdx++];
		return null;
		}
	public void reset(){
		mAddrIdx=0;
		}

	public brStoreList(){
		dataType=bnType.STORELIST;
		}
	}
}
