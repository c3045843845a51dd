/*
 * Message tagged LOGIN with the login result and identity fields. Because of the field defaults,
 * an instance built with the empty constructor reads as failed, with type none and all strings
 * null.
 */
namespace bn.srv{
using System;

public class brLogin : brData{
	public bool Result = false;
	public String Seq = null;
	public alrimex.com.entType Type=alrimex.com.entType.none;
	public String Token=null;
	public String Name=null;
	public String Time=null;

	public brLogin(bool suc, String name, alrimex.com.entType type, String seq, String token, String time){
		dataType=bnType.LOGIN;
		Result=suc;
		Seq=seq;
		Type=type;
		Token=token;
		Name=name;
		Time=time;
		}
	public brLogin(){
		dataType=bnType.LOGIN;
		}
	}
}
