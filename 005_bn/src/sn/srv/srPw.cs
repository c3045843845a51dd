using System;

namespace sn.srv
{
	[Serializable]
	public class srPw : srData
	{
		public bool							Suc;
		public string						Msg;

		public srPw() { dataType = snType.MSG_PW; }

		public srPw(bool suc, string msg) {
			dataType = snType.MSG_PW;
			Suc = suc;
			Msg = msg;
		}
	}
}
