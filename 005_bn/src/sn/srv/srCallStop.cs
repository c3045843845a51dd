/*
 * A reply carrying a stop flag and a message, with the same two fields as bnCallStop. Both
 * constructors set snType.CALLSTOP.
 */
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
      dataType = snType.CALLSTOP;
		}

		//
		public srCallStop(bool stop,string msg) {
      dataType = snType.CALLSTOP;
      mStop = stop;
      mMsg = msg;
		}
   
}
}
