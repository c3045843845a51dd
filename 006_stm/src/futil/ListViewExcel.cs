using System;
using System.IO;
using System.Security;
using System.Text;
using System.Windows.Forms;

namespace futil {
    /// <summary>
    /// Writes a ListView (headers and rows as shown) to a file Excel opens: an HTML table in
    /// UTF-8, which Excel reads as a sheet under an .xls name.
    /// </summary>
    public class ListViewExcel {
        private string mPath;
        private ListView mList;

        public ListViewExcel(string path, ListView lv) {
            mPath = path;
            mList = lv;
        }

        public void save() {
            StringBuilder sb = new StringBuilder();
            sb.Append("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"></head><body><table border=\"1\">\r\n<tr>");
            foreach (ColumnHeader c in mList.Columns) {
                sb.Append("<th>").Append(SecurityElement.Escape(c.Text)).Append("</th>");
            }
            sb.Append("</tr>\r\n");
            foreach (ListViewItem item in mList.Items) {
                sb.Append("<tr>");
                for (int i = 0; i < mList.Columns.Count; i++) {
                    string text = i < item.SubItems.Count ? item.SubItems[i].Text : "";
                    sb.Append("<td>").Append(SecurityElement.Escape(text)).Append("</td>");
                }
                sb.Append("</tr>\r\n");
            }
            sb.Append("</table></body></html>\r\n");
            File.WriteAllText(mPath, sb.ToString(), new UTF8Encoding(true));
        }
    }
}
