/*
 * Request classes that each set their own bnType code in the constructor; bnCrCfg is the only one
 * that adds a field. bnZipSearch inherits bnZipSearch2's keyword. Its constructor runs after the
 * base constructor, so ZIPSEARCH overwrites ZIPSEARCH2.
 */
using System;
using alrimex.com;

namespace bn.srv
{
	// Requests named by bnData.getType; each carries its code.
	[Serializable] public class bnAgentReg : bnData { public bnAgentReg() { dataType = bnType.AGENTREG; } }
	[Serializable] public class bnAgentList : bnData { public bnAgentList() { dataType = bnType.AGENTLIST; } }
	[Serializable] public class bnAddrList : bnData { public bnAddrList() { dataType = bnType.ADDRLIST; } }
	[Serializable] public class bnSu : bnData { public bnSu() { dataType = bnType.SU; } }
	[Serializable] public class bnWriteNotice : bnData { public bnWriteNotice() { dataType = bnType.NOTICEWRITE; } }
	[Serializable] public class bnRegOrder : bnData { public bnRegOrder() { dataType = bnType.REGORDER; } }
	[Serializable] public class bnCrCfg : bnData { public crCfgType mType; public bnCrCfg() { dataType = bnType.CRCFG; } }
	[Serializable] public class bnAddPay : bnData { public bnAddPay() { dataType = bnType.ADDPAY; } }
	// Same keyword search as bnZipSearch2, under 1066.
	[Serializable] public class bnZipSearch : bnZipSearch2 { public bnZipSearch() { dataType = bnType.ZIPSEARCH; } }
	[Serializable] public class bnHelper : bnData { public bnHelper() { dataType = bnType.HELPERLIST; } }
}
