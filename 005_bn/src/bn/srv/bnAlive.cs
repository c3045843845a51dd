/*
 * Keep-alive request carrying an integer key; both constructors set the ALIVE type.
 */
using System;

namespace bn.srv
{
	[Serializable]
	public class bnAlive : bnData
	{
		public int							mKey;

		public bnAlive() { dataType = bnType.ALIVE; }

		public bnAlive(int key) {
			dataType = bnType.ALIVE;
			mKey = key;
		}
	}
}
