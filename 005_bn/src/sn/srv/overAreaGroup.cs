/*
 * Groups overArea items under a type string. The list stays null until the first add creates it,
 * unless a constructor supplied one.
 */
using System;
using System.Collections.Generic;
using alrimex.cli;
using alrimex.com;
namespace sn.srv{
	[Serializable]public class overAreaGroup{
		public string mType;
		public List<overArea> mList;
		
		public overAreaGroup(){}
		public overAreaGroup(string type){mType = type;}
		public overAreaGroup(string type, List<overArea> list){
			mType = type; mList = list;
		}
		public void add(overArea oa){
			if( mList == null ) mList = new List<overArea>();
			mList.Add(oa);
		}
		/// <summary>
		/// A null list and an empty list both count as having no items.
		/// </summary>
		public bool hasItem(){
			return mList != null && mList.Count > 0;
		}
	}
}
