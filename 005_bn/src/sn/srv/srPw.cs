/*
 * Password reply typed snType.PW carrying a success flag and a message.
 */
using System;

namespace sn.srv
{
	[Serializable]
	public class srPw : srData
	{
		public bool							Suc;
		public string						Msg;

		public srPw() { dataType = snType.PW; }

		public srPw(bool suc, string msg) {
			dataType = snType.PW;
			Suc = suc;
			Msg = msg;
		}
	}
}
