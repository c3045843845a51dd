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
					dataType = 1098;
			}
			//
			public bnCallStop(bool callStop,string msg) {
					dataType = 1098;
					mStop = callStop;
					mMsg = msg;
			}
	}
}
