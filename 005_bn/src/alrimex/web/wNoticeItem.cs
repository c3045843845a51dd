/*
 * Notice display settings: an address string, width and height, a mobile flag and an integer
 * priority.
 */
using System;

namespace alrimex.web {
	[Serializable]
	public class wNoticeItem {
		public string url;
		public int width;
		public int height;
		public bool ismobile;
		public int priority;

		public wNoticeItem() {
		}
	}
}
