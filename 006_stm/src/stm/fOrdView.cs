/*
 * Lists one order's fields as name and value rows in a read-only two-column list. Order must be
 * set before the form loads, because Load reads it and adds its rows in a fixed order. Server
 * times become list dates, amounts become grouped money text and states become descriptions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using futil;
using alrimex.com;
using OrderInfo = alrimex.com.ordInf;

namespace stm {
    /// <summary>
    /// Read-only view of one order's details, one line per item.
    /// </summary>
    public class fOrdView : Form {
        private ListView lInfo;
        private Button btnClose;

        public OrderInfo Order { get; set; }

        public fOrdView() {
            InitializeComponent();
        }

        private void InitializeComponent() {
            this.lInfo = new ListView();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lInfo.Columns.Add("항목", 90);
            this.lInfo.Columns.Add("내용", 260);
            this.lInfo.Dock = DockStyle.Fill;
            this.lInfo.FullRowSelect = true;
            this.lInfo.GridLines = true;
            this.lInfo.Name = "lInfo";
            this.lInfo.View = View.Details;
            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.Dock = DockStyle.Bottom;
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "닫기";
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(360, 400);
            this.Controls.Add(this.lInfo);
            this.Controls.Add(this.btnClose);
            this.Name = "fOrdView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "배달 상세";
            this.Load += new EventHandler(this.fOrdView_Load);
            this.ResumeLayout(false);
        }

        private void fOrdView_Load(object sender, EventArgs e) {
            DesignHelper.loadHeaderDesign(this, Text);
            OrderInfo o = Order;
            add("번호", o.SEQ.ToString());
            add("상태", ordStateHelper.desc(o));
            add("접수", DateUtil.ListDate(o.REG));
            add("배달지", o.TO);
            add("고객전화", o.TOTEL);
            add("주문", o.CNT);
            add("요청사항", o.MSG);
            add("금액", STR.toMoney(o.PRICE));
            add("배달료", STR.toMoney(o.PAY));
            add("결제", payStateHelper.desc(o.CHARGE));
            add("기사", o.CRNAME);
            add("기사전화", o.CRHP);
            // A time that is not set yet, such as pickup on a new order, shows as an empty value,
            // since ListDate returns "" for it.
            add("배정", DateUtil.ListDate(o.ASTIME));
            add("픽업", DateUtil.ListDate(o.PICKUPTIME));
            add("완료", DateUtil.ListDate(o.DONETIME));
        }

        /// <summary>
        /// Each row is the item name with its value as the only subitem, which fills the second
        /// column.
        /// </summary>
        private void add(string name, string value) {
            ListViewItem lvi = new ListViewItem(name);
            lvi.SubItems.Add(value);
            lInfo.Items.Add(lvi);
        }
    }
}
