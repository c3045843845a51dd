using System;
using System.Xml.Serialization;

namespace bn.srv
{
 	[Serializable]
	public class bnIeSum:bnData {
	  	public String  Start;
	  	public String  End;
	
		
	
		//
		public bnIeSum() {
  		// Code 1046, which the type table maps back to this class.
  		dataType = bnType.IESUMMARY;
		}

		//
		public bnIeSum(
			//
			String strStart,
			String strEnd
		) 
		{	
  			dataType = bnType.IESUMMARY;
			Start = strStart;
			End = strEnd;
		}
	}
}
