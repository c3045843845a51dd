using System;
using System.Collections.Generic;
using alrimex.com;

namespace bn.srv
{
	// Replies named by brData.desr; each carries its code.
	[Serializable] public class brAgentReg : brData { public brAgentReg() { dataType = bnType.AGENTREG; } }
	// Same reply as brGsCharge (the requests bnAgentCharge and bnGsCharge have the same fields).
	[Serializable] public class brAgentCharge : brGsCharge { public brAgentCharge() { dataType = bnType.AGENTCHARGE; } }
	[Serializable] public class brAddrList : brData { public brAddrList() { dataType = bnType.ADDRLIST; } }
	[Serializable] public class brRegOrder : brData { public brRegOrder() { dataType = bnType.REGORDER; } }
	[Serializable] public class brStoreState : brData { public brStoreState() { dataType = bnType.STORESTATE; } }
	[Serializable] public class brStoreAddr : brData { public brStoreAddr() { dataType = bnType.STOREADDR; } }
	// Answers both 1047 and 1048; the parsed dataType tells which.
	[Serializable] public class brIe : brData { public brIe() { dataType = bnType.IEGSREQ; } }
	[Serializable] public class brGstPay : brData { public brGstPay() { dataType = bnType.GSTPAY; } }
	[Serializable] public class brAlive : brData { public brAlive() { dataType = bnType.ALIVE; } }
	[Serializable] public class brGsState : brData { public List<gsState> mGsState; public brGsState() { dataType = bnType.GSSTATE; } }
	[Serializable] public class brDistPay : brData { public brDistPay() { dataType = bnType.DISTPAY; } }
	// Same address list as brZipSearch, under 1071.
	[Serializable] public class brZipSearch2 : brZipSearch { public brZipSearch2() { dataType = bnType.ZIPSEARCH2; } }
	[Serializable] public class brDistPayGroup : brData { public brDistPayGroup() { dataType = bnType.DISTPAYGROUP; } }
	[Serializable] public class brCmStore : brData { public brCmStore() { dataType = bnType.CMSTORE; } }
	[Serializable] public class brIfmMsg : brData { public ifmMsg mMsg; public brIfmMsg() { dataType = bnType.IFMMSG; } }
	[Serializable] public class brOverArea : brData { public brOverArea() { dataType = bnType.OVERAREA; } }
	// Reply to bnEstmPrepay(bool isSummary): summary rows or detail rows.
	[Serializable] public class brEstmSalary : brData {
		public List<estmSalarySummary> mSummaryData;
		public List<estmSalaryItem> mData;
		public brEstmSalary() { dataType = bnType.ESTMSALARY; }
	}
}
