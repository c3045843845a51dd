using System;
using System.Xml.Serialization;
using System.Security.Cryptography;
using alrimex.util;

namespace alrimex.com
{
	/// <summary>
	/// Configuration key names and their expected values. The strings are stored and shared between
	/// programs, so changing one breaks lookups of existing settings.
	/// </summary>
	public class cfgDefine
	{

		// 카드단말기 TABLE 명시
		public static class Card
		{
			// key
			public const string KEY_CARDTYPE = "card_reader_type";
			// val
			public const string VAL_CARD_PAYJET = "payjet";
			public const string VAL_CARD_SWIPE = "swipe";
			public const string VAL_CARD_PAYAPP = "payapp";
			public const string VAL_CARD_HPAY = "hpay";
			public const string VAL_CARD_MIX = "mix";
		}


		public static class Command
		{
			public const string	CMD_GSFORCE = "cmd_gs_force";					// gs 강제 질문
			public const string	CMD_GSFORCE_REPLY = "cmd_gs_force_ans";			// gs 강제 대답
			public const string	CMD_FORCEMODE = "cmd_ofc_force";				// gs set 강제출동

			public const string CMD_FORCEMODE_REPLY = "cmd_ofc_force_ans";		// gs set 강제출동 대답

			public const string STT_FORCEMODE = "cmd_ofc_forcestate";			// gs 의 강제출동 상태

			public const string CMD_GSASLMIT = "cmd_aslmit";					// 자동배차의 거리 KM 조정
			/// <summary>
			/// Also used as CrPenalty.CRP_CALLSHOW under a different key string; the two are
			/// separate settings.
			/// </summary>
			public const string CMD_CALLSHOW = "cmd_callshow";					// 중복오더 보여줄 숫자
		}

		//신고페널티
		public static class CrPenalty
		{
			public const string CRP_CALLDELAY = "crp_calldelay";
			public const string CRP_CALLSHOW = "crp_callshow";
			public const string CRP_DAYCALL = "crp_daycall";
		}

		//기타
		public static class Etc
		{
			//store
			public const string KEY_DUNCHON = "dunchon";
			public const string VAL_DUNCHON_YES = "Y";
			//gs
			public const string KEY_FORCE = "force";
			public const string VAL_FORCE_YES = "Y";
			//office command
			public const string KEY_CMDRPREFIX = "cmdrpf";
		}

		//gs 
		public static class Gs
		{
			public const string PACKWAIT = "pack_wait";				//포장예정일때 바로 배차안될때까지의 대기시간 설정
			public const string SHOWOFCSTATE = "show_ofcstate";				//gs 서버에서 보낸 ofc 상황
			public const string NOFLING = "nofling";					//gs 강제배차대기에서 flingboard 보여주지 않는다
			public const string HIDEPENALTY = "hide_penalty";					//페널티를 보여주지 않음
			public const string HIDEBUTTONS = "hide_button";					//배송완료,오더취소 숨기
			public const string HIDESTORE = "hide_store";					//스토어 타입 보이지 않음
			public const string GPS_FORCE  = "gps_force";
			public const string SHOW_STORELIST = "show_storelist";		//gs 에게 store 보여줄지 결정
			public const string FLING_DELAY = "fling_delay";
			public const string CANCEL_DONE = "canceldone";
		}

		//office
		public static class Office
		{
			public const string LOGOUT_PREVGS = "logout_prevgs";			//office로그아웃시 gs로그아웃 할것인지
			public const string SHOW_WAITDONE = "waitdone";				//대기건,배송중 보여줄지  정산화면에서
			public const string CANCELTIME = "canceltime";

			public const string ASCANCELTIME = "astimecancel";				// gs준비시 자동 강제출동 취소

			public const string HIDEGSSHAREPREFIX = "hide_gssharepfx";		//gs콜사용률 보 숨기기
			public const string HIDEMGSHAREPREFIX = "hide_mgsharepfx";		//mgs콜사용률 보 숨기기
			public const string GSREMAIN_TOT = "gsremaintot";
			public const string CASHPROCNOASK = "cashprocnoask";			//캐쉬입출금 처리시 확인창 띄우기
			/// <summary>
			/// Value 0 means store view, 1 office view.
			/// </summary>
			public const string SEEMODE = "seemode";                    //관리자의 gs 상태변경 보기 모드(0:스토어,1:오피스)
            public const string SEERELEASE = "seerelease";                    //해제된오더보이기(강제출동)
        }

		//오더관련
		public static class Order
		{
			public const string KEY_LIMITORDER = "limit_order";
		}

		//배차
		public static class Pay
		{
			public const string KEY_DISTPAY = "dist_pay";
			public const string VAL_USE_DISTPAY = "Y";
		}

		//store
		public static class Store
		{
			public const string KEY_GS_DENY = "store_deny";				//gs 강제나 grade 만으로 배차 막기
			public const string KEY_BANKACCOUNT = "bank_account";			//묻지 따지지 않는 입금계좌
			public const string KEY_OVERPAY = "overpay";
			public const string KEY_OVERPAYPS = "overpayps";
			public const string KEY_NIGHTPAY = "nightpay";
			public const string KEY_COOKTIME_LIMIT = "cooktime_limit";	//hold 조리예정일시 미리배차 사이의 시간 간격 설정

			/// <summary>
			/// Pre-assign only when delivery time is 10 minutes or more and allassign is 0.
			/// </summary>
			public const string KEY_PREASSIGN = "preassign";				//배송시간 10분 이상 allassign 0 일떄만 선배차
			public const string VAL_PREASSIGN_YES = "Y";
			public const string KEY_HIDEPRICE = "hide_price";				//가격 숨기기
			public const string VAL_HIDEPRICE_YES = "Y";
			public const string KEY_HIDEPACK = "hide_pack";				//포장 숨기기
			public const string VAL_HIDEPACK_YES = "Y";
			public const string KEY_CALLSTAT = "callstat";				//통화중인지 통계보여줌
			public const string STORE_CANCELASSIGN = "store_cancelassign";//해지 gs 배차제한
			public const string AFTER_GSARRIVE = "after_gsarrive";		//가게 미리 출발시간 계산할때 gs arrive를 포함
			public const string ENABLE_EDIT = "enable_calledit";			//오더수정 사용여부

			public const string EDIT_ITEM = "calledit_item";				//수정가능항목

			public const string FAILREG = "failreg";						//신고건 비밀번호 이상할때 대처
			public const string FAILPAY = "failpay";						//정산건 비밀번호 이상할때 대처
			public const string RCPT = "rcpt";							//현금영수증 사용 옵션
        }
	}
}
