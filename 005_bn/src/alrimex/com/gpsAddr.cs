using System;

namespace alrimex.com
{
	/// <summary>
	/// A delivery area (province, district, dong); the same shape as zipItem, kept under its own
	/// name because list items are written with the class name.
	/// </summary>
	[Serializable]
	public class gpsAddr : zipItem
	{
		public gpsAddr() { }

		public gpsAddr(string sido, string gugun, string dong) : base(sido, gugun, dong) { }
	}
}
