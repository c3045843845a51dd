/*
 * Integer codes for editable item kinds, with DLPAY as 1 and PRICE as 2.
 */
namespace alrimex.com
{
	public class editItemDef
	{
		public const int DLPAY = 1;
		public const int PRICE = 2;
	}
}
