using System;
using System.Xml.Serialization;

namespace bn.srv {
	//
	[Serializable]
	public class bnOverAreaGroup2:bnData
	{
		//
		public bnOverAreaGroup2() {
			// Code 1095, which the type table maps back to this class.
			dataType = bnType.OVERAREAGROUP2;
		}
		
	}
}
