/*
 * A request with a number, a store and a start and end range. Its code comes from the caller, so
 * the empty constructor leaves dataType at 0 until XML sets it.
 */
using System;
using System.Xml.Serialization;

namespace bn.srv
{
	//
	[Serializable]
	public class bnIe:bnData {
	  public int Gs;
	  public String  Store;
	  public String  Start;
	  public String  End;
 		
		//
		public bnIe() {
		}
		//
		public bnIe(int type,String start,String end,int gs,String store) {
		  dataType = type;
		  Start = start;
		  End = end;
		  Gs = gs;
		  Store = store;
		}
 	}
}                
