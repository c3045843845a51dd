/*
 * Lets the user build and edit a list of serial port settings, each held as a portInfo, in a
 * dialog that ends with DialogResult.OK or Cancel. The caller may pass in existing entries through
 * PortInfos before the form loads. The Load handler fills the option lists from the installed
 * ports, the system encodings and the Parity, StopBits and Handshake enums, then lists those
 * entries. Selecting an entry copies it into the controls, and the add button then replaces it;
 * with nothing selected the button appends a new entry. mPortInfos and the ListView items are kept
 * in the same order, and each item's Tag holds its portInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace lorvelor.util.extsp {
    public class frcptConfiguration : Form {
        private IContainer components;
        private ComboBox cbPort;
        private Label label2;
        private Label label3;
        private Label label1;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private NumericUpDown nmBaudRate;
        private ComboBox cbParity;
        private Label label8;
        private ComboBox cbStopBit;
        private NumericUpDown nmDataBit;
        private ComboBox cbHandShake;
        private ComboBox cbRtsEnable;
        private ComboBox cbEncoding;
        private Button btnOk;
        private Button btnCancel;
        private Button btnAdd;
        private ListView lAdded;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem cmiDel;
        private Button btnNew;
        /// <summary>
        /// Encodings in the same order as the cbEncoding items, so a combo index picks the matching
        /// EncodingInfo; filled by the Load handler.
        /// </summary>
        private EncodingInfo[] mEI;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires their events. The baud rate control allows 0
        /// to 1000000 and starts at 9600, and the delete menu is attached to the list view as its
        /// context menu.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            cbPort = new ComboBox();
            label2 = new Label();
            label3 = new Label();
            label1 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            nmBaudRate = new NumericUpDown();
            cbParity = new ComboBox();
            label8 = new Label();
            cbStopBit = new ComboBox();
            nmDataBit = new NumericUpDown();
            cbHandShake = new ComboBox();
            cbRtsEnable = new ComboBox();
            cbEncoding = new ComboBox();
            btnOk = new Button();
            btnCancel = new Button();
            btnAdd = new Button();
            lAdded = new ListView();
            contextMenuStrip1 = new ContextMenuStrip(components);
            cmiDel = new ToolStripMenuItem();
            btnNew = new Button();
            ((ISupportInitialize)(nmBaudRate)).BeginInit();
            ((ISupportInitialize)(nmDataBit)).BeginInit();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // cbPort
            // 
            cbPort.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPort.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            cbPort.FormattingEnabled = true;
            cbPort.Location = new Point(117, 11);
            cbPort.Name = "cbPort";
            cbPort.Size = new Size(185, 21);
            cbPort.TabIndex = 1;
            // 
            // label2
            // 
            label2.BackColor = SystemColors.ButtonShadow;
            label2.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            label2.Location = new Point(14, 11);
            label2.Name = "label2";
            label2.Size = new Size(100, 21);
            label2.TabIndex = 1;
            label2.Text = "COM Port";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            label3.BackColor = SystemColors.ButtonShadow;
            label3.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            label3.Location = new Point(14, 61);
            label3.Name = "label3";
            label3.Size = new Size(100, 21);
            label3.TabIndex = 1;
            label3.Text = "Parity";
            label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            label1.BackColor = SystemColors.ButtonShadow;
            label1.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            label1.Location = new Point(14, 36);
            label1.Name = "label1";
            label1.Size = new Size(100, 21);
            label1.TabIndex = 1;
            label1.Text = "Baud Rate";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            label4.BackColor = SystemColors.ButtonShadow;
            label4.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            label4.Location = new Point(14, 111);
            label4.Name = "label4";
            label4.Size = new Size(100, 21);
            label4.TabIndex = 1;
            label4.Text = "Data Bit";
            label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            label5.BackColor = SystemColors.ButtonShadow;
            label5.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            label5.Location = new Point(14, 136);
            label5.Name = "label5";
            label5.Size = new Size(100, 21);
            label5.TabIndex = 1;
            label5.Text = "Hand Shake";
            label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            label6.BackColor = SystemColors.ButtonShadow;
            label6.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            label6.Location = new Point(14, 161);
            label6.Name = "label6";
            label6.Size = new Size(100, 21);
            label6.TabIndex = 1;
            label6.Text = "Rts Enable";
            label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            label7.BackColor = SystemColors.ButtonShadow;
            label7.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            label7.Location = new Point(14, 186);
            label7.Name = "label7";
            label7.Size = new Size(100, 21);
            label7.TabIndex = 1;
            label7.Text = "Encoding";
            label7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // nmBaudRate
            // 
            nmBaudRate.Location = new Point(117, 36);
            nmBaudRate.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            nmBaudRate.Name = "nmBaudRate";
            nmBaudRate.Size = new Size(185, 21);
            nmBaudRate.TabIndex = 2;
            nmBaudRate.Value = new decimal(new int[] { 9600, 0, 0, 0 });
            // 
            // cbParity
            // 
            cbParity.DropDownStyle = ComboBoxStyle.DropDownList;
            cbParity.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            cbParity.FormattingEnabled = true;
            cbParity.Location = new Point(117, 61);
            cbParity.Name = "cbParity";
            cbParity.Size = new Size(185, 21);
            cbParity.TabIndex = 3;
            // 
            // label8
            // 
            label8.BackColor = SystemColors.ButtonShadow;
            label8.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            label8.Location = new Point(14, 86);
            label8.Name = "label8";
            label8.Size = new Size(100, 21);
            label8.TabIndex = 1;
            label8.Text = "Stop Bit";
            label8.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cbStopBit
            // 
            cbStopBit.DropDownStyle = ComboBoxStyle.DropDownList;
            cbStopBit.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            cbStopBit.FormattingEnabled = true;
            cbStopBit.Location = new Point(117, 86);
            cbStopBit.Name = "cbStopBit";
            cbStopBit.Size = new Size(185, 21);
            cbStopBit.TabIndex = 4;
            // 
            // nmDataBit
            // 
            nmDataBit.Location = new Point(117, 111);
            nmDataBit.Name = "nmDataBit";
            nmDataBit.Size = new Size(185, 21);
            nmDataBit.TabIndex = 5;
            // 
            // cbHandShake
            // 
            cbHandShake.DropDownStyle = ComboBoxStyle.DropDownList;
            cbHandShake.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            cbHandShake.FormattingEnabled = true;
            cbHandShake.Location = new Point(117, 136);
            cbHandShake.Name = "cbHandShake";
            cbHandShake.Size = new Size(185, 21);
            cbHandShake.TabIndex = 6;
            // 
            // cbRtsEnable
            // 
            cbRtsEnable.DropDownStyle = ComboBoxStyle.DropDownList;
            cbRtsEnable.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            cbRtsEnable.FormattingEnabled = true;
            cbRtsEnable.Location = new Point(117, 161);
            cbRtsEnable.Name = "cbRtsEnable";
            cbRtsEnable.Size = new Size(185, 21);
            cbRtsEnable.TabIndex = 7;
            // 
            // cbEncoding
            // 
            cbEncoding.DropDownStyle = ComboBoxStyle.DropDownList;
            cbEncoding.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            cbEncoding.FormattingEnabled = true;
            cbEncoding.Location = new Point(117, 186);
            cbEncoding.Name = "cbEncoding";
            cbEncoding.Size = new Size(185, 21);
            cbEncoding.TabIndex = 8;
            // 
            // btnOk
            // 
            btnOk.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            btnOk.Location = new Point(80, 330);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 31);
            btnOk.TabIndex = 12;
            btnOk.Text = "적용";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // btnCancel
            // 
            btnCancel.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            btnCancel.Location = new Point(168, 330);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 31);
            btnCancel.TabIndex = 13;
            btnCancel.Text = "취소";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnAdd
            // 
            btnAdd.Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            btnAdd.Location = new Point(12, 216);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(134, 31);
            btnAdd.TabIndex = 9;
            btnAdd.Text = "설정 추가";
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += new EventHandler(btnAdd_Click);
            // 
            // lAdded
            // 
            lAdded.ContextMenuStrip = contextMenuStrip1;
            lAdded.Location = new Point(12, 258);
            lAdded.Name = "lAdded";
            lAdded.Size = new Size(290, 58);
            lAdded.TabIndex = 11;
            lAdded.UseCompatibleStateImageBehavior = false;
            lAdded.SelectedIndexChanged += new EventHandler(lAdded_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { cmiDel });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(99, 26);
            // 
            // cmiDel
            // 
            cmiDel.Name = "cmiDel";
            cmiDel.Size = new Size(98, 22);
            cmiDel.Text = "삭제";
            cmiDel.Click += new EventHandler(cmiDel_Click);
            // 
            // btnNew
            // 
            btnNew.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            btnNew.Location = new Point(168, 216);
            btnNew.Name = "btnNew";
            btnNew.Size = new Size(134, 31);
            btnNew.TabIndex = 10;
            btnNew.Text = "새로 작성";
            btnNew.UseVisualStyleBackColor = true;
            btnNew.Click += new EventHandler(btnNew_Click);
            // 
            // frcptConfiguration
            // 
            AutoScaleDimensions = new SizeF(7F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(318, 372);
            Controls.Add(lAdded);
            Controls.Add(btnCancel);
            Controls.Add(btnNew);
            Controls.Add(btnAdd);
            Controls.Add(btnOk);
            Controls.Add(nmDataBit);
            Controls.Add(nmBaudRate);
            Controls.Add(label1);
            Controls.Add(label7);
            Controls.Add(label6);
            Controls.Add(label5);
            Controls.Add(label8);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(cbEncoding);
            Controls.Add(cbRtsEnable);
            Controls.Add(cbHandShake);
            Controls.Add(cbStopBit);
            Controls.Add(cbParity);
            Controls.Add(cbPort);
            Name = "frcptConfiguration";
            Text = "RCPT 설정";
            Load += new EventHandler(frcptConfiguration_Load);
            ((ISupportInitialize)(nmBaudRate)).EndInit();
            ((ISupportInitialize)(nmDataBit)).EndInit();
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// The getter returns a new array of the current entries, or null when there are none, so
        /// callers must check for null after the dialog closes.
        /// </summary>
        public portInfo[] PortInfos{
            get {
                if (mPortInfos != null && mPortInfos.Count > 0) {
                    return mPortInfos.ToArray();
                }
                return null;
            }
            // The setter appends to the entries already held and never clears them; a null or
            // empty value changes nothing. Entries set after the form has loaded are not shown in
            // the list view, because only the Load handler copies this list into it.
            set {
                if (value != null && value.Length > 0){
                    if (mPortInfos == null){
                        mPortInfos = new List<portInfo>();
                    }
                    foreach (portInfo v in value) {
                        mPortInfos.Add(v);
                    }
                }
            }
        }
        /// <summary>
        /// Kept in the same order as lAdded.Items, because btnAdd_Click replaces an entry by the
        /// selected item's index.
        /// </summary>
        private List<portInfo> mPortInfos = new List<portInfo>();
        public frcptConfiguration() {
            InitializeComponent();
        }

        private void frcptConfiguration_Load(object sender, EventArgs e) {
            // Ports are read once, when the form loads; a port that appears later is not listed
            // until the form is opened again.
            string[] ports = SerialPort.GetPortNames();
            if (ports != null && ports.Length > 0) {
                foreach (string port in ports) {
                    cbPort.Items.Add(port);
                }
            }

            #region Encoding 초기화
            EncodingInfo[] einfs = getSystemEncodingInfo();
            if (einfs != null && einfs.Length > 0) {
                foreach (EncodingInfo enc in einfs) {
                    cbEncoding.Items.Add(enc.DisplayName);
                }
                // mEI is assigned only when encodings were found, which keeps it aligned with the
                // combo items.
                mEI = einfs;
            }
            // Selects the first encoding, which comes from the priority groups built by
            // getSystemEncodingInfo whenever any name matches.
            cbEncoding.SelectedIndex = 0;
            #endregion

            #region Parity 초기화
            // The items are the enum names, which getParity, getStopBits and getHandShake compare
            // with the combo text to map a selection back to an enum value.
            cbParity.Items.Add(Parity.None.ToString());
            cbParity.Items.Add(Parity.Even.ToString());
            cbParity.Items.Add(Parity.Mark.ToString());
            cbParity.Items.Add(Parity.Odd.ToString());
            cbParity.Items.Add(Parity.Space.ToString());
            cbParity.SelectedIndex = 0;
            #endregion
            
            #region StopBits 초기화
            cbStopBit.Items.Add(StopBits.None.ToString());
            cbStopBit.Items.Add(StopBits.One.ToString());
            cbStopBit.Items.Add(StopBits.OnePointFive.ToString());
            cbStopBit.Items.Add(StopBits.Two.ToString());
            // Index 1 is StopBits.One, the default; btnNew_Click restores the same index.
            cbStopBit.SelectedIndex = 1;
            #endregion

            #region Handshake 초기화
            cbHandShake.Items.Add(Handshake.None.ToString());
            cbHandShake.Items.Add(Handshake.RequestToSend.ToString());
            cbHandShake.Items.Add(Handshake.RequestToSendXOnXOff.ToString());
            cbHandShake.Items.Add(Handshake.XOnXOff.ToString());
            cbHandShake.SelectedIndex = 0;
            #endregion

            #region Rts Enable 초기화
            cbRtsEnable.Items.Add("사용안함");
            cbRtsEnable.Items.Add("사용");
            // Index 1 is the second item, which btnAdd_Click and showPortInfo treat as RTS
            // enabled.
            cbRtsEnable.SelectedIndex = 1;
            #endregion
            
            #region 기타 초기화
            nmBaudRate.Value = 9600;
            nmDataBit.Value = 8;
            #endregion

            #region 포트정보 초기화
            if (mPortInfos != null && mPortInfos.Count>0) {
                foreach (portInfo pi in mPortInfos) {
                    // Each item shows the entry's ToString text and keeps the portInfo in Tag for
                    // later selection and deletion.
                    ListViewItem li = lAdded.Items.Add(pi.ToString());
                    li.Tag = pi;
                }
            }
            #endregion
        }
        /// <summary>
        /// Parity 정보를 리턴한다.
        /// </summary>
        private Parity getParity() {
            // Matches on the displayed text; text that matches none of the names, including empty
            // text when nothing is selected, yields Parity.None.
            string txt = cbParity.Text;
            if (txt == Parity.Even.ToString()) {
                return Parity.Even;
            }
            if (txt == Parity.Mark.ToString()) {
                return Parity.Mark;
            }
            if (txt == Parity.Odd.ToString()) {
                return Parity.Odd;
            }
            if (txt == Parity.Space.ToString()) {
                return Parity.Space;
            }
            return Parity.None;
        }
        /// <summary>
        /// StopBits 정보를 리턴한다.
        /// </summary>
        private StopBits getStopBits() {
            string txt = cbStopBit.Text;
            if (txt == StopBits.One.ToString()) {
                return StopBits.One;
            }
            if (txt == StopBits.OnePointFive.ToString()) {
                return StopBits.OnePointFive;
            }
            if (txt == StopBits.Two.ToString()) {
                return StopBits.Two;
            }
            // Text that matches none of the other names falls back to StopBits.None, which is also
            // one of the listed choices.
            return StopBits.None;
        }
        /// <summary>
        /// Handshake 정보를 리턴한다.
        /// </summary>
        private Handshake getHandShake() {
            string txt = cbHandShake.Text;
            if (txt == Handshake.RequestToSend.ToString()) {
                return Handshake.RequestToSend;
            }
            if (txt == Handshake.RequestToSendXOnXOff.ToString()) {
                return Handshake.RequestToSendXOnXOff;
            }
            if (txt == Handshake.XOnXOff.ToString()) {
                return Handshake.XOnXOff;
            }
            // Unmatched text gives Handshake.None.
            return Handshake.None;
        }
        /// <summary>
        /// Encoding 한국,UTF,UNICODE가 먼저 나온 것을 리턴한다.
        /// </summary>
        private EncodingInfo[] getSystemEncodingInfo() {
            // Builds the encoding list in this order: those whose DisplayName contains the first
            // priority string, then those containing UTF, then UNICODE, then all remaining
            // encodings in the order Encoding.GetEncodings returned them. For example, with
            // entries named Western, Unicode and UTF-8 in that order, the result is UTF-8,
            // Unicode, Western.
            string[] priority = { "한국", "UTF", "UNICODE" };
            EncodingInfo[] einfs = Encoding.GetEncodings();
            if (einfs != null && einfs.Length > 0) {
                List<EncodingInfo> newEi = new List<EncodingInfo>();
                foreach (string str in priority) {
                    foreach (EncodingInfo ei in einfs) {
                        // DisplayName follows the UI culture, so which entries match depends on
                        // it. An entry matching several strings is kept in its first group only.
                        if (ei.DisplayName.IndexOf(str, StringComparison.OrdinalIgnoreCase) > -1 && !newEi.Contains(ei)) {
                            newEi.Add(ei);
                        }
                    }
                }
                // An entry that matches any priority string was already added in the first pass,
                // so only the unmatched ones are appended here.
                foreach (EncodingInfo ei in einfs) {
                    bool find = false;
                    foreach (string str in priority) {
                        if (ei.DisplayName.IndexOf(str, StringComparison.OrdinalIgnoreCase) > -1) {
                            find = true;
                            break;
                        }
                    }
                    if (!find) {
                        newEi.Add(ei);
                    }
                }
                return newEi.ToArray();
            }
            // Reached only when GetEncodings returns nothing.
            return null;
        }

        private void btnAdd_Click(object sender, EventArgs e) {
            // The encoding index doubles as the guard: with no encoding selected nothing is added.
            int index = cbEncoding.SelectedIndex;
            if (index > -1) {
                // Baud rate and data bits are converted from decimals; the baud rate maximum of
                // 1000000 keeps that conversion within int range. RTS is enabled when the second
                // item is chosen, and the encoding comes from mEI at the combo's index.
                portInfo pi = new portInfo(cbPort.Text, decimal.ToInt32(nmBaudRate.Value), getParity(),
                                                getStopBits(), decimal.ToInt32(nmDataBit.Value), getHandShake(),
                                                cbRtsEnable.SelectedIndex == 1, mEI[index].GetEncoding());
                ListViewItem li;
                // With an item selected the button edits it. The item's text and Tag and the list
                // entry at the same index are all replaced, which relies on the list and
                // lAdded.Items having the same order.
                if (lAdded.SelectedItems.Count>0) {
                    li = lAdded.SelectedItems[0];
                    li.Text = pi.ToString();
                    li.Tag = pi;
                    mPortInfos[lAdded.SelectedIndices[0]] = pi;
                } else {
                    // Otherwise the new entry is appended to both collections, keeping their order
                    // matched.
                    ListViewItem newli = lAdded.Items.Add(pi.ToString());
                    newli.Tag = pi;
                    mPortInfos.Add(pi);
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e) {
            // Setting DialogResult closes a dialog shown with ShowDialog; the caller then reads
            // PortInfos.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Deletes the first selected item from both the list and the ListView, finding the list
        /// entry through the item's Tag rather than by index.
        /// </summary>
        private void cmiDel_Click(object sender, EventArgs e) {
            if (lAdded.SelectedItems.Count>0) {
                portInfo pi = (portInfo)lAdded.SelectedItems[0].Tag;
                mPortInfos.Remove(pi);
                lAdded.Items.Remove(lAdded.SelectedItems[0]);
            }
        }

        /// <summary>
        /// Selecting an item loads its values into the controls and switches the button to its
        /// editing label; clearing the selection switches it back to the add label.
        /// </summary>
        private void lAdded_SelectedIndexChanged(object sender, EventArgs e) {
            if (lAdded.SelectedItems.Count>0) {
                portInfo pi = (portInfo)lAdded.SelectedItems[0].Tag;
                showPortInfo(pi);
                btnAdd.Text = "설정 수정";
            } else {
                btnAdd.Text = "설정 추가";
            }
        }
        /// <summary>
        /// 포트정보를 세팅한다.
        /// </summary>
        private void showPortInfo(portInfo pi) {
            // A port that is not in cbPort leaves the current port selection unchanged.
            if (cbPort.Items.Count > 0) {
                for (int i = 0; i < cbPort.Items.Count; i++) {
                    if (cbPort.Items[i].ToString() == pi.Port) {
                        cbPort.SelectedIndex = i;
                        break;
                    }
                }
            }
            // The stored baud rate must lie within the control's 0 to 1000000 range, since
            // NumericUpDown throws ArgumentOutOfRangeException for values outside it.
            nmBaudRate.Value = pi.BaudRate;
            if (cbParity.Items.Count > 0) {
                for (int i = 0; i < cbParity.Items.Count; i++) {
                    if (cbParity.Items[i].ToString() == pi.Parity.ToString()) {
                        cbParity.SelectedIndex = i;
                        break;
                    }
                }
            }
            if (cbStopBit.Items.Count > 0) {
                for (int i = 0; i < cbStopBit.Items.Count; i++) {
                    if (cbStopBit.Items[i].ToString() == pi.StopBits.ToString()) {
                        cbStopBit.SelectedIndex = i;
                        break;
                    }
                }
            }
            // Data bits must likewise fit the control's range, which is the NumericUpDown default
            // because InitializeComponent sets none.
            nmDataBit.Value = pi.DataBit;
            if (cbHandShake.Items.Count > 0) {
                for (int i = 0; i < cbHandShake.Items.Count; i++) {
                    if (cbHandShake.Items[i].ToString() == pi.Handshake.ToString()) {
                        cbHandShake.SelectedIndex = i;
                        break;
                    }
                }
            }
            if (cbRtsEnable.Items.Count > 0) {
                // true maps to index 1, the same mapping btnAdd_Click uses when reading it back.
                cbRtsEnable.SelectedIndex = (pi.RtsEnable) ? 1 : 0;
            }
            if (cbEncoding.Items.Count>0) {
                // Matches on code page through mEI, whose order equals the combo items, so the
                // found index applies to cbEncoding directly; an unknown code page leaves the
                // selection as it was.
                for (int i = 0; i < mEI.Length; i++) {
                    if (mEI[i].CodePage == pi.EncodingCodePage) {
                        cbEncoding.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Resets the controls to the same defaults the Load handler sets, without touching the
        /// saved entries.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e) {
            // Clearing the selection makes the next add append instead of replace, and the
            // selection-changed handler puts the add label back on the button.
            lAdded.SelectedItems.Clear();
            cbEncoding.SelectedIndex = 0;
            cbParity.SelectedIndex = 0;
            cbStopBit.SelectedIndex = 1;
            cbHandShake.SelectedIndex = 0;
            cbRtsEnable.SelectedIndex = 1;
            nmBaudRate.Value = 9600;
            nmDataBit.Value = 8;
        }
    }
}
