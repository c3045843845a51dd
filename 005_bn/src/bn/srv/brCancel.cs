/*
 * Message tagged CANCEL that carries one order number.
 */
namespace bn.srv{
using System;

[Serializable]
public class brCancel : brData{
	public int mOrder;
	public brCancel(int order){ dataType=bnType.CANCEL; mOrder = order; }
	public brCancel(){ dataType=bnType.CANCEL; }
	}
}
