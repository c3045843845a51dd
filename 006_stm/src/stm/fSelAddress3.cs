namespace stm {
using System;
using System.Drawing;
using System.Windows.Forms;

using alrimex.com;
using sn.srv;

/// <summary>
/// 주소 선택: Type set asks the server for the store's list (snSelAddr -> srSelAddr), Search set
/// asks for the address list of that first syllable (snAddr -> srAddr). The replies come through
/// ucDlInfo.handleRequest; OK returns the picked item in mAddr or mSearchAddr.
/// </summary>
public class fSelAddress3 : Form {
    private ListView lAddr = new ListView();
    private Button btnOk = new Button();
    private Button btnCancel = new Button();

    public addrType Type = addrType.none;
    public string Search;
    public storeAddr mAddr;
    public addrInf mSearchAddr;

    public fSelAddress3() {
        Text = "주소 선택";
        ClientSize = new Size(360, 420);
        StartPosition = FormStartPosition.CenterParent;
        lAddr.SetBounds(8, 8, 344, 364);
        lAddr.View = View.Details;
        lAddr.FullRowSelect = true;
        lAddr.MultiSelect = false;
        lAddr.Columns.Add("주소", 320);
        lAddr.DoubleClick += new EventHandler(btnOk_Click);
        btnOk.SetBounds(196, 380, 75, 32);
        btnOk.Text = "확인";
        btnOk.Click += new EventHandler(btnOk_Click);
        btnCancel.SetBounds(277, 380, 75, 32);
        btnCancel.Text = "취소";
        btnCancel.DialogResult = DialogResult.Cancel;
        Controls.Add(lAddr);
        Controls.Add(btnOk);
        Controls.Add(btnCancel);
        AcceptButton = btnOk;
        CancelButton = btnCancel;
        Load += new EventHandler(fSelAddress3_Load);
    }

    private void fSelAddress3_Load(object sender, EventArgs e) {
        if (Search != null) {
            Global.Client.writeUTF8("" + new snAddr(Search));
        } else {
            snSelAddr s = new snSelAddr();
            s.mType = Type;
            Global.Client.writeUTF8("" + s);
        }
    }

    public void handleRequest(srData data) {
        lAddr.Items.Clear();
        if (data.dataType == snType.ADDR) {
            addrInf a;
            while ((a = ((srAddr)data).next()) != null) {
                lAddr.Items.Add(a.mAddr).Tag = a;
            }
        } else if (data.dataType == snType.SELADDR) {
            foreach (storeAddr a in ((srSelAddr)data).mAddr) {
                lAddr.Items.Add(a.mName).Tag = a;
            }
        }
    }

    private void btnOk_Click(object sender, EventArgs e) {
        // Without a picked row the dialog stays open; callers read the field right after OK.
        if (lAddr.SelectedItems.Count > 0) {
            mAddr = lAddr.SelectedItems[0].Tag as storeAddr;
            mSearchAddr = lAddr.SelectedItems[0].Tag as addrInf;
            DialogResult = DialogResult.OK;
        }
    }
}
}
