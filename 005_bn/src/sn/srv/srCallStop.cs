using System;

namespace sn.srv
{
	//
	[Serializable]
	public class srCallStop:srData
	{
		//
		public bool mStop;
		//
		public string mMsg;
		
		//
		public srCallStop()
		{
      // Both constructors set reply code 43 so that a deserialized copy keeps it.
      dataType = 43;
		}

		//
		public srCallStop(bool stop,string msg) {
      dataType = 43;
      mStop = stop;
      mMsg = msg;
		}
   
}
}
