/*
 * Order list request typed snType.ORDLIST; it has no fields beyond dataType.
 */
using System;

namespace sn.srv
{
	[Serializable]
	public class snOrdList : snData
	{
		public snOrdList() {
			dataType = snType.ORDLIST;
		}
	}
}
