/*
 * Static file helpers for whole-string text files and XmlSerializer round trips. The typed pair
 * builds on the text pair: saveFile(path,type,o) serializes to indented UTF-8 XML with no
 * declaration and no namespaces and then calls the string saveFile, while readFile(path,type)
 * reads the text and deserializes it. Errors in the typed pair and in xml2Obj are caught and
 * become false or null. autoFileName and fileSize are separate queries on the file system.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;

namespace alrimex.util {
		//
		public class IoHelper {
				//
				public static String readFile(String path) {
						//
						FileInfo file = new FileInfo(path);
						// A missing file gives null rather than an exception; OpenText reads the
						// file as UTF-8.
						if (file.Exists) {
								//
								StreamReader rdr = file.OpenText();
								String s = rdr.ReadToEnd();
								rdr.Close();
								//
								return s;
						}
						return null;
				}

				//
				public static Boolean saveFile(String path,String s) {
				    //
				    if (s!=null) {
				      //
				      FileInfo file = new FileInfo(path);
				      // OpenWrite does not truncate, so the old file is deleted first. Otherwise a
				      // shorter string would leave the old file's tail behind it. A failed delete
				      // is ignored.
				      if (file.Exists) {
				        try {
				          file.Delete();
				        } catch (Exception) {
				        }
				      }
				      System.IO.FileStream stream = file.OpenWrite();
				      //
				        if (stream != null) {
				          // UTF8Encoding(false) writes no byte-order mark.
				          StreamWriter writer =  new  System.IO.StreamWriter(stream,new UTF8Encoding(false));
				          if (writer!=null) {
				            writer.Write(s);
				            writer.Close();
				          }
				          stream.Close();
				          // A null string skips all file work and returns false below.
				          return true;
				        }
				    }
				    //
				    return false;
				}
				//
				public static bool writeFile(String path,String s,Encoding encoding) {
				    //
				    if (s!=null) {
				      //
				      FileInfo file = new FileInfo(path);
				      // FileMode.Create truncates or creates, so no delete step is needed here.
				      // The caller's encoding decides whether a byte-order mark is written.
				      System.IO.FileStream stream = file.Open(FileMode.Create, FileAccess.Write);
				        if (stream != null) {
				          StreamWriter writer =  new  System.IO.StreamWriter(stream, encoding);
				          if (writer!=null) {
				            writer.Write(s);
				            writer.Close();
				          }
				          stream.Close();
				          return true;
				        }
				    }
				    return false;
				}
				//
				public static Boolean saveFile(String path,Type type,Object o) {
						try {
						  //
						  //
						  XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
						  // Mapping the empty prefix to the empty namespace keeps the xsi and xsd
						  // declarations off the root element.
						  ns.Add("","");
						    
						XmlSerializer ser = new XmlSerializer(  type);
						//
						MemoryStream mem = new MemoryStream();
						//
						XmlWriterSettings settings = new XmlWriterSettings();
						settings.Indent = true;
						settings.OmitXmlDeclaration = true;
						// A BOM-less encoding keeps the bytes in mem from starting with a mark
						// that GetString would turn into a leading U+FEFF character.
						settings.Encoding = new UTF8Encoding(false);
						XmlWriter writer = XmlWriter.Create( mem, settings);
						//
						ser.Serialize(writer, o,ns);
						//
						String s = System.Text.Encoding.UTF8.GetString(mem.ToArray());
						// The string save does the delete and write, and its result is returned.
						return IoHelper.saveFile(path,s);
						}
						catch ( Exception  ) {
						}
						return false;
				}

				//
				public static Object readFile(String path,Type  type) {
						//
						try {
						// Reading goes through the text overload, so a missing file gives null
						// with nothing logged.
						String v = IoHelper.readFile(path);
						if (v!=null) {
								StringReader sr = new StringReader(v);
								XmlSerializer xs = new XmlSerializer(type);
								//
								return xs.Deserialize(sr);
						}						
						}
						catch ( Exception e) {
						// Deserialization errors are written to debug output and null is returned.
						Debug.WriteLine(e.ToString());
						}
						return null;
				}

				//
				public static string autoFileName(string path) {
						string newPath;
						//
						string ext = Path.GetExtension(path);
						string name = Path.GetFileNameWithoutExtension(path);
						string dir = Path.GetDirectoryName(path);
						// Numbering starts at 1 and climbs until a free name is found. For
						// "d/a.txt" with "a(1).txt" present, the result is "d/a(2).txt". The
						// unnumbered path is never returned, even when it is free.
						int i=0;
						while (true) {
								newPath = Path.Combine(dir, name+"("+(i+1)+")"+ext);
								FileInfo file = new FileInfo(newPath);
								if ( ! file.Exists  ) break;
								++i;
						}
						return newPath;
				}
				//
				public static long fileSize(String path) {
						if (path!=null) {
								FileInfo file = new FileInfo(path);
								if (file.Exists) {
										return file.Length;
								}
						}
						// A null path and a missing file both give 0, the same as an empty file.
						return 0;
				}
				//
				public static  Object xml2Obj(String data,Type type) {
						try {
						// Null data gives null, and malformed XML is caught and logged.
						if (data !=null) {
								StringReader sr = new StringReader(data);
								XmlSerializer xs = new XmlSerializer(type);
								return xs.Deserialize(sr);
								
						}						
						}
						catch ( Exception  e ) {
						Debug.WriteLine(e.ToString());
						}
						return null;
				}
		}
}
