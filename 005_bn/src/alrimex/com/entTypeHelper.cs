/*
 * Translates the entType enum to and from two string forms: the words that arrive in messages and
 * the short codes kept in the database. Every match is exact and case-sensitive. Unknown or null
 * input gives entType.none, and toDb writes none as an empty string, which fromDb reads back as
 * none.
 */
using System;
namespace alrimex.com {
		//
		public class entTypeHelper  
		{
				//
				public String toString(entType type) {
						return type.ToString();
				}
				//used for incoming message
				public static entType from(string type) {
						switch (type) {
						case "gs":
								return entType.gs;
						case "local":
								return entType.local;
						case "agent":
								// The message word "agent" maps to agentx, while toString writes
								// the member name "agentx".
								return entType.agentx;
						case "branch":
								return entType.branch;
						case "store":
								return entType.store;
						case "callMan":
								return entType.callMan;
						default:
								return entType.none;
						}
				}
				//
				public static string toDb(entType type) {
					switch (type) {
						case entType.gs:  return "G";
						case entType.agentx: return "A";
						case entType.local: return "L";
						case entType.branch: return "B";
						case entType.store:  return "S";
						case entType.callMan:  return "CM";
					}
					return "";
				}
				//
				public static entType fromDb(string type) {
					switch (type) {
						case "G":  return entType.gs;
						case "A":  return entType.agentx;
						case "L":  return entType.local;
						case "B":  return entType.branch;
						case "S":  return entType.store;
						case "CM": return entType.callMan;
					}
					return entType.none;
				}
		
				
		}
}
