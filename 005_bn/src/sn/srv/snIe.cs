/*
 * Message typed snType.IEREG carrying a start text and an end text, set by the two-argument
 * constructor.
 */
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
			dataType = snType.IEREG;
		}

		public snIe(string start, string end) {
			dataType = snType.IEREG;
			Start = start;
			End = end;
		}
	}
}
