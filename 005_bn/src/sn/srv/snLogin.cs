using System;

namespace sn.srv
{
	/// <summary>
	/// The store's first message on a new connection (code 1); the server replies with srLogin.
	/// </summary>
	[Serializable]
	public class snLogin : snData
	{
		public string mID;
		public string mPW;
		public string mKey;

		public snLogin()
		{
			dataType = snType.LOGIN;
		}
		public snLogin(string id, string pw, string cliKey)
		{
			dataType = snType.LOGIN;
			mID = id;
			mPW = pw;
			mKey = cliKey;
		}
	}
}
