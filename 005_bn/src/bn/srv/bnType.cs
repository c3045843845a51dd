/*
 * Integer codes that the bn message classes write into their dataType field to say which kind of
 * message they are. The values run from 1000 to 1099 in declaration order with no gaps or repeats,
 * one per message kind. Some kinds have numbered variants, such as OVERAREA and OVERAREA2 or ESTM,
 * ESTM2 and ESTM3, and these are separate codes rather than flags on one code.
 */
namespace bn.srv {
	/// <summary>
	/// 메시지 종류
	/// </summary>
	public class bnType {
		/// <summary>
		/// These are const fields, so C# copies the numbers into each compiled caller; changing a
		/// value takes effect only where callers are rebuilt, and anything that stored or compares
		/// the old number will no longer match.
		/// </summary>
		public const int LOGIN = 1000;
		public const int NEW = 1001;
		public const int ASSIGN = 1002;
		public const int DONE = 1003;
		public const int CANCEL = 1004;
		public const int ADDR = 1005;
		public const int ORDLIST = 1006;
		public const int STOREREG = 1007;
		public const int STORELIST = 1008;
		public const int GSREG = 1009;
		public const int GSLIST = 1010;
		public const int GSCHARGE = 1011;
		public const int AGENTREG = 1012;
		public const int AGENTLIST = 1013;
		public const int AGENTCHARGE = 1014;
		public const int ADDRREG = 1015;
		public const int ADDRLIST = 1016;
		public const int MANINFO = 1017;
		public const int SUMMARY = 1018;
		public const int SU = 1019;
		public const int NOTICE = 1020;
		public const int NOTICEWRITE = 1021;
		public const int GSCHANGE = 1022;
		public const int GSASSIGN = 1023;
		public const int ORDSTATE = 1024;
		public const int REGORDER = 1025;
		public const int STCHARGE = 1026;
		public const int POLICY = 1027;
		public const int STORESTATE = 1028;
		public const int AGENTORD = 1029;
		public const int ADDRDEL = 1030;
		public const int ASKSHARE = 1031;
		public const int ALLOWSHARE = 1032;
		public const int SHAREFIN = 1033;
		public const int ESTM = 1034;
		public const int STOREADDR = 1035;
		public const int ADDRREG2 = 1036;
		public const int STOREADDRPAY = 1037;
		public const int ADDRPAY = 1038;
		public const int STOREADDRDEL = 1039;
		public const int AGENTDEL = 1040;
		public const int GSDEL = 1041;
		public const int STOREDEL = 1042;
		public const int NOTICELIST = 1043;
		public const int OFMSG = 1044;
		public const int ANSWER = 1045;
		public const int IESUMMARY = 1046;
		public const int IEGSREQ = 1047;
		public const int IESTOREREQ = 1048;
		public const int PW = 1049;
		public const int SHAREOFFICE = 1050;
		public const int GSTPAY = 1051;
		public const int ALIVE = 1052;
		public const int PPAYSET = 1053;
		public const int PPAYGET = 1054;
		public const int SETBIZ = 1055;
		public const int GSSTATE = 1056;
		public const int STCONSTATE = 1057;
		public const int STORECARRIER = 1058;
		public const int PICKUP = 1059;
		public const int OFCSTATE = 1060;
		public const int CFG = 1061;
		public const int CRCFG = 1062;
		public const int ADDPAY = 1063;
		public const int PREPAYLIST = 1064;
		public const int DISTPAY = 1065;
		/// <summary>
		/// ZIPSEARCH, ZIPSEARCH2 at 1071 and ZIPSEARCHEX at 1086 are three distinct codes; a check
		/// against one of them does not match the others.
		/// </summary>
		public const int ZIPSEARCH = 1066;
		public const int STOREAREA = 1067;
		public const int CRLOC = 1068;
		public const int CRLOCREQ = 1069;
		/// <summary>
		/// GSASSIGNCANCEL is the code bnGsAssignCancel sets in both of its constructors.
		/// </summary>
		public const int GSASSIGNCANCEL = 1070;
		public const int ZIPSEARCH2 = 1071;
		public const int CRMSG = 1072;
		public const int DISTPAYGROUP = 1073;
		public const int DISTPAYTBLDEL = 1074;
		public const int CMSTORE = 1075;
		public const int HELPERLIST = 1076;
		public const int SHAREESTM = 1077;
		public const int SHAREORDER = 1078;
		public const int SHARESTATE = 1079;
		public const int SHARELIST = 1080;
		public const int IFMMSG = 1081;
		public const int EDITCALL = 1082;
		public const int OVERAREA = 1083;
		public const int OVERAREAGROUP = 1084;
		public const int OVERAREADEL = 1085;
		public const int ZIPSEARCHEX = 1086;
		public const int LOOKUP = 1087;
		public const int EDITREQ = 1088;
		public const int ESTMSALARY = 1089;
		public const int ESTMPREPAY = 1090;
		public const int ESTMORDLIST = 1091;
		public const int ESTMSALARYINOUT = 1092;
		public const int ESTM2 = 1093;
		public const int OVERAREA2 = 1094;
		public const int OVERAREAGROUP2 = 1095;
		public const int CASHPROC = 1096;
		public const int NOTICEDEL = 1097;
		public const int CALLSTOP = 1098;
		/// <summary>
		/// The highest code; a new kind can take the next free number, 1100, so that existing
		/// numbers stay unchanged.
		/// </summary>
		public const int ESTM3 = 1099;
	}
}
