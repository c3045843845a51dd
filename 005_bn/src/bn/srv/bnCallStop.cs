namespace bn.srv
{
	//
	public class bnCallStop:bnData
	{
		//
		public bool mStop;
		//
		public string mMsg;
		
			//
			public bnCallStop() {
					// Code 1098, which the type table maps back to this class.
					dataType = bnType.CALLSTOP;
			}
			//
			public bnCallStop(bool callStop,string msg) {
					dataType = bnType.CALLSTOP;
					mStop = callStop;
					mMsg = msg;
			}
	}
}
