using System;

namespace bn.srv
{
	[Serializable]
	public class brGsReg : brData					// GS가 자가등록시
	{
		public string						mId;		// 등록요청한 아이디
		public string						mName;		// 실제 라이더 이름
		public string						mRegNo;		// 신고번호
		public string						mMsg;		// 오류 또는 제한메시지 
		public bool							mModify;	// 수정인가
		public bool							mResult = false;// 성공 여부

		public brGsReg(bool suc, string regNo, string msg, string tryId, string name, bool modify)
		{
			dataType = bnType.GSREG;
			mResult = suc;
			mId = tryId;
			mName = name;
			mRegNo = regNo;
			mMsg = msg;
			mModify = modify;
		}

		public brGsReg()
		{
			dataType = bnType.GSREG;
		}
	}
}
