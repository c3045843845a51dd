/*
 * A fixed dialog that sends the typed text to the driver of Order as an snCrMsg built from the
 * order's SEQ and CRNO, then closes with OK without waiting for a reply. Order must be set before
 * the form loads, because Load reads its CRNAME.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using sn.srv;
using OrderInfo = alrimex.com.ordInf;

namespace stm {
    /// <summary>
    /// Sends a chat message to the driver of an order (snCrMsg); closes with OK once sent.
    /// </summary>
    public class fSendChat : Form {
        private TextBox txtMsg;
        private Button btnSend;
        private Button btnCancel;

        public OrderInfo Order { get; set; }

        public fSendChat() {
            InitializeComponent();
        }

        private void InitializeComponent() {
            this.txtMsg = new TextBox();
            this.btnSend = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.txtMsg.Location = new Point(10, 10);
            this.txtMsg.Multiline = true;
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.Size = new Size(300, 80);
            this.btnSend.Location = new Point(154, 98);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(75, 25);
            this.btnSend.Text = "보내기";
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(235, 98);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "취소";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(320, 133);
            this.Controls.Add(this.txtMsg);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fSendChat";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "기사에게 메시지";
            this.Load += new EventHandler(this.fSendChat_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void fSendChat_Load(object sender, EventArgs e) {
            DesignHelper.loadHeaderDesign(this, Text + " - " + Order.CRNAME);
        }

        private void btnSend_Click(object sender, EventArgs e) {
            Global.Client.writeUTF8(new snCrMsg(Order.SEQ, Order.CRNO, txtMsg.Text).ToString());
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
