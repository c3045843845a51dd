/*
 * OVERAREAGROUP request with no payload beyond its type tag.
 */
using System;
using alrimex.com;

namespace bn.srv
{
	[Serializable]
	public class bnOverAreaGroup : bnData
	{
		public bnOverAreaGroup ()
		{
			dataType = bnType.OVERAREAGROUP;
		}
	}
}
