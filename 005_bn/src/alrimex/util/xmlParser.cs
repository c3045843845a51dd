/*
 * Wraps an XmlDocument so values can be read and written by tag name. Its constructors build an
 * empty document, with an optional declaration and root, or parse a string, or wrap an existing
 * document. Reads find elements with GetElementsByTagName, which searches at any depth, and the
 * first match wins; they return null or 0 instead of throwing. Path reads hand off to xmlItems, a
 * cursor that must be advanced with next() before reading. Writes walk a tag path from the root
 * and create missing elements; the append methods follow the last match at each level.
 */
using System;
using System.Xml;

namespace alrimex.util
{
	public class xmlParser
	{
		/// <summary>
		/// Set to null when parsing fails in the string constructor; the read methods check for
		/// this and return null or 0.
		/// </summary>
		XmlDocument mDoc = null;
		string mXmlStr = null;

		public xmlParser(string rootName, bool createRoot, bool xmlDec)
		{
			try
			{
				mDoc = new XmlDocument();
				// The declaration is appended before the root because it has to be the document's
				// first node.
				if (xmlDec)
				{
					XmlDeclaration xmldecl = mDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
					mDoc.AppendChild(xmldecl);
				}
				if(createRoot)
				{
					XmlElement cmd = mDoc.CreateElement(rootName);
					mDoc.AppendChild(cmd);
				}
			}
			catch (Exception e) { }
		}

		/// <summary>
		/// With createRoot false the document stays empty, so a root must exist before the write
		/// and append methods run, since they start from DocumentElement.
		/// </summary>
		public xmlParser(string rootName, bool createRoot)
		{
			try
			{
				mDoc = new XmlDocument();
				if(createRoot)
				{
					XmlElement cmd = mDoc.CreateElement(rootName);
					mDoc.AppendChild(cmd);
				}
			}
			catch (Exception e) { }
		}

		public xmlParser(string xml)
		{
			try
			{
				mXmlStr = xml;
				mDoc = new XmlDocument();
				// Clearing the resolver stops external entities and DTDs from being fetched while
				// the string is parsed.
				mDoc.XmlResolver = null;
				mDoc.LoadXml(xml);
			}
			catch (Exception e)
			{
				// Any parse error leaves no half-built document behind, so later reads return null
				// or 0.
				mDoc = null;
			}
		}

		public xmlParser(XmlDocument doc)
		{
			mDoc = doc;
		}

		/// <summary>
		/// Returns null on any load failure rather than throwing.
		/// </summary>
		public static xmlParser loadURL(string url)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			try
			{
				xmlDoc.Load(url);
				return new xmlParser(xmlDoc);
			}
			catch (Exception e)
			{
			}
			return null;
		}

		/// <summary>
		/// Returns the concatenated descendant text of the first element named tag. For example,
		/// &lt;a&gt;&lt;b&gt;1&lt;/b&gt;&lt;/a&gt; with "b" gives "1".
		/// </summary>
		public string getText(String tag)
		{
			if (mDoc != null)
			{
				try
				{
					XmlNodeList nodes = mDoc.GetElementsByTagName(tag);
					for (int i = 0; i < nodes.Count; i++)
					{
						if (nodes.Item(i).NodeType == XmlNodeType.Element)
						{
							return nodes.Item(i).InnerText;
						}
					}
				}
				catch (Exception e)
				{
				}
			}

			return null;
		}

		/// <summary>
		/// For {"list","item","name"}: findItems("list") returns the list elements; next() moves
		/// onto them; findItems("item") takes the items of the first list that has any; then
		/// getText returns the text of the first direct child named "name" of the first item. A
		/// null or empty path returns null.
		/// </summary>
		public string getText(string[] tags)
		{
			if (mDoc != null && tags != null && tags.Length > 0)
			{
				if (tags.Length > 1)
				{
					int idx = 0;
					xmlItems items = findItems(tags[idx++]);
					while (idx < tags.Length - 1 && items != null && items.next())
					{
						items = items.findItems(tags[idx++]);
					}
					if (items != null && items.next())
					{
						return items.getText(tags[tags.Length - 1]);
					}
				}
				else if (tags.Length == 1)
				{
					return getText(tags[0]);
				}
			}

			return null;
		}

		/// <summary>
		/// A missing or non-numeric value yields 0, so 0 cannot be told apart from absent.
		/// </summary>
		public int getInt(string[] tags)
		{
			if (mDoc != null && tags != null && tags.Length > 0)
			{
				string str = getText(tags);
				if (str != null)
				{
					try
					{
						return int.Parse(str);
					}
					catch (Exception e)
					{
					}
				}
			}
			return 0;
		}

		public int getInt(String tagName)
		{
			// A null here makes int.Parse throw, and the catch turns that into 0.
			string str = getText(tagName);
			try
			{
				return int.Parse(str);
			}
			catch (Exception e) { }
			return 0;
		}

