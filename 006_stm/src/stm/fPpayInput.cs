/*
 * Asks for a guest's mobile number and a price, then sends a mobile prepay request to the server
 * when the button is pressed. The check rejects an empty number, and any price that toInt reads as
 * zero or less, which includes text that is not a number. Setting DialogResult closes the modal
 * dialog and reports OK to its caller.
 */
namespace stm {
using System;
using System.Drawing;
using System.Windows.Forms;

using sn.srv;

/// <summary>
/// 모바일 선결제 입력: the guest's mobile number and the price; OK sends the pay request
/// (snPpayReq, no order yet).
/// </summary>
public class fPpayInput : Form {
    private TextBox txtTel = new TextBox();
    private TextBox txtPrice = new TextBox();
    private Button btnOk = new Button();

    public fPpayInput() {
        Text = "모바일 선결제";
        ClientSize = new Size(260, 110);
        StartPosition = FormStartPosition.CenterParent;
        Label l1 = new Label(), l2 = new Label();
        l1.SetBounds(8, 12, 70, 20); l1.Text = "휴대폰";
        l2.SetBounds(8, 42, 70, 20); l2.Text = "금액";
        txtTel.SetBounds(80, 8, 170, 24);
        txtPrice.SetBounds(80, 38, 170, 24);
        btnOk.SetBounds(175, 72, 75, 30);
        btnOk.Text = "요청";
        btnOk.Click += new EventHandler(btnOk_Click);
        Controls.AddRange(new Control[] { l1, l2, txtTel, txtPrice, btnOk });
        AcceptButton = btnOk;
    }

    private void btnOk_Click(object sender, EventArgs e) {
        if (txtTel.Text.Trim().Length <= 0 || futil.STR.toInt(txtPrice.Text) <= 0) {
            MessageBox.Show("휴대폰번호와 금액을 입력하세요.");
            return;
        }
        // The price is read again with toInt, so "3,500" is sent as 3500.
        Global.Client.writeUTF8("" + new snPpayReq(0, txtTel.Text.Trim(), futil.STR.toInt(txtPrice.Text)));
        DialogResult = DialogResult.OK;
    }
}
}
