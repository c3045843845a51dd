using System;
using System.Xml.Serialization;

namespace bn.srv {
	//
	[Serializable]
	public class bnOverAreaGroup2:bnData
	{
		//
		public bnOverAreaGroup2() {
			// Code 1095 is not in the type table. The class name differs from the file name.
			dataType = 1095;
		}
		
	}
}