		/// <summary>
		/// Skips matching elements that lack the attribute and returns it from the first one that
		/// has it.
		/// </summary>
		public string getAttr(String tagName, String attrName)
		{
			XmlNodeList nodes = mDoc.GetElementsByTagName(tagName);
			if(nodes != null && nodes.Count > 0)
			{
				for(int i = 0; i < nodes.Count; i++)
				{
					if(nodes.Item(i).NodeType == XmlNodeType.Element)
					{
						XmlNode attr = nodes.Item(i).Attributes.GetNamedItem(attrName);
						if(attr != null)
						{
							return attr.Value;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Never returns null; with no matches the wrapper has Count 0.
		/// </summary>
		public xmlItems findItems(string tagName)
		{
			XmlNodeList nodes = mDoc.GetElementsByTagName(tagName);
			return new xmlItems(nodes);
		}

		/// <summary>
		/// A match anywhere in the document is reused; only when there is none is a new element
		/// added directly under the root.
		/// </summary>
		private XmlNode getNode(string tag)
		{
			XmlNodeList nodes = mDoc.GetElementsByTagName(tag);
			if (nodes == null || nodes.Count <= 0)
			{
				XmlElement root = mDoc.DocumentElement;
				XmlElement node = mDoc.CreateElement(tag);
				root.AppendChild(node);
				return node;
			}
			else
				return nodes.Item(0);
		}

		public void writeText(string tag, string v)
		{
			XmlNode node = getNode(tag);
			// Setting InnerText replaces any child elements the node had.
			node.InnerText = v;
		}

		/// <summary>
		/// Reuses the first match at each level, searching at any depth below the current node, and
		/// creates missing ones. For example, {"cfg","port"} on &lt;root/&gt; builds
		/// &lt;root&gt;&lt;cfg&gt;&lt;port&gt;v&lt;/port&gt;&lt;/cfg&gt;&lt;/root&gt;, and a second
		/// call overwrites that same port.
		/// </summary>
		public void writeText(string[] tags, string v)
		{
			XmlElement root = mDoc.DocumentElement;
			int idx = 0;
			XmlNode node = null;
			XmlNodeList nodes = root.GetElementsByTagName(tags[idx]);
			if(nodes == null || nodes.Count <= 0)
			{
				node = mDoc.CreateElement(tags[idx]);
				root.AppendChild(node);
			}
			else {
				node = nodes.Item(0);
			}
			idx++;
			while (idx < tags.Length && node != null)
			{
				XmlElement parent = (XmlElement)node;
				nodes = parent.GetElementsByTagName(tags[idx]);
				if (nodes == null || nodes.Count <= 0)
				{
					node = mDoc.CreateElement(tags[idx]);
					parent.AppendChild(node);
				}
				else
				{
					node = nodes.Item(0);
				}
				idx++;
			}

			if(node != null)
			{
				node.InnerText = v;
			}
		}

		public void writeInt(string[] tags, int v)
		{
			writeText(tags, v.ToString());
		}

		/// <summary>
		/// The last tag is always created fresh, and a single tag always adds a new root child.
		/// Earlier tags reuse their last match. For example, calling with {"list","item"} twice
		/// gives two item elements under one list.
		/// </summary>
		public void appendNode(string[] tags)
		{
			XmlElement root = mDoc.DocumentElement;
			int idx = 0;
			XmlNode node = null;
			XmlNodeList nodes = root.GetElementsByTagName(tags[idx]);
			if(nodes == null || nodes.Count <= 0 || tags.Length == 1)
			{
				node = mDoc.CreateElement(tags[idx]);
				root.AppendChild(node);
			}
			else
			{
				node = nodes.Item(nodes.Count - 1);
			}
			idx++;
			while (idx < tags.Length - 1 && node != null)
			{
				XmlElement parent = (XmlElement)node;
				nodes = parent.GetElementsByTagName(tags[idx]);
				if (nodes == null || nodes.Count <= 0)
				{
					node = mDoc.CreateElement(tags[idx]);
					parent.AppendChild(node);
				}
				else
				{
					node = nodes.Item(nodes.Count - 1);
				}
				idx++;
			}

			if(idx < tags.Length && node != null)
			{
				XmlElement parent = (XmlElement)node;
				node = mDoc.CreateElement(tags[idx]);
				parent.AppendChild(node);
			}
		}

		/// <summary>
		/// Reuses or creates every parent level (last match), then always adds a new tag element
		/// holding v. Calling appendNode({"rows","row"}) first makes later calls fill the new row,
		/// because it is now the last match.
		/// </summary>
		public void appendText(string[] parent, string tag, string v)
		{
			XmlElement root = mDoc.DocumentElement;
			int idx = 0;
			XmlNode node = null;
			XmlNodeList nodes = root.GetElementsByTagName(parent[idx]);
			if(nodes == null || nodes.Count <= 0)
			{
				node = mDoc.CreateElement(parent[idx]);
				root.AppendChild(node);
			}
			else
			{
				node = nodes.Item(nodes.Count - 1);
			}
			idx++;
			while (idx < parent.Length && node != null)
			{
				XmlElement pnode = (XmlElement)node;
				nodes = pnode.GetElementsByTagName(parent[idx]);
				if (nodes == null || nodes.Count <= 0)
				{
					node = mDoc.CreateElement(parent[idx]);
					pnode.AppendChild(node);
				}
				else
				{
					node = nodes.Item(nodes.Count - 1);
				}
				idx++;
			}

			if(node != null)
			{
				XmlElement pnode = (XmlElement)node;
				node = mDoc.CreateElement(tag);
				pnode.AppendChild(node);
				node.InnerText = v;
			}
		}

		public void appendInt(string[] parent, string tag, int v)
		{
			appendText(parent, tag, v.ToString());
		}

		/// <summary>
		/// Returns false instead of throwing when writing fails.
		/// </summary>
		public bool save(string path)
		{
			try
			{
				mDoc.Save(path);
				return true;
			}
			catch (Exception e) { }
			return false;
		}
	}

	/// <summary>
	/// Forward cursor over a node list; reads use the current position, which starts before the
	/// first item.
	/// </summary>
	public class xmlItems
	{
		XmlNodeList mItems = null;
		/// <summary>
		/// -1 means next() must run before any read.
		/// </summary>
		int mIdx = -1;

		public xmlItems(XmlNodeList items)
		{
			mItems = items;
		}

		/// <summary>
		/// Past the end mIdx keeps growing and end() stays true until rewind().
		/// </summary>
		public bool next()
		{
			if(mItems != null)
			{
				mIdx++;
				return mIdx < mItems.Count;
			}

			return false;
		}

		/// <summary>
		/// False before the first next() on a non-empty list, because mIdx -1 is below Count.
		/// </summary>
		public bool end()
		{
			if(mItems != null && mItems.Count > 0)
				return mIdx >= mItems.Count;
			return true;
		}

		public string getText(string tagName)
		{
			if (!end())
			{
				// Skipping non-element entries calls next(), so the caller's cursor moves.
				while(mItems.Item(mIdx).NodeType != XmlNodeType.Element)
				{
					if (!next())
						return null;
				}
				if (mItems.Item(mIdx).NodeType == XmlNodeType.Element)
				{
					if(mItems.Item(mIdx).ChildNodes.Count > 0)
					{
						for(int i = 0; i < mItems.Item(mIdx).ChildNodes.Count; i++)
						{
							// Only direct children are compared, by Name, which includes any
							// prefix.
							if(mItems.Item(mIdx).ChildNodes[i].Name == tagName)
							{
								return mItems.Item(mIdx).ChildNodes[i].InnerText;
							}
						}
					}
				}
			}

			return null;
		}

		public int getInt(string tagName)
		{
			string str = getText(tagName);
			if(str != null)
			{
				try
				{
					return int.Parse(str);
				}
				catch (Exception e) { }
			}
			return 0;
		}

		public string getText()
		{
			if (!end())
			{
				while(mItems.Item(mIdx).NodeType != XmlNodeType.Element)
				{
					if (!next())
						return null;
				}
				if (mItems.Item(mIdx).NodeType == XmlNodeType.Element)
				{
					return mItems.Item(mIdx).InnerText;
				}
			}

			return null;
		}

		public int getInt()
		{
			string str = getText();
			if(str != null)
			{
				try
				{
					return int.Parse(str);
				}
				catch (Exception e) { }
			}
			return 0;
		}

		/// <summary>
		/// Uses idx instead of the cursor; returns null when idx is out of range or that item is
		/// not an element.
		/// </summary>
		public xmlItems findItems(int idx, string tag)
		{
			if(idx < mItems.Count)
			{
				if(mItems.Item(idx).NodeType == XmlNodeType.Element)
				{
					XmlElement node = (XmlElement)mItems.Item(idx);
					return new xmlItems(node.GetElementsByTagName(tag));
				}
			}
			return null;
		}

		/// <summary>
		/// Ignores the cursor and returns the matches of the first element that has any; unlike
		/// xmlParser.findItems, it returns null when none do.
		/// </summary>
		public xmlItems findItems(string tag)
		{
			for(int i = 0; i < mItems.Count; i++)
			{
				if(mItems.Item(i).NodeType == XmlNodeType.Element)
				{
					XmlElement node = (XmlElement)mItems.Item(i);
					XmlNodeList nodes = node.GetElementsByTagName(tag);
					if(nodes.Count > 0)
						return new xmlItems(nodes);
				}
			}

			return null;
		}

		public void rewind()
		{
			mIdx = -1;
		}

		/// <summary>
		/// Counts every item, non-elements included; 0 when there is no list.
		/// </summary>
		public int Count {
			get
			{
				return mItems != null ? mItems.Count : 0;
			}
		}
	}
}
