using System;

namespace sn.srv
{
	//
	//   client->server
	//
	[Serializable]
	public class snIe : snData
	{
		public string						Start;
		public string						End;

		public snIe() {
			dataType = snType.RCV_IE;
		}

		public snIe(string start, string end) {
			dataType = snType.RCV_IE;
			Start = start;
			End = end;
		}
	}
}
