/*
 * Serializable record of two strings, an integer amount and a comment string; the empty
 * constructor leaves all four null or zero for serializers that need to create it before filling
 * fields.
 */
using System;
using System.Xml.Serialization;
using alrimex.com;

using System.Net.Mail;

namespace alrimex.com
{
	[Serializable]
	public class lkiGsCharge
	{
		public string								Reg;
		public string								Name;
		public int									Much;
		public string								Cmt;

		public lkiGsCharge()
		{
		}

		public lkiGsCharge(string reg, string name, int much, string cmt)
		{
			Reg = reg;
			Name = name;
			Much = much;
			Cmt = cmt;
		}
	}
}  // namespace nn.com
