using System;

namespace alrimex.com
{
	/// <summary>
	/// One saved address of the store (apartment or street), picked from srSelAddr.
	/// </summary>
	[Serializable]
	public class storeAddr
	{
		public int mSeq;
		public string mName;
	}
}
