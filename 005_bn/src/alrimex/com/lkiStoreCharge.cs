/*
 * A serializable lookup row of registration, name, integer amount and comment, with an empty
 * constructor for XmlSerializer and one that fills all four fields.
 */
using System;
namespace alrimex.com {
		//
		[Serializable]
		public class lkiStoreCharge
		{
				//
				public String  Reg;
				//
				public String  Name;
				//
				public int  Much;
				//	
				public String  Cmt;
				
				//
				public lkiStoreCharge()
				{
				}
				//
				public lkiStoreCharge(String reg,String name,int much,String cmt) 
				{	
						Reg = reg;
						Name = name;
						Much = much;
						Cmt = cmt;
				}

		}
}
