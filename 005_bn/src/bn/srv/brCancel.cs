namespace bn.srv{
using System;

[Serializable]
public class brCancel : brData{
	public int mOrder;
	public brCancel(int order){ dataType=1004; mOrder = order; }
	public brCancel(){ dataType=1004; }
	}
}
