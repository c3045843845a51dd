/*
 * Edit request typed snType.EDITREQ; the order constructor chains to this() to set that type.
 */
using alrimex.com;

namespace sn.srv
{
	public class snEditReq : snData
	{
		public ordInf							mNew;
		public snEditReq()
		{
			dataType = snType.EDITREQ;
		}
		public snEditReq(ordInf o) : this()
		{
			mNew = o;
		}
	}
}
