/*
 * Message tagged PICKUP that pairs an order sequence number with its pickup time string.
 */
namespace bn.srv{
using System;

[Serializable]
public class brPickup : brData {
	public int mOrd;
	public String mPickupTime;

	public brPickup(){ dataType=bnType.PICKUP; }
	public brPickup(int ordSeq, String pickupTime){
		dataType=bnType.PICKUP;
		mOrd=ordSeq;
		mPickupTime=pickupTime;
		}
	}
}
