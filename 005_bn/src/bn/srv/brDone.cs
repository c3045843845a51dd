/*
 * Message tagged DONE that carries the finished order's ordInf.
 */
namespace bn.srv{
using alrimex.com;

public class brDone : brData {

	public ordInf mOrder;
	public brDone(ordInf doneOrder){
		dataType=bnType.DONE;
		mOrder = doneOrder;
		}
	public brDone(){ dataType=bnType.DONE; }
	}
}
