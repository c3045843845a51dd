using System;

namespace alrimex.com
{
	/// <summary>
	/// One notice row in srNotice.
	/// </summary>
	[Serializable]
	public class noticeItem
	{
	}
}
