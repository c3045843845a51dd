/*
 * A WinForms user control for taking delivery calls. The operator picks an address through a
 * dialog opened by the street, apartment or initial-letter buttons, then sets cook time, food
 * kind, payment and a note, and registers or edits the order by writing a request object's string
 * form to Global.Client. show(OrderInfo) and show(Sell) fill the fields from an existing record
 * and choose between the new, edit and read-only states, while clearEdit resets them. The fields
 * mSelOrd, mSelAddr and mSearchAddr carry that selection until regDelivery reads it. handleRequest
 * applies server configuration and passes address replies to an open dialog, and updateOfficeState
 * paints the office banner. The Load handler must run before the cook-time logic, because it
 * builds mChkTimes.
 */
namespace stm {
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

using alrimex.cli;
using alrimex.com;

using sn.srv;
using OrderInfo = alrimex.com.ordInf;

/// <summary>
/// 배달 콜 정보, 등록
/// </summary>
public class ucDlInfo : System.Windows.Forms.UserControl {
    #region Windows Form Designer generated code
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panel7;
    private System.Windows.Forms.Panel panel10;
    private System.Windows.Forms.CheckBox chkTime3;
    private System.Windows.Forms.CheckBox chkTime2;
    private System.Windows.Forms.CheckBox chkCard;
    private System.Windows.Forms.CheckBox chkCnt3;
    private System.Windows.Forms.CheckBox chkCnt2;
    private System.Windows.Forms.CheckBox chkCnt1;
    private System.Windows.Forms.CheckBox chkTime1;
    private System.Windows.Forms.CheckBox chkHurry;
    private System.Windows.Forms.TextBox txtComment;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.Splitter splitter5;
    private System.Windows.Forms.Panel panel8;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Splitter splitter4;
    private System.Windows.Forms.Panel panel6;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Panel panel5;
    private System.Windows.Forms.Label lbAddSep;
    private System.Windows.Forms.TextBox txtAddr;
    private System.Windows.Forms.Button btnApart;
    private System.Windows.Forms.Button btnAddr;
    private System.Windows.Forms.Splitter splitter3;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Button btnReg;
    private System.Windows.Forms.Button btnNew;
    private futil.ucNumBox txtTel3;
    private futil.ucNumBox txtAddr1;
    private futil.ucNumBox txtTel2;
    private futil.ucNumBox txtAddr2;
    private System.Windows.Forms.ComboBox txtTel1;
    private System.Windows.Forms.CheckBox chkPack;
    private System.Windows.Forms.TextBox txtPrice;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.CheckBox chkPPay;
    private System.Windows.Forms.Label lbOfficeState;
    private System.Windows.Forms.Button btnPpay;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Button btnSearch10;
    private System.Windows.Forms.Button btnSearch8;
    private System.Windows.Forms.Button btnSearch14;
    private System.Windows.Forms.Button btnSearch4;
    private System.Windows.Forms.Button btnSearch9;
    private System.Windows.Forms.Button btnSearch7;
    private System.Windows.Forms.Button btnSearch13;
    private System.Windows.Forms.Button btnSearch3;
    private System.Windows.Forms.Button btnSearch6;
    private System.Windows.Forms.Button btnSearch12;
    private System.Windows.Forms.Button btnSearch2;
    private System.Windows.Forms.Button btnSearch16;
    private System.Windows.Forms.Button btnSearch15;
    private System.Windows.Forms.Button btnSearch5;
    private System.Windows.Forms.Button btnSearch11;
    private System.Windows.Forms.Button btnSearch1;
    private System.Windows.Forms.Panel panel9;
    private System.Windows.Forms.Button btnDistPayPanel;
    private System.Windows.Forms.Panel pnPrice;
    private System.Windows.Forms.Panel panel11;
    private System.Windows.Forms.Panel panel13;
    private System.Windows.Forms.Panel panel12;
    private System.Windows.Forms.CheckBox chkTime4;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.CheckBox chkTime5;
    private System.Windows.Forms.CheckBox chkOnPay;
    private System.Windows.Forms.CheckBox chkTime8;
    private System.Windows.Forms.CheckBox chkTime7;
    private System.Windows.Forms.CheckBox chkTime6;
    private System.Windows.Forms.CheckBox chkCash;
    private System.Windows.Forms.TextBox txtGuestTel;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Button btnCancel;

    /// <summary>
    /// Disposes the designer container only on an explicit dispose; base.Dispose then releases the
    /// child controls.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Address entry sits on the left and order details on the right, with the action buttons and
    /// office-state label below. Each search button's Tag holds its search key, and several
    /// checkbox groups share one handler. pnPrice, btnDistPayPanel and btnCancel start hidden;
    /// handleRequest or showCancelButton reveals them later.
    /// </summary>
    private void InitializeComponent() {
        this.panel7 = new System.Windows.Forms.Panel();
        this.panel10 = new System.Windows.Forms.Panel();
        this.txtGuestTel = new System.Windows.Forms.TextBox();
        this.label6 = new System.Windows.Forms.Label();
        this.panel13 = new System.Windows.Forms.Panel();
        this.chkCash = new System.Windows.Forms.CheckBox();
        this.chkCard = new System.Windows.Forms.CheckBox();
        this.chkPack = new System.Windows.Forms.CheckBox();
        this.chkOnPay = new System.Windows.Forms.CheckBox();
        this.panel12 = new System.Windows.Forms.Panel();
        this.chkCnt3 = new System.Windows.Forms.CheckBox();
        this.chkCnt2 = new System.Windows.Forms.CheckBox();
        this.chkCnt1 = new System.Windows.Forms.CheckBox();
        this.pnPrice = new System.Windows.Forms.Panel();
        this.txtPrice = new System.Windows.Forms.TextBox();
        this.label12 = new System.Windows.Forms.Label();
        this.txtComment = new System.Windows.Forms.TextBox();
        this.label17 = new System.Windows.Forms.Label();
        this.panel3 = new System.Windows.Forms.Panel();
        this.chkTime8 = new System.Windows.Forms.CheckBox();
        this.chkTime7 = new System.Windows.Forms.CheckBox();
        this.chkTime6 = new System.Windows.Forms.CheckBox();
        this.chkTime5 = new System.Windows.Forms.CheckBox();
        this.chkTime4 = new System.Windows.Forms.CheckBox();
        this.panel11 = new System.Windows.Forms.Panel();
        this.chkTime3 = new System.Windows.Forms.CheckBox();
        this.chkTime2 = new System.Windows.Forms.CheckBox();
        this.chkTime1 = new System.Windows.Forms.CheckBox();
        this.chkHurry = new System.Windows.Forms.CheckBox();
        this.splitter5 = new System.Windows.Forms.Splitter();
        this.panel8 = new System.Windows.Forms.Panel();
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.chkPPay = new System.Windows.Forms.CheckBox();
        this.btnNew = new System.Windows.Forms.Button();
        this.btnReg = new System.Windows.Forms.Button();
        this.panel1 = new System.Windows.Forms.Panel();
        this.panel5 = new System.Windows.Forms.Panel();
        this.panel9 = new System.Windows.Forms.Panel();
        this.btnSearch10 = new System.Windows.Forms.Button();
        this.btnSearch11 = new System.Windows.Forms.Button();
        this.btnSearch8 = new System.Windows.Forms.Button();
        this.btnSearch14 = new System.Windows.Forms.Button();
        this.btnAddr = new System.Windows.Forms.Button();
        this.btnSearch4 = new System.Windows.Forms.Button();
        this.btnApart = new System.Windows.Forms.Button();
        this.btnSearch9 = new System.Windows.Forms.Button();
        this.txtAddr = new System.Windows.Forms.TextBox();
        this.btnSearch7 = new System.Windows.Forms.Button();
        this.lbAddSep = new System.Windows.Forms.Label();
        this.btnSearch13 = new System.Windows.Forms.Button();
        this.txtAddr1 = new futil.ucNumBox();
        this.btnSearch3 = new System.Windows.Forms.Button();
        this.txtAddr2 = new futil.ucNumBox();
        this.btnSearch6 = new System.Windows.Forms.Button();
        this.btnSearch1 = new System.Windows.Forms.Button();
        this.btnSearch12 = new System.Windows.Forms.Button();
        this.btnSearch5 = new System.Windows.Forms.Button();
        this.btnSearch2 = new System.Windows.Forms.Button();
        this.btnSearch15 = new System.Windows.Forms.Button();
        this.btnSearch16 = new System.Windows.Forms.Button();
        this.splitter4 = new System.Windows.Forms.Splitter();
        this.panel6 = new System.Windows.Forms.Panel();
        this.txtTel1 = new System.Windows.Forms.ComboBox();
        this.txtTel2 = new futil.ucNumBox();
        this.txtTel3 = new futil.ucNumBox();
        this.label14 = new System.Windows.Forms.Label();
        this.label13 = new System.Windows.Forms.Label();
        this.label10 = new System.Windows.Forms.Label();
        this.splitter3 = new System.Windows.Forms.Splitter();
        this.panel4 = new System.Windows.Forms.Panel();
        this.label3 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.lbOfficeState = new System.Windows.Forms.Label();
        this.panel2 = new System.Windows.Forms.Panel();
        this.btnPpay = new System.Windows.Forms.Button();
        this.btnDistPayPanel = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.panel7.SuspendLayout();
        this.panel10.SuspendLayout();
        this.panel13.SuspendLayout();
        this.panel12.SuspendLayout();
        this.pnPrice.SuspendLayout();
        this.panel3.SuspendLayout();
        this.panel11.SuspendLayout();
        this.panel8.SuspendLayout();
        this.panel1.SuspendLayout();
        this.panel5.SuspendLayout();
        this.panel9.SuspendLayout();
        this.panel6.SuspendLayout();
        this.panel4.SuspendLayout();
        this.panel2.SuspendLayout();
        this.SuspendLayout();
        // 
        // panel7
        // 
        this.panel7.BackColor = System.Drawing.Color.Black;
        this.panel7.Controls.Add(this.panel10);
        this.panel7.Controls.Add(this.splitter5);
        this.panel7.Controls.Add(this.panel8);
        this.panel7.Location = new System.Drawing.Point(439, 0);
        this.panel7.Name = "panel7";
        this.panel7.Padding = new System.Windows.Forms.Padding(0, 1, 1, 1);
        this.panel7.Size = new System.Drawing.Size(340, 221);
        this.panel7.TabIndex = 7;
        // 
        // panel10
        // 
        this.panel10.BackColor = System.Drawing.SystemColors.Control;
        this.panel10.Controls.Add(this.txtGuestTel);
        this.panel10.Controls.Add(this.label6);
        this.panel10.Controls.Add(this.panel13);
        this.panel10.Controls.Add(this.panel12);
        this.panel10.Controls.Add(this.pnPrice);
        this.panel10.Controls.Add(this.txtComment);
        this.panel10.Controls.Add(this.label17);
        this.panel10.Controls.Add(this.panel3);
        this.panel10.Controls.Add(this.panel11);
        this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel10.Location = new System.Drawing.Point(32, 1);
        this.panel10.Name = "panel10";
        this.panel10.Size = new System.Drawing.Size(307, 219);
        this.panel10.TabIndex = 4;
        // 
        // txtGuestTel
        // 
        this.txtGuestTel.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.txtGuestTel.Location = new System.Drawing.Point(89, 186);
        this.txtGuestTel.Name = "txtGuestTel";
        this.txtGuestTel.Size = new System.Drawing.Size(198, 25);
        this.txtGuestTel.TabIndex = 17;
        // 
        // label6
        // 
        this.label6.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.label6.Location = new System.Drawing.Point(17, 190);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(67, 17);
        this.label6.TabIndex = 16;
        this.label6.Text = "연락처";
        this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // panel13
        // 
        this.panel13.Controls.Add(this.chkCash);
        this.panel13.Controls.Add(this.chkCard);
        this.panel13.Controls.Add(this.chkPack);
        this.panel13.Controls.Add(this.chkOnPay);
        this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel13.Location = new System.Drawing.Point(0, 90);
        this.panel13.Name = "panel13";
        this.panel13.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        this.panel13.Size = new System.Drawing.Size(307, 30);
        this.panel13.TabIndex = 14;
        // 
        // chkCash
        // 
        this.chkCash.Dock = System.Windows.Forms.DockStyle.Left;
        this.chkCash.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.chkCash.Location = new System.Drawing.Point(206, 0);
        this.chkCash.Name = "chkCash";
        this.chkCash.Size = new System.Drawing.Size(60, 30);
        this.chkCash.TabIndex = 4;
        this.chkCash.Text = "현금";
        this.chkCash.UseVisualStyleBackColor = true;
        this.chkCash.CheckedChanged += new System.EventHandler(this.chkCard_CheckedChanged);
        // 
        // chkCard
        // 
        this.chkCard.Dock = System.Windows.Forms.DockStyle.Left;
        this.chkCard.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.chkCard.Location = new System.Drawing.Point(146, 0);
        this.chkCard.Name = "chkCard";
        this.chkCard.Size = new System.Drawing.Size(60, 30);
        this.chkCard.TabIndex = 2;
        this.chkCard.Text = "카드";
        this.chkCard.UseVisualStyleBackColor = true;
        this.chkCard.CheckedChanged += new System.EventHandler(this.chkCard_CheckedChanged);
        // 
        // chkPack
        // 
        this.chkPack.BackColor = System.Drawing.Color.Transparent;
        this.chkPack.Dock = System.Windows.Forms.DockStyle.Left;
        this.chkPack.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.chkPack.Location = new System.Drawing.Point(76, 0);
        this.chkPack.Name = "chkPack";
        this.chkPack.Size = new System.Drawing.Size(70, 30);
        this.chkPack.TabIndex = 2;
        this.chkPack.Text = "묶음";
        this.chkPack.UseVisualStyleBackColor = false;
        // 
        // chkOnPay
        // 
        this.chkOnPay.AutoSize = true;
        this.chkOnPay.Dock = System.Windows.Forms.DockStyle.Left;
        this.chkOnPay.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.chkOnPay.Location = new System.Drawing.Point(5, 0);
        this.chkOnPay.Name = "chkOnPay";
        this.chkOnPay.Size = new System.Drawing.Size(71, 30);
        this.chkOnPay.TabIndex = 3;
        this.chkOnPay.Text = "선결제";
        this.chkOnPay.UseVisualStyleBackColor = true;
        this.chkOnPay.CheckedChanged += new System.EventHandler(this.chkCard_CheckedChanged);
        // 
        // panel12
        // 
        this.panel12.Controls.Add(this.chkCnt3);
        this.panel12.Controls.Add(this.chkCnt2);
        this.panel12.Controls.Add(this.chkCnt1);
        this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel12.Location = new System.Drawing.Point(0, 60);
        this.panel12.Name = "panel12";
        this.panel12.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        this.panel12.Size = new System.Drawing.Size(307, 30);
        this.panel12.TabIndex = 13;
        // 
        // chkCnt3
        // 
        this.chkCnt3.AutoSize = true;
        this.chkCnt3.Dock = System.Windows.Forms.DockStyle.Left;
        this.chkCnt3.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.chkCnt3.Location = new System.Drawing.Point(87, 0);
        this.chkCnt3.Name = "chkCnt3";
        this.chkCnt3.Size = new System.Drawing.Size(56, 30);
        this.chkCnt3.TabIndex = 2;
        this.chkCnt3.Text = "피자";
        this.chkCnt3.UseVisualStyleBackColor = true;
        this.chkCnt3.CheckedChanged += new System.EventHandler(this.chkCnt1_CheckedChanged);
        // 
        // chkCnt2
        // 
        this.chkCnt2.AutoSize = true;
        this.chkCnt2.Dock = System.Windows.Forms.DockStyle.Left;
        this.chkCnt2.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.chkCnt2.Location = new System.Drawing.Point(46, 0);
        this.chkCnt2.Name = "chkCnt2";
        this.chkCnt2.Size = new System.Drawing.Size(41, 30);
        this.chkCnt2.TabIndex = 2;
        this.chkCnt2.Text = "찜";
        this.chkCnt2.UseVisualStyleBackColor = true;
        this.chkCnt2.CheckedChanged += new System.EventHandler(this.chkCnt1_CheckedChanged);
        // 
        // chkCnt1
        // 
        this.chkCnt1.AutoSize = true;
        this.chkCnt1.Dock = System.Windows.Forms.DockStyle.Left;
        this.chkCnt1.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.chkCnt1.Location = new System.Drawing.Point(5, 0);
        this.chkCnt1.Name = "chkCnt1";
        this.chkCnt1.Size = new System.Drawing.Size(41, 30);
        this.chkCnt1.TabIndex = 2;
        this.chkCnt1.Text = "면";
        this.chkCnt1.UseVisualStyleBackColor = true;
        this.chkCnt1.CheckedChanged += new System.EventHandler(this.chkCnt1_CheckedChanged);
        // 
        // pnPrice
        // 
        this.pnPrice.Controls.Add(this.txtPrice);
        this.pnPrice.Controls.Add(this.label12);
        this.pnPrice.Location = new System.Drawing.Point(6, 149);
        this.pnPrice.Name = "pnPrice";
        this.pnPrice.Size = new System.Drawing.Size(290, 31);
        this.pnPrice.TabIndex = 11;
        this.pnPrice.Visible = false;
        // 
        // txtPrice
        // 
        this.txtPrice.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.txtPrice.Location = new System.Drawing.Point(83, 3);
        this.txtPrice.Name = "txtPrice";
        this.txtPrice.Size = new System.Drawing.Size(198, 25);
        this.txtPrice.TabIndex = 10;
        // 
        // label12
        // 
        this.label12.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.label12.Location = new System.Drawing.Point(11, 7);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(67, 17);
        this.label12.TabIndex = 9;
        this.label12.Text = "금액";
        this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txtComment
        // 
        this.txtComment.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.txtComment.Location = new System.Drawing.Point(89, 121);
        this.txtComment.Name = "txtComment";
        this.txtComment.Size = new System.Drawing.Size(198, 25);
        this.txtComment.TabIndex = 1;
        // 
        // label17
        // 
        this.label17.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.label17.Location = new System.Drawing.Point(17, 125);
        this.label17.Name = "label17";
        this.label17.Size = new System.Drawing.Size(67, 17);
        this.label17.TabIndex = 0;
        this.label17.Text = "특이사항";
        this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // panel3
        // 
        this.panel3.Controls.Add(this.chkTime8);
        this.panel3.Controls.Add(this.chkTime7);
        this.panel3.Controls.Add(this.chkTime6);
        this.panel3.Controls.Add(this.chkTime5);
        this.panel3.Controls.Add(this.chkTime4);
        this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel3.Location = new System.Drawing.Point(0, 30);
        this.panel3.Name = "panel3";
        this.panel3.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        this.panel3.Size = new System.Drawing.Size(307, 30);
        this.panel3.TabIndex = 15;
        // 
        // chkTime8
        // 
        this.chkTime8.Dock = System.Windows.Forms.DockStyle.Left;
        this.chkTime8.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.chkTime8.Location = new System.Drawing.Point(245, 0);
        this.chkTime8.Name = "chkTime8";
        this.chkTime8.Size = new System.Drawing.Size(60, 30);
        this.chkTime8.TabIndex = 7;
        this.chkTime8.Text = "40분";
        this.chkTime8.UseVisualStyleBackColor = true;
        this.chkTime8.CheckedChanged += new System.EventHandler(this.chkTime1_CheckedChanged);
        // 
        // chkTime7
        // 
        this.chkTime7.Dock = System.Windows.Forms.DockStyle.Left;
        this.chkTime7.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.chkTime7.Location = new System.Drawing.Point(185, 0);
        this.chkTime7.Name = "chkTime7";
        this.chkTime7.Size = new System.Drawing.Size(60, 30);
        this.chkTime7.TabIndex = 6;
        this.chkTime7.Text = "35분";
        this.chkTime7.UseVisualStyleBackColor = true;
        this.chkTime7.CheckedChanged += new System.EventHandler(this.chkTime1_CheckedChanged);
        // 
        // chkTime6
        // 
        this.chkTime6.Dock = System.Windows.Forms.DockStyle.Left;
        this.chkTime6.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.chkTime6.Location = new System.Drawing.Point(125, 0);
        this.chkTime6.Name = "chkTime6";
        this.chkTime6.Size = new System.Drawing.Size(60, 30);
        this.chkTime6.TabIndex = 5;
        this.chkTime6.Text = "30분";
        this.chkTime6.UseVisualStyleBackColor = true;
        this.chkTime6.CheckedChanged += new System.EventHandler(this.chkTime1_CheckedChanged);
        // 
        // chkTime5
        // 
        this.chkTime5.Dock = System.Windows.Forms.DockStyle.Left;
        this.chkTime5.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.chkTime5.Location = new System.Drawing.Point(65, 0);
        this.chkTime5.Name = "chkTime5";
        this.chkTime5.Size = new System.Drawing.Size(60, 30);
        this.chkTime5.TabIndex = 4;
        this.chkTime5.Text = "25분";
        this.chkTime5.UseVisualStyleBackColor = true;
        this.chkTime5.CheckedChanged += new System.EventHandler(this.chkTime1_CheckedChanged);
        // 
        // chkTime4
        // 
        this.chkTime4.Dock = System.Windows.Forms.DockStyle.Left;
        this.chkTime4.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.chkTime4.Location = new System.Drawing.Point(5, 0);
        this.chkTime4.Name = "chkTime4";
        this.chkTime4.Size = new System.Drawing.Size(60, 30);
        this.chkTime4.TabIndex = 3;
        this.chkTime4.Text = "20분";
        this.chkTime4.UseVisualStyleBackColor = true;
        this.chkTime4.CheckedChanged += new System.EventHandler(this.chkTime1_CheckedChanged);
        // 
        // panel11
        // 
        this.panel11.Controls.Add(this.chkTime3);
        this.panel11.Controls.Add(this.chkTime2);
        this.panel11.Controls.Add(this.chkTime1);
        this.panel11.Controls.Add(this.chkHurry);
        this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel11.Location = new System.Drawing.Point(0, 0);
        this.panel11.Name = "panel11";
        this.panel11.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        this.panel11.Size = new System.Drawing.Size(307, 30);
        this.panel11.TabIndex = 12;
        // 
        // chkTime3
        // 
        this.chkTime3.Dock = System.Windows.Forms.DockStyle.Left;
        this.chkTime3.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.chkTime3.Location = new System.Drawing.Point(185, 0);
        this.chkTime3.Name = "chkTime3";
        this.chkTime3.Size = new System.Drawing.Size(60, 30);
        this.chkTime3.TabIndex = 2;
        this.chkTime3.Text = "15분";
        this.chkTime3.UseVisualStyleBackColor = true;
        this.chkTime3.CheckedChanged += new System.EventHandler(this.chkTime1_CheckedChanged);
        // 
        // chkTime2
        // 
        this.chkTime2.Dock = System.Windows.Forms.DockStyle.Left;
        this.chkTime2.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.chkTime2.Location = new System.Drawing.Point(125, 0);
        this.chkTime2.Name = "chkTime2";
        this.chkTime2.Size = new System.Drawing.Size(60, 30);
        this.chkTime2.TabIndex = 2;
        this.chkTime2.Text = "10분";
        this.chkTime2.UseVisualStyleBackColor = true;
        this.chkTime2.CheckedChanged += new System.EventHandler(this.chkTime1_CheckedChanged);
        // 
        // chkTime1
        // 
        this.chkTime1.Dock = System.Windows.Forms.DockStyle.Left;
        this.chkTime1.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.chkTime1.Location = new System.Drawing.Point(65, 0);
        this.chkTime1.Name = "chkTime1";
        this.chkTime1.Size = new System.Drawing.Size(60, 30);
        this.chkTime1.TabIndex = 2;
        this.chkTime1.Text = "5분";
        this.chkTime1.UseVisualStyleBackColor = true;
        this.chkTime1.CheckedChanged += new System.EventHandler(this.chkTime1_CheckedChanged);
        // 
        // chkHurry
        // 
        this.chkHurry.Dock = System.Windows.Forms.DockStyle.Left;
        this.chkHurry.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.chkHurry.Location = new System.Drawing.Point(5, 0);
        this.chkHurry.Name = "chkHurry";
        this.chkHurry.Size = new System.Drawing.Size(60, 30);
        this.chkHurry.TabIndex = 2;
        this.chkHurry.Text = "즉시";
        this.chkHurry.UseVisualStyleBackColor = true;
        this.chkHurry.CheckedChanged += new System.EventHandler(this.chkTime1_CheckedChanged);
        // 
        // splitter5
        // 
        this.splitter5.Location = new System.Drawing.Point(31, 1);
        this.splitter5.Name = "splitter5";
        this.splitter5.Size = new System.Drawing.Size(1, 219);
        this.splitter5.TabIndex = 1;
        this.splitter5.TabStop = false;
        // 
        // panel8
        // 
        this.panel8.BackColor = System.Drawing.SystemColors.Control;
        this.panel8.Controls.Add(this.label1);
        this.panel8.Controls.Add(this.label2);
        this.panel8.Controls.Add(this.label7);
        this.panel8.Controls.Add(this.label8);
        this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
        this.panel8.Location = new System.Drawing.Point(0, 1);
        this.panel8.Name = "panel8";
        this.panel8.Size = new System.Drawing.Size(31, 219);
        this.panel8.TabIndex = 0;
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.label1.Location = new System.Drawing.Point(4, 130);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(22, 15);
        this.label1.TabIndex = 7;
        this.label1.Text = "보";
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.label2.Location = new System.Drawing.Point(4, 43);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(22, 15);
        this.label2.TabIndex = 4;
        this.label2.Text = "오";
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.label7.Location = new System.Drawing.Point(4, 101);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(22, 15);
        this.label7.TabIndex = 6;
        this.label7.Text = "정";
        // 
        // label8
        // 
        this.label8.AutoSize = true;
        this.label8.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.label8.Location = new System.Drawing.Point(4, 72);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(22, 15);
        this.label8.TabIndex = 5;
        this.label8.Text = "더";
        // 
        // chkPPay
        // 
        this.chkPPay.AutoSize = true;
        this.chkPPay.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.chkPPay.ForeColor = System.Drawing.Color.Blue;
        this.chkPPay.Location = new System.Drawing.Point(232, 7);
        this.chkPPay.Name = "chkPPay";
        this.chkPPay.Size = new System.Drawing.Size(116, 19);
        this.chkPPay.TabIndex = 11;
        this.chkPPay.Text = "모바일선결재";
        this.chkPPay.UseVisualStyleBackColor = true;
        this.chkPPay.Visible = false;
        this.chkPPay.CheckedChanged += new System.EventHandler(this.chkPPay_CheckedChanged);
        // 
        // btnNew
        // 
        this.btnNew.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.btnNew.Location = new System.Drawing.Point(147, 228);
        this.btnNew.Name = "btnNew";
        this.btnNew.Size = new System.Drawing.Size(138, 49);
        this.btnNew.TabIndex = 8;
        this.btnNew.Text = "신규";
        this.btnNew.UseVisualStyleBackColor = true;
        this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
        // 
        // btnReg
        // 
        this.btnReg.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.btnReg.Location = new System.Drawing.Point(3, 228);
        this.btnReg.Name = "btnReg";
        this.btnReg.Size = new System.Drawing.Size(135, 49);
        this.btnReg.TabIndex = 8;
        this.btnReg.Text = "등록";
        this.btnReg.UseVisualStyleBackColor = true;
        this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
        // 
        // panel1
        // 
        this.panel1.BackColor = System.Drawing.Color.Black;
        this.panel1.Controls.Add(this.panel5);
        this.panel1.Controls.Add(this.splitter4);
        this.panel1.Controls.Add(this.panel6);
        this.panel1.Controls.Add(this.splitter3);
        this.panel1.Controls.Add(this.panel4);
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.Name = "panel1";
        this.panel1.Padding = new System.Windows.Forms.Padding(1);
        this.panel1.Size = new System.Drawing.Size(439, 221);
        this.panel1.TabIndex = 6;
        // 
        // panel5
        // 
        this.panel5.BackColor = System.Drawing.SystemColors.Control;
        this.panel5.Controls.Add(this.panel9);
        this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel5.Location = new System.Drawing.Point(33, 2);
        this.panel5.Name = "panel5";
        this.panel5.Size = new System.Drawing.Size(405, 218);
        this.panel5.TabIndex = 5;
        // 
        // panel9
        // 
        this.panel9.Controls.Add(this.btnSearch10);
        this.panel9.Controls.Add(this.btnSearch11);
        this.panel9.Controls.Add(this.btnSearch8);
        this.panel9.Controls.Add(this.btnSearch14);
        this.panel9.Controls.Add(this.btnAddr);
        this.panel9.Controls.Add(this.btnSearch4);
        this.panel9.Controls.Add(this.btnApart);
        this.panel9.Controls.Add(this.btnSearch9);
        this.panel9.Controls.Add(this.txtAddr);
        this.panel9.Controls.Add(this.btnSearch7);
        this.panel9.Controls.Add(this.lbAddSep);
        this.panel9.Controls.Add(this.btnSearch13);
        this.panel9.Controls.Add(this.txtAddr1);
        this.panel9.Controls.Add(this.btnSearch3);
        this.panel9.Controls.Add(this.txtAddr2);
        this.panel9.Controls.Add(this.btnSearch6);
        this.panel9.Controls.Add(this.btnSearch1);
        this.panel9.Controls.Add(this.btnSearch12);
        this.panel9.Controls.Add(this.btnSearch5);
        this.panel9.Controls.Add(this.btnSearch2);
        this.panel9.Controls.Add(this.btnSearch15);
        this.panel9.Controls.Add(this.btnSearch16);
        this.panel9.Location = new System.Drawing.Point(2, 2);
        this.panel9.Name = "panel9";
        this.panel9.Size = new System.Drawing.Size(400, 162);
        this.panel9.TabIndex = 28;
        // 
        // btnSearch10
        // 
        this.btnSearch10.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.btnSearch10.Location = new System.Drawing.Point(358, 64);
        this.btnSearch10.Name = "btnSearch10";
        this.btnSearch10.Size = new System.Drawing.Size(36, 29);
        this.btnSearch10.TabIndex = 19;
        this.btnSearch10.Tag = "차";
        this.btnSearch10.Text = "ㅊ";
        this.btnSearch10.UseVisualStyleBackColor = true;
        this.btnSearch10.Click += new System.EventHandler(this.btnSearch1_Click);
        // 
        // btnSearch11
        // 
        this.btnSearch11.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.btnSearch11.Location = new System.Drawing.Point(7, 94);
        this.btnSearch11.Name = "btnSearch11";
        this.btnSearch11.Size = new System.Drawing.Size(36, 29);
        this.btnSearch11.TabIndex = 13;
        this.btnSearch11.Tag = "카";
        this.btnSearch11.Text = "ㅋ";
        this.btnSearch11.UseVisualStyleBackColor = true;
        this.btnSearch11.Click += new System.EventHandler(this.btnSearch1_Click);
        // 
        // btnSearch8
        // 
        this.btnSearch8.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.btnSearch8.Location = new System.Drawing.Point(280, 64);
        this.btnSearch8.Name = "btnSearch8";
        this.btnSearch8.Size = new System.Drawing.Size(36, 29);
        this.btnSearch8.TabIndex = 20;
        this.btnSearch8.Tag = "아";
        this.btnSearch8.Text = "ㅇ";
        this.btnSearch8.UseVisualStyleBackColor = true;
        this.btnSearch8.Click += new System.EventHandler(this.btnSearch1_Click);
        // 
        // btnSearch14
        // 
        this.btnSearch14.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.btnSearch14.Location = new System.Drawing.Point(124, 94);
        this.btnSearch14.Name = "btnSearch14";
        this.btnSearch14.Size = new System.Drawing.Size(36, 29);
        this.btnSearch14.TabIndex = 17;
        this.btnSearch14.Tag = "하";
        this.btnSearch14.Text = "ㅎ";
        this.btnSearch14.UseVisualStyleBackColor = true;
        this.btnSearch14.Click += new System.EventHandler(this.btnSearch1_Click);
        // 
        // btnAddr
        // 
        this.btnAddr.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.btnAddr.Location = new System.Drawing.Point(74, 4);
        this.btnAddr.Name = "btnAddr";
        this.btnAddr.Size = new System.Drawing.Size(64, 23);
        this.btnAddr.TabIndex = 1;
        this.btnAddr.Text = "번지/동";
        this.btnAddr.UseVisualStyleBackColor = true;
        this.btnAddr.Click += new System.EventHandler(this.btnAddr_Click);
        // 
        // btnSearch4
        // 
        this.btnSearch4.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.btnSearch4.Location = new System.Drawing.Point(124, 64);
        this.btnSearch4.Name = "btnSearch4";
        this.btnSearch4.Size = new System.Drawing.Size(36, 29);
        this.btnSearch4.TabIndex = 18;
        this.btnSearch4.Tag = "라";
        this.btnSearch4.Text = "ㄹ";
        this.btnSearch4.UseVisualStyleBackColor = true;
        this.btnSearch4.Click += new System.EventHandler(this.btnSearch1_Click);
        // 
        // btnApart
        // 
        this.btnApart.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.btnApart.Location = new System.Drawing.Point(7, 4);
        this.btnApart.Name = "btnApart";
        this.btnApart.Size = new System.Drawing.Size(64, 23);
        this.btnApart.TabIndex = 2;
        this.btnApart.Text = "아파트";
        this.btnApart.UseVisualStyleBackColor = true;
        this.btnApart.Click += new System.EventHandler(this.btnApart_Click);
        // 
        // btnSearch9
        // 
        this.btnSearch9.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.btnSearch9.Location = new System.Drawing.Point(319, 64);
        this.btnSearch9.Name = "btnSearch9";
        this.btnSearch9.Size = new System.Drawing.Size(36, 29);
        this.btnSearch9.TabIndex = 23;
        this.btnSearch9.Tag = "자";
        this.btnSearch9.Text = "ㅈ";
        this.btnSearch9.UseVisualStyleBackColor = true;
        this.btnSearch9.Click += new System.EventHandler(this.btnSearch1_Click);
        // 
        // txtAddr
        // 
        this.txtAddr.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.txtAddr.Location = new System.Drawing.Point(7, 33);
        this.txtAddr.Name = "txtAddr";
        this.txtAddr.Size = new System.Drawing.Size(235, 25);
        this.txtAddr.TabIndex = 3;
        // 
        // btnSearch7
        // 
        this.btnSearch7.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.btnSearch7.Location = new System.Drawing.Point(241, 64);
        this.btnSearch7.Name = "btnSearch7";
        this.btnSearch7.Size = new System.Drawing.Size(36, 29);
        this.btnSearch7.TabIndex = 24;
        this.btnSearch7.Tag = "사";
        this.btnSearch7.Text = "ㅅ";
        this.btnSearch7.UseVisualStyleBackColor = true;
        this.btnSearch7.Click += new System.EventHandler(this.btnSearch1_Click);
        // 
        // lbAddSep
        // 
        this.lbAddSep.AutoSize = true;
        this.lbAddSep.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.lbAddSep.Location = new System.Drawing.Point(313, 38);
        this.lbAddSep.Name = "lbAddSep";
        this.lbAddSep.Size = new System.Drawing.Size(15, 15);
        this.lbAddSep.TabIndex = 7;
        this.lbAddSep.Text = "-";
        // 
        // btnSearch13
        // 
        this.btnSearch13.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.btnSearch13.Location = new System.Drawing.Point(85, 94);
        this.btnSearch13.Name = "btnSearch13";
        this.btnSearch13.Size = new System.Drawing.Size(36, 29);
        this.btnSearch13.TabIndex = 21;
        this.btnSearch13.Tag = "파";
        this.btnSearch13.Text = "ㅍ";
        this.btnSearch13.UseVisualStyleBackColor = true;
        this.btnSearch13.Click += new System.EventHandler(this.btnSearch1_Click);
        // 
        // txtAddr1
        // 
        this.txtAddr1.Done = null;
        this.txtAddr1.Location = new System.Drawing.Point(245, 33);
        this.txtAddr1.Margin = new System.Windows.Forms.Padding(0);
        this.txtAddr1.MaxLength = 5;
        this.txtAddr1.Name = "txtAddr1";
        this.txtAddr1.Number = null;
        this.txtAddr1.Pad = false;
        this.txtAddr1.ReadOnly = false;
        this.txtAddr1.Size = new System.Drawing.Size(64, 25);
        this.txtAddr1.TabIndex = 6;
        // 
        // btnSearch3
        // 
        this.btnSearch3.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.btnSearch3.Location = new System.Drawing.Point(85, 64);
        this.btnSearch3.Name = "btnSearch3";
        this.btnSearch3.Size = new System.Drawing.Size(36, 29);
        this.btnSearch3.TabIndex = 22;
        this.btnSearch3.Tag = "다";
        this.btnSearch3.Text = "ㄷ";
        this.btnSearch3.UseVisualStyleBackColor = true;
        this.btnSearch3.Click += new System.EventHandler(this.btnSearch1_Click);
        // 
        // txtAddr2
        // 
        this.txtAddr2.Done = null;
        this.txtAddr2.Location = new System.Drawing.Point(332, 33);
        this.txtAddr2.Margin = new System.Windows.Forms.Padding(0);
        this.txtAddr2.MaxLength = 5;
        this.txtAddr2.Name = "txtAddr2";
        this.txtAddr2.Number = null;
        this.txtAddr2.Pad = false;
        this.txtAddr2.ReadOnly = false;
        this.txtAddr2.Size = new System.Drawing.Size(64, 25);
        this.txtAddr2.TabIndex = 6;
        // 
        // btnSearch6
        // 
        this.btnSearch6.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.btnSearch6.Location = new System.Drawing.Point(202, 64);
        this.btnSearch6.Name = "btnSearch6";
        this.btnSearch6.Size = new System.Drawing.Size(36, 29);
        this.btnSearch6.TabIndex = 11;
        this.btnSearch6.Tag = "바";
        this.btnSearch6.Text = "ㅂ";
        this.btnSearch6.UseVisualStyleBackColor = true;
        this.btnSearch6.Click += new System.EventHandler(this.btnSearch1_Click);
        // 
        // btnSearch1
        // 
        this.btnSearch1.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.btnSearch1.Location = new System.Drawing.Point(7, 64);
        this.btnSearch1.Name = "btnSearch1";
        this.btnSearch1.Size = new System.Drawing.Size(36, 29);
        this.btnSearch1.TabIndex = 14;
        this.btnSearch1.Tag = "가";
        this.btnSearch1.Text = "ㄱ";
        this.btnSearch1.UseVisualStyleBackColor = true;
        this.btnSearch1.Click += new System.EventHandler(this.btnSearch1_Click);
        // 
        // btnSearch12
        // 
        this.btnSearch12.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.btnSearch12.Location = new System.Drawing.Point(46, 94);
        this.btnSearch12.Name = "btnSearch12";
        this.btnSearch12.Size = new System.Drawing.Size(36, 29);
        this.btnSearch12.TabIndex = 12;
        this.btnSearch12.Tag = "타";
        this.btnSearch12.Text = "ㅌ";
        this.btnSearch12.UseVisualStyleBackColor = true;
        this.btnSearch12.Click += new System.EventHandler(this.btnSearch1_Click);
        // 
        // btnSearch5
        // 
        this.btnSearch5.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.btnSearch5.Location = new System.Drawing.Point(163, 64);
        this.btnSearch5.Name = "btnSearch5";
        this.btnSearch5.Size = new System.Drawing.Size(36, 29);
        this.btnSearch5.TabIndex = 16;
        this.btnSearch5.Tag = "마";
        this.btnSearch5.Text = "ㅁ";
        this.btnSearch5.UseVisualStyleBackColor = true;
        this.btnSearch5.Click += new System.EventHandler(this.btnSearch1_Click);
        // 
        // btnSearch2
        // 
        this.btnSearch2.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.btnSearch2.Location = new System.Drawing.Point(46, 64);
        this.btnSearch2.Name = "btnSearch2";
        this.btnSearch2.Size = new System.Drawing.Size(36, 29);
        this.btnSearch2.TabIndex = 9;
        this.btnSearch2.Tag = "나";
        this.btnSearch2.Text = "ㄴ";
        this.btnSearch2.UseVisualStyleBackColor = true;
        this.btnSearch2.Click += new System.EventHandler(this.btnSearch1_Click);
        // 
        // btnSearch15
        // 
        this.btnSearch15.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.btnSearch15.Location = new System.Drawing.Point(163, 94);
        this.btnSearch15.Name = "btnSearch15";
        this.btnSearch15.Size = new System.Drawing.Size(75, 29);
        this.btnSearch15.TabIndex = 15;
        this.btnSearch15.Tag = "A";
        this.btnSearch15.Text = "A~Z";
        this.btnSearch15.UseVisualStyleBackColor = true;
        this.btnSearch15.Click += new System.EventHandler(this.btnSearch1_Click);
        // 
        // btnSearch16
        // 
        this.btnSearch16.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.btnSearch16.Location = new System.Drawing.Point(241, 94);
        this.btnSearch16.Name = "btnSearch16";
        this.btnSearch16.Size = new System.Drawing.Size(75, 29);
        this.btnSearch16.TabIndex = 10;
        this.btnSearch16.Tag = "0";
        this.btnSearch16.Text = "0~9";
        this.btnSearch16.UseVisualStyleBackColor = true;
        this.btnSearch16.Click += new System.EventHandler(this.btnSearch1_Click);
        // 
        // splitter4
        // 
        this.splitter4.Dock = System.Windows.Forms.DockStyle.Top;
        this.splitter4.Location = new System.Drawing.Point(33, 1);
        this.splitter4.Name = "splitter4";
        this.splitter4.Size = new System.Drawing.Size(405, 1);
        this.splitter4.TabIndex = 6;
        this.splitter4.TabStop = false;
        // 
        // panel6
        // 
        this.panel6.BackColor = System.Drawing.SystemColors.Control;
        this.panel6.Controls.Add(this.txtTel1);
        this.panel6.Controls.Add(this.txtTel2);
        this.panel6.Controls.Add(this.txtTel3);
        this.panel6.Controls.Add(this.label14);
        this.panel6.Controls.Add(this.label13);
        this.panel6.Controls.Add(this.label10);
        this.panel6.Location = new System.Drawing.Point(33, 50);
        this.panel6.Name = "panel6";
        this.panel6.Size = new System.Drawing.Size(405, 50);
        this.panel6.TabIndex = 5;
        // 
        // txtTel1
        // 
        this.txtTel1.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.txtTel1.FormattingEnabled = true;
        this.txtTel1.Items.AddRange(new object[] {
            "010",
            "011",
            "016",
            "017",
            "018",
            "019",
            "070",
            "031"});
        this.txtTel1.Location = new System.Drawing.Point(59, 13);
        this.txtTel1.Name = "txtTel1";
        this.txtTel1.Size = new System.Drawing.Size(52, 24);
        this.txtTel1.TabIndex = 7;
        this.txtTel1.Visible = false;
        // 
        // txtTel2
        // 
        this.txtTel2.Done = null;
        this.txtTel2.Location = new System.Drawing.Point(135, 13);
        this.txtTel2.Margin = new System.Windows.Forms.Padding(0);
        this.txtTel2.MaxLength = 4;
        this.txtTel2.Name = "txtTel2";
        this.txtTel2.Number = "";
        this.txtTel2.Pad = false;
        this.txtTel2.ReadOnly = false;
        this.txtTel2.Size = new System.Drawing.Size(75, 25);
        this.txtTel2.TabIndex = 6;
        this.txtTel2.Visible = false;
        // 
        // txtTel3
        // 
        this.txtTel3.Done = null;
        this.txtTel3.Location = new System.Drawing.Point(234, 13);
        this.txtTel3.Margin = new System.Windows.Forms.Padding(0);
        this.txtTel3.MaxLength = 4;
        this.txtTel3.Name = "txtTel3";
        this.txtTel3.Number = null;
        this.txtTel3.Pad = false;
        this.txtTel3.ReadOnly = false;
        this.txtTel3.Size = new System.Drawing.Size(75, 25);
        this.txtTel3.TabIndex = 6;
        this.txtTel3.Visible = false;
        // 
        // label14
        // 
        this.label14.AutoSize = true;
        this.label14.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.label14.Location = new System.Drawing.Point(214, 18);
        this.label14.Name = "label14";
        this.label14.Size = new System.Drawing.Size(15, 15);
        this.label14.TabIndex = 5;
        this.label14.Text = "-";
        this.label14.Visible = false;
        // 
        // label13
        // 
        this.label13.AutoSize = true;
        this.label13.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.label13.Location = new System.Drawing.Point(115, 18);
        this.label13.Name = "label13";
        this.label13.Size = new System.Drawing.Size(15, 15);
        this.label13.TabIndex = 4;
        this.label13.Text = "-";
        this.label13.Visible = false;
        // 
        // label10
        // 
        this.label10.AutoSize = true;
        this.label10.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.label10.Location = new System.Drawing.Point(4, 18);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(52, 15);
        this.label10.TabIndex = 0;
        this.label10.Text = "연락처";
        this.label10.Visible = false;
        // 
        // splitter3
        // 
        this.splitter3.Location = new System.Drawing.Point(32, 1);
        this.splitter3.Name = "splitter3";
        this.splitter3.Size = new System.Drawing.Size(1, 219);
        this.splitter3.TabIndex = 4;
        this.splitter3.TabStop = false;
        // 
        // panel4
        // 
        this.panel4.BackColor = System.Drawing.SystemColors.Control;
        this.panel4.Controls.Add(this.label3);
        this.panel4.Controls.Add(this.label5);
        this.panel4.Controls.Add(this.label4);
        this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
        this.panel4.Location = new System.Drawing.Point(1, 1);
        this.panel4.Name = "panel4";
        this.panel4.Size = new System.Drawing.Size(31, 219);
        this.panel4.TabIndex = 3;
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.label3.Location = new System.Drawing.Point(4, 63);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(22, 15);
        this.label3.TabIndex = 0;
        this.label3.Text = "목";
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.label5.Location = new System.Drawing.Point(4, 111);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(22, 15);
        this.label5.TabIndex = 2;
        this.label5.Text = "지";
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.label4.Location = new System.Drawing.Point(4, 87);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(22, 15);
        this.label4.TabIndex = 1;
        this.label4.Text = "적";
        // 
        // lbOfficeState
        // 
        this.lbOfficeState.BackColor = System.Drawing.SystemColors.ActiveCaption;
        this.lbOfficeState.Font = new System.Drawing.Font("굴림", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.lbOfficeState.Location = new System.Drawing.Point(294, 228);
        this.lbOfficeState.Name = "lbOfficeState";
        this.lbOfficeState.Size = new System.Drawing.Size(483, 49);
        this.lbOfficeState.TabIndex = 9;
        this.lbOfficeState.Text = "원활";
        this.lbOfficeState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // panel2
        // 
        this.panel2.Controls.Add(this.chkPPay);
        this.panel2.Controls.Add(this.btnPpay);
        this.panel2.Location = new System.Drawing.Point(367, 228);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(87, 38);
        this.panel2.TabIndex = 12;
        this.panel2.Visible = false;
        // 
        // btnPpay
        // 
        this.btnPpay.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.btnPpay.Image = global::stm.Properties.Resources.mobilepay1;
        this.btnPpay.Location = new System.Drawing.Point(386, -1);
        this.btnPpay.Name = "btnPpay";
        this.btnPpay.Size = new System.Drawing.Size(112, 44);
        this.btnPpay.TabIndex = 8;
        this.btnPpay.UseVisualStyleBackColor = true;
        this.btnPpay.Click += new System.EventHandler(this.btnPpay_Click);
        // 
        // btnDistPayPanel
        // 
        this.btnDistPayPanel.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.btnDistPayPanel.Location = new System.Drawing.Point(261, 226);
        this.btnDistPayPanel.Name = "btnDistPayPanel";
        this.btnDistPayPanel.Size = new System.Drawing.Size(118, 49);
        this.btnDistPayPanel.TabIndex = 8;
        this.btnDistPayPanel.Text = "거리 요금제";
        this.btnDistPayPanel.UseVisualStyleBackColor = true;
        this.btnDistPayPanel.Visible = false;
        this.btnDistPayPanel.Click += new System.EventHandler(this.btnDistPayPanel_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        this.btnCancel.Location = new System.Drawing.Point(609, 225);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(138, 49);
        this.btnCancel.TabIndex = 8;
        this.btnCancel.Text = "취소";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Visible = false;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // ucDlInfo
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Control;
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.lbOfficeState);
        this.Controls.Add(this.btnNew);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.panel7);
        this.Controls.Add(this.btnReg);
        this.Controls.Add(this.panel2);
        this.Controls.Add(this.btnDistPayPanel);
        this.Name = "ucDlInfo";
        this.Size = new System.Drawing.Size(781, 283);
        this.Load += new System.EventHandler(this.ucDlInfo_Load);
        this.panel7.ResumeLayout(false);
        this.panel10.ResumeLayout(false);
        this.panel10.PerformLayout();
        this.panel13.ResumeLayout(false);
        this.panel13.PerformLayout();
        this.panel12.ResumeLayout(false);
        this.panel12.PerformLayout();
        this.pnPrice.ResumeLayout(false);
        this.pnPrice.PerformLayout();
        this.panel3.ResumeLayout(false);
        this.panel11.ResumeLayout(false);
        this.panel8.ResumeLayout(false);
        this.panel8.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.panel5.ResumeLayout(false);
        this.panel9.ResumeLayout(false);
        this.panel9.PerformLayout();
        this.panel6.ResumeLayout(false);
        this.panel6.PerformLayout();
        this.panel4.ResumeLayout(false);
        this.panel4.PerformLayout();
        this.panel2.ResumeLayout(false);
        this.panel2.PerformLayout();
        this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// 생성된 배달 콜 정보 화면 목록
    /// </summary>
    public static ucDlInfo[] INST;

    #region 전화 접수 D/B에서 판매번호 얻는 속성
        /// <summary>
        /// Callback that supplies a sell number for a new registration; regDelivery aborts when it
        /// returns zero or less.
        /// </summary>
        public delegate int onGetSellNo();                      //전화접수D/B에서 판매번호 얻어오는 함수에 대한 델리게이트 정의
        
        /// <summary>
        /// Backing field for GetSellNo; when it is null, regDelivery skips fetching and sends
        /// whatever mRegSell already holds.
        /// </summary>
        private onGetSellNo mGetSellNo;
        /// <summary>
        /// 판매번호 설정
        /// </summary>
        [Description("판매번호 설정")]
        public onGetSellNo GetSellNo {
            get {
                return mGetSellNo;
            }
            set {
                mGetSellNo = value;
            }
        }

    #endregion
    #region 등록으로 인해 생성된 판매번호 얻는 속성
    /// <summary>
    /// 등록으로 인해 생성된 판매번호 얻기
    /// </summary>
    public int RegSellNo {
        // Returns the number stored by the last successful GetSellNo call in regDelivery; newOrder
        // resets it to 0 after a new order is sent.
        get {
            return mRegSell;
        }
    }
    #endregion
    #region 선택된 주소 얻기 속성
    /// <summary>
    /// Address chosen in the street or apartment dialog. Each picker nulls the other field, and
    /// regDelivery takes mSeq from mSelAddr first, then from mSearchAddr.
    /// </summary>
    private alrimex.com.storeAddr mSelAddr;
    /// <summary>
    /// Address chosen through an initial-letter search button; its mAddr text is what gets copied
    /// into txtAddr.
    /// </summary>
    private alrimex.com.addrInf mSearchAddr;
    #endregion
    #region 선택된 등록된 배달 판매 번호

    /// <summary>
    /// Written by regDelivery from GetSellNo and attached to snNew as mSellNo.
    /// </summary>
    private int mRegSell;
    #endregion
    #region 주소 선택 화면
    /// <summary>
    /// Non-null only while an address dialog is open, so handleRequest can forward ADDR and SELADDR
    /// replies to it; the street and apartment handlers use it to avoid opening a second dialog.
    /// </summary>
    private fSelAddress3 mAddrDlg;
    
    /// <summary>
    /// Last Sell passed to show(Sell), stored even when it is null.
    /// </summary>
    private Sell mShowSell;
    #endregion

    #region 신규 버튼 누를 때
    public delegate void onNewClick();
    
    /// <summary>
    /// Invoked by btnNew_Click after the form has been cleared, if a handler was set through
    /// NewOrder.
    /// </summary>
    private onNewClick mNewClick;
    public onNewClick NewOrder {
        set {
            mNewClick = value;
        }
    }
    #endregion
    #region 카드 값 설정, 얻기
    /// <summary>
    /// Setting this to true raises chkCard's CheckedChanged event, which also clears cash, on-site
    /// payment and mobile pay.
    /// </summary>
    public bool Card {
        get {
            return chkCard.Checked;
        }
        set {
            chkCard.Checked = value;
        }
    }
    #endregion
    #region 특이사항 설정 / 얻기
    public string Comment {
        get {
            return txtComment.Text;
        }
        set {
            txtComment.Text = value;
        }
    }
    #endregion
    #region 묶음 설정 / 얻기
    public bool Pack {
        get {
            return chkPack.Checked;
        }
        set {
            chkPack.Checked = value;
        }
    }
    #endregion

    /// <summary>
    /// Each construction adds this control to the end of the static INST array, after copying the
    /// existing entries into a new array one slot longer.
    /// </summary>
    public ucDlInfo() {
        // This call is required by the Windows.Forms Designer.
        InitializeComponent();
        // Example: with two controls already in INST, the new array has length 3, the loop copies
        // indexes 0 and 1, and this control goes at index 2.
        ucDlInfo[] arry = new ucDlInfo[INST != null ? INST.Length + 1 : 1];
        for (int i = 0; i < arry.Length - 1; i++) {
            arry[i] = INST[i];
        }
        arry[arry.Length - 1] = this;
        INST = arry;
    }

    /// <summary>
    /// Saves txtAddr's layout width so showAddr can double or restore it, and hooks txtTel2's Done
    /// callback to move focus to txtTel3. Then it builds mChkTimes as 5분 through 40분; chkHurry is
    /// not in that array.
    /// </summary>
    private void ucDlInfo_Load(object sender, System.EventArgs e) {
        mTxtAddrWidth = txtAddr.Width;
        txtTel2.Done = new futil.ucNumBox.onDone(txtTel2_InputDone);
        mChkTimes = new CheckBox[] {
            chkTime1, chkTime2, chkTime3, chkTime4,
            chkTime5, chkTime6, chkTime7, chkTime8
        };
    }

    /// <summary>
    /// Order shown by show(OrderInfo). When it is null or its SEQ is 0, regDelivery sends a new
    /// order; otherwise it sends an edit for this SEQ.
    /// </summary>
    private OrderInfo mSelOrd;
    /// <summary>
    /// Set by registerExternalCall and reset to NONE by clearEdit.
    /// </summary>
    private alrimex.com.cli.externalDest mExtDest;

    /// <summary>
    /// Builds the text stored as the order's CNT. It is "(즉)" if hurry is checked, otherwise the
    /// first checked cook-time label, followed by the first checked food kind, separated by spaces.
    /// Example: 10분 and 찜 give "10분 찜", and hurry with 피자 gives "(즉) 피자". checkCnt, checkTime and
    /// show(OrderInfo) read this text back by substring search.
    /// </summary>
    private string getRegCnt() {
        string str = chkHurry.Checked ? "(즉)" : "";
        // Records which box supplied the cook time so clearEdit can re-check it; it ends as null
        // when neither hurry nor any time box is checked.
        mLastCookTime = chkHurry.Checked ? chkHurry : null;
        if (!chkHurry.Checked) {
            foreach (CheckBox cb in mChkTimes) {
                if (cb.Checked) {
                    str += (str.Length > 0 ? " " : "") + cb.Text;
                    mLastCookTime = cb;
                    break;
                }
            }
        }
        if (chkCnt1.Checked)
            str += (str.Length > 0 ? " " : "") + chkCnt1.Text;
        else if (chkCnt2.Checked)
            str += (str.Length > 0 ? " " : "") + chkCnt2.Text;
        else if (chkCnt3.Checked)
            str += (str.Length > 0 ? " " : "") + chkCnt3.Text;
        return str;
    }

    /// <summary>
    /// Same path as the Enter key in keyPress and the PerformClick call in registerExternalCall.
    /// </summary>
    private void btnReg_Click(object sender, System.EventArgs e) {        
        regDelivery();
    }    
    
    /// <summary>
    /// Validates the form, then sends either an snNew or an snEditReq as its string form through
    /// Global.Client.writeUTF8. The price comes from futil.STR.toInt on the price box.
    /// </summary>
    public void regDelivery() {
        int price = futil.STR.toInt(txtPrice.Text);

        {
            // An empty address stops the registration before a sell number is requested, so no
            // number is used up.
            if (txtAddr.Text.Length <= 0) {
                MessageBox.Show("주소를 선택하지 않았습니다.");
                return;
            }
            // Mobile pay needs all three phone parts; focus moves to the first empty one.
            if (chkPPay.Checked) {
                if (txtTel1.Text.Length <= 0 || txtTel2.Text.Length <= 0 || txtTel3.Text.Length <= 0) {
                    MessageBox.Show("모바일결재일 경우에는 고객연락처를 반드시 입력하셔야 합니다.");
                    if (txtTel1.Text.Length <= 0) 
                        txtTel1.Focus();
                    else if (txtTel2.Text.Length <= 0) 
                        txtTel2.Focus();
                    else if (txtTel3.Text.Length <= 0) 
                        txtTel3.Focus();
                    return;
                }
                // A number that isn't a mobile number only triggers a warning; answering Yes
                // continues with the registration.
                if (!futil.STR.isHpNumber(txtTel1.Text)) {
                    if (MessageBox.Show("폰결재일때는 고객연락처가 휴대폰이 아니면 결재가 실패할 수 있습니다. 현재 입력하신 번호는 휴대폰번호가 아닙니다. 그래도 진행하시겠습니까 ?",                        
                        config.Prog.Name, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No) {
                        txtTel1.Focus();
                        return;
                    }                   
                }
            }

            // The number is fetched only after validation passes, and the assignment stores it in
            // mRegSell. A result of zero or less returns without a message.
            if (mGetSellNo != null) {
                if ((mRegSell = mGetSellNo()) <= 0) {
                    return;
                }
            }
                
            // The trimmed free-text address is joined with the two lot-number boxes: mergeAddrB
            // combines the boxes, then mergeAddr adds them to the address.
            string addr = txtAddr.Text;
            addr = addr != null ? addr.Trim() : addr;
            string addr2 = futil.STR.mergeAddrB(txtAddr1.Text, txtAddr2.Text);
            string totaladdr = futil.STR.mergeAddr(addr, addr2);
            string guest = txtGuestTel.Text;
            // A blank contact is sent as null instead of an empty string.
            guest = (guest != null && guest.Trim().Length > 0) ? guest.Trim() : null;
            // Called once per registration; besides the CNT text, it updates mLastCookTime, which
            // newOrder's clearEdit uses right afterwards.
            string cntStr = getRegCnt();
            // Stays 0 when the address was typed by hand rather than picked in a dialog.
            int addrSeq = 0;
            if (mSelAddr != null) {
                addrSeq = mSelAddr.mSeq;
            } else if (mSearchAddr != null) {
                addrSeq = mSearchAddr.mSeq;
            }
            // A shown order with SEQ 0 also takes the new-order path, and its B2B company code is
            // carried into snNew.
            if (mSelOrd == null || mSelOrd.SEQ == 0) {
                String b2bCo = null;
                if (mSelOrd != null && mSelOrd.SEQ == 0) {
                    b2bCo = mSelOrd.mB2B;
                }
                //신규 주문
                snNew s = new snNew(addrSeq, totaladdr, cntStr, guest, chkCard.Checked, txtComment.Text, chkPack.Checked,
                    price, chkPPay.Checked, null, null, null, null, null, null, 0, 0, 0, 0, chkOnPay.Checked, b2bCo);

                // The sell number is attached after construction; after sending, newOrder clears
                // the form and resets mRegSell to 0.
                s.mSellNo = mRegSell;
                Global.Client.writeUTF8("" +s);
                newOrder();
            } else {
                // Answering No leaves the form and the order untouched. After an edit is sent, the
                // form is not cleared.
                if (MessageBox.Show("콜을 수정하시겠습니까 ?", "오더 수정", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    // Keeps the order's existing ADDRSEQ unless a new address was picked in a
                    // dialog.
                    addrSeq = addrSeq != 0 ? addrSeq : mSelOrd.ADDRSEQ;
                    //기존 주문        
                    OrderInfo ord = new OrderInfo(
                        mSelOrd.SEQ,        //SEQ, poz을 담는다.
                        mSelOrd.FROM,       //출발 
                        totaladdr,          //목적지
                        0,                  //가맹점 순번                    
                        addrSeq,            //주소 순서
                        null,               //메뉴 명
                        null,               //추가 메뉴 명
                        null,               //기사
                        guest,              //고객전화
                        null, null, null,
                        null, null, null,
                        0, 0, 0,
                        null,
                        chkOnPay.Checked,   //선결제
                        null,               //연결전화
                        null,               //연결주소
                        null,               //연결 목적지
                        null,               //연결 닉네임
                        null,               //개인코드
                        0, 0, null          //담당자, 담당목록, 표시목록
                    );

                    // Values the constructor does not take are set here; PAY is reset to 0 on
                    // every edit.
                    ord.PPAY = chkPPay.Checked;
                    ord.PRICE = price;
                    ord.PAY = 0; //미결재
                    ord.MSG = txtComment.Text;
                    ord.CNT = cntStr;
                    ord.CARD = chkCard.Checked;
                    ord.PACK = chkPack.Checked;
                    snEditReq e = new snEditReq(ord);
                    Global.Client.writeUTF8("" + e);                    
                }
            }
        }
    }

    /// <summary>
    /// Differs from clearInfo only in also resetting the registered sell number.
    /// </summary>
    public void newOrder() {
        clearEdit();
        mRegSell = 0;        
    }

    /// <summary>
    /// Clears the inputs but keeps mRegSell.
    /// </summary>
    public void clearInfo() {
        clearEdit();
    }

    /// <summary>
    /// Resets every input, the address layout, both address picks, the shown order, the cancel
    /// button and mExtDest. When config.User.mUseLastCookTime is set, it re-checks the cook-time
    /// box used by the last registration, so consecutive orders keep the same time.
    /// </summary>
    public void clearEdit() {
        txtAddr.Text = "";
        txtAddr1.Text = txtAddr2.Text = "";
        // Index 0 is "010", the first item added in InitializeComponent.
        txtTel1.SelectedIndex = 0;
        txtTel2.Text = txtTel3.Text = "";
        chkCnt1.Checked = false;
        chkCnt2.Checked = false;
        chkCnt3.Checked = false;
        chkHurry.Checked = false;
        chkCard.Checked = false;
        chkCash.Checked = false;
        chkTime1.Checked = false;
        chkTime2.Checked = false;
        chkTime3.Checked = false;
        chkTime4.Checked = false;
        chkTime5.Checked = false;
        chkTime6.Checked = false;
        chkTime7.Checked = false;
        chkTime8.Checked = false;
        chkPack.Checked = false;
        txtComment.Text = "";
        txtPrice.Text = "";
        chkPPay.Checked = false;
        chkOnPay.Checked = false;
        // Restores txtAddr's normal width and shows the lot-number boxes again after a free-form
        // destination.
        showAddr(null);
        mSelAddr = null;
        mSearchAddr = null;
        // The time boxes were all cleared above, so re-checking the saved one leaves it as the
        // only checked time.
        if (config.User.mUseLastCookTime) {
            if (mLastCookTime != null) 
                mLastCookTime.Checked = true;
        }
        txtGuestTel.Text = "";
        mSelOrd = null;
        showCancelButton(null);
        mExtDest = alrimex.com.cli.externalDest.NONE;
    }

	#region 아파트 선택 버튼 누를 때
	/// <summary>
	/// Opens the address dialog modally in ADDR mode. mAddrDlg stays assigned during ShowDialog so
	/// handleRequest can feed it data. On OK the picked address replaces any search result; the
	/// dialog is disposed and released whatever the outcome.
	/// </summary>
	private void btnAddr_Click(object sender, System.EventArgs e) {
		if (mAddrDlg == null) {
			mAddrDlg = new fSelAddress3();
            mAddrDlg.Type = sn.srv.addrType.ADDR;
            if (mAddrDlg.ShowDialog() == DialogResult.OK) {
                mSearchAddr = null;
                mSelAddr = mAddrDlg.mAddr;
				txtAddr.Text = mSelAddr.mName;
			}
			mAddrDlg.Dispose();
			mAddrDlg = null;
		}
	}
	#endregion

	#region 거리 선택 버튼 누를 때
	/// <summary>
	/// Same flow as btnAddr_Click, but opens the dialog in DIST mode.
	/// </summary>
	private void btnApart_Click(object sender, System.EventArgs e) {
		if (mAddrDlg == null) {
			mAddrDlg = new fSelAddress3();
			mAddrDlg.Type = sn.srv.addrType.DIST;
			if (mAddrDlg.ShowDialog() == DialogResult.OK) {
				mSearchAddr = null;
                mSelAddr = mAddrDlg.mAddr;
				txtAddr.Text = mSelAddr.mName;
			}
			mAddrDlg.Dispose();
			mAddrDlg = null;
		}
	}
	#endregion

    /// <summary>
    /// Fills the form from a Sell whose mOrder is positive and disables registering; a null Sell or
    /// one without an order re-enables registering and clears the form.
    /// </summary>
    public void show(Sell s) {
        mShowSell = s;
        if (s != null && s.mOrder > 0) {
                txtAddr.Text = s.mAddr;
                // mAddr2 is split on '-': "12-3" fills the two boxes with "12" and "3", while "12"
                // fills "12" and leaves the second empty.
                string[] addrs = s.mAddr2 != null ? s.mAddr2.Split('-') : null;
                if (addrs != null) {
                    txtAddr1.Text = addrs.Length > 0 ? addrs[0] : "";
                    txtAddr2.Text = addrs.Length > 1 ? addrs[1] : "";
                } else {
			        txtAddr1.Text = txtAddr2.Text = "";
                }
            // Split the same way into up to three parts, e.g. "010-1234-5678".
            string[] tel = s.mTel != null ? s.mTel.Split('-') : null;
            if (tel != null) {
                txtTel1.Text = tel.Length > 0 ? tel[0] : "";
                txtTel2.Text = tel.Length > 1 ? tel[1] : "";
                txtTel3.Text = tel.Length > 2 ? tel[2] : "";
            } else {
                txtTel1.Text = txtTel2.Text = txtTel3.Text = "";
            }
            txtComment.Text = s.mComment;
            // The codes '1' to '3' select 면, 찜 or 피자; any other code leaves all three unchecked.
            if (s.mCnt == '1') {
                chkCnt1.Checked = true;
            } else chkCnt1.Checked = false;
            if (s.mCnt == '2') {
                chkCnt2.Checked = true;
            } else chkCnt2.Checked = false;
            if (s.mCnt == '3') {
                chkCnt3.Checked = true;
            } else chkCnt3.Checked = false;
            // Hurry is set before the time boxes, because checking it clears every box in
            // mChkTimes.
            if (s.mHurry) {
                chkHurry.Checked = true;
            } else chkHurry.Checked = false;
            if (s.mCard) {
                chkCard.Checked = true;
            } else chkCard.Checked = false;
            // The codes '1' to '5' map to chkTime1 through chkTime5 (5분 to 25분); chkTime6 to
            // chkTime8 are not changed here.
            if (s.mTime == '1') {
                chkTime1.Checked = true;
            } else chkTime1.Checked = false;
            if (s.mTime == '2') {
                chkTime2.Checked = true;
            } else chkTime2.Checked = false;
            if (s.mTime == '3') {
                chkTime3.Checked = true;
            } else chkTime3.Checked = false;
            if (s.mTime == '4') {
                chkTime4.Checked = true;
            } else chkTime4.Checked = false;
            if (s.mTime == '5') {
                chkTime5.Checked = true;
            } else chkTime5.Checked = false;                        
            if (s.mPack) {
                chkPack.Checked = true;
            } else chkPack.Checked = false;
            txtGuestTel.Text = s.mTel;
            // A shown Sell is read-only for registration; btnNew or show(null) enables the button
            // again.
            btnReg.Enabled = false;
        } else {
            btnReg.Enabled = true;
            clearEdit();
         }
    }

    #region 각 체크 및 명 설정
    /// <summary>
    /// Ordered 5분 to 40분: getRegCnt scans it upward, while checkTime scans it downward.
    /// </summary>
    private CheckBox[] mChkTimes;
    /// <summary>
    /// Cook-time box used by the last registration, or chkHurry, or null; clearEdit re-checks it
    /// when the user setting asks for that.
    /// </summary>
    private CheckBox mLastCookTime;

    /// <summary>
    /// Clears all three food-kind boxes, then checks the first whose label occurs in CNT. Example:
    /// "10분 찜" checks 찜.
    /// </summary>
    private void checkCnt(OrderInfo o) {
        CheckBox[] cnts = new CheckBox[3] {chkCnt1, chkCnt2, chkCnt3};
        for (int i = 0; i < cnts.Length; i++) {
            cnts[i].Checked = false;
        }
        if (o != null && o.CNT != null) {
            for (int i = 0; i < cnts.Length; i++) {
                if (o.CNT.IndexOf(cnts[i].Text) > -1) {
                    cnts[i].Checked = true;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Clears every time box, then scans from 40분 downward, so the longest matching label wins.
    /// Example: "15분" also contains "5분", but 15분 is reached first and is the only box checked.
    /// </summary>
    private void checkTime(OrderInfo o) {
        for (int i = mChkTimes.Length - 1; i >= 0; i--) {
            mChkTimes[i].Checked = false;
        }

        if (o != null && o.CNT != null) {
            for (int i = mChkTimes.Length - 1; i >= 0; i--) {
                if (o.CNT.IndexOf(mChkTimes[i].Text) > -1) {
                    mChkTimes[i].Checked = true;
                    break;
                }
            }
        }
    }
    #endregion

    #region 주소 부분 보이기
    /// <summary>
    /// txtAddr's width from the Load handler, the base for showAddr.
    /// </summary>
    private int mTxtAddrWidth;
    /// <summary>
    /// A non-null address is shown as free text in a txtAddr twice its base width (235 becomes
    /// 470), with the lot-number boxes hidden. Null restores the base width and shows the boxes
    /// without changing the text.
    /// </summary>
    private void showAddr(string addr) {
        if (addr != null) {
            this.txtAddr.Width = mTxtAddrWidth * 2;
            this.txtAddr.Text = addr;
            this.txtAddr1.Visible = false;
            this.lbAddSep.Visible = false;
            this.txtAddr2.Visible = false;
        } else {
            this.txtAddr.Width = mTxtAddrWidth;
            this.txtAddr1.Visible = true;
            this.lbAddSep.Visible = true;
            this.txtAddr2.Visible = true;
        }
    }
    #endregion

    /// <summary>
    /// Shows an order. SEQ 0 allows a plain registration. Otherwise the form enters edit mode,
    /// unless the store configuration disables editing, in which case registering is disabled. Null
    /// enables registering and clears the form.
    /// </summary>
    public void show(OrderInfo o) {        
        if (o != null) {
            if (o.SEQ == 0) {
                enableReg(true);
            } else if (Global.StoreCfg.EditDisable) {
                btnReg.Enabled = false;
            } else {
                editMode(o);
            }
            // Runs before mSelOrd is updated; it decides from the order passed in.
            showCancelButton(o);
            
            // Cash is the inverse of card. Whichever box ends checked clears the others through
            // chkCard_CheckedChanged.
            this.chkCard.Checked = o.CARD;
            this.chkCash.Checked = !o.CARD;
            // Hurry is derived from "즉" in CNT and set before checkTime, so the time checkTime
            // picks is not cleared afterwards.
            chkHurry.Checked = o.CNT != null && o.CNT.IndexOf("즉") > -1;

            //각 체크들 초기화
            checkCnt(o);
            checkTime(o);

            this.txtComment.Text = o.MSG != null ? o.MSG : "";

            // parseTel's three parts go into the three phone fields.
            if (o.TOTEL != null) {
                string[] tel = futil.STR.parseTel(o.TOTEL);
                txtTel1.Text = tel[0];
                txtTel2.Text = tel[1];
                txtTel3.Text = tel[2];
            } else {
                txtTel1.Text = txtTel2.Text = txtTel3.Text = "";
            }
            // A null TO restores the normal layout. Both address picks are cleared, so a later
            // edit keeps the order's ADDRSEQ unless a new address is picked.
            showAddr(o.TO);            
            mSelAddr = null;
            mSearchAddr = null;
            txtAddr1.Text = txtAddr2.Text = "";

            this.chkPack.Checked = o.PACK;
            // A price of 0 or less shows as an empty box.
            this.txtPrice.Text = o.PRICE > 0 ? o.PRICE.ToString() : "";

            chkPPay.Checked = o.PPAY;

            // Set after mobile pay; checking on-site payment clears card, cash and mobile pay
            // through its handler.
            chkOnPay.Checked = o.mOnPay;

            txtGuestTel.Text = (o.TOTEL != null && o.TOTEL.Trim().Length > 0) ? o.TOTEL : "";
        } else {
            enableReg(true);
            clearEdit();
            showAddr(null);
        }

        // Stored last, because clearEdit in the null branch would otherwise reset it.
        mSelOrd = o;
    }

    #region 신규 버튼 누를 때
    /// <summary>
    /// show with a null Sell enables the register button and clears the form; then the NewOrder
    /// callback runs, and focus goes to the phone field.
    /// </summary>
    private void btnNew_Click(object sender, System.EventArgs e) {
        enableReg(true);
        show((Sell)null);
        if (mNewClick != null)
            mNewClick();
        txtTel2.Focus();
    }
    #endregion

    #region 시간대 버튼 눌렀을 때 한개만.. 선택가능하게
    /// <summary>
    /// Wired to chkHurry and chkTime1 to chkTime8. Checking one of them clears every box in
    /// mChkTimes except the sender; hurry is not in the array, so checking it clears all times.
    /// </summary>
    private void chkTime1_CheckedChanged(object sender, System.EventArgs e) {
        // Only a check acts; unchecking a box leaves the other boxes alone.
        CheckBox cb = (CheckBox)sender;
        if (cb.Checked) {
            foreach (CheckBox cb2 in mChkTimes) {
                if (!cb2.Equals(cb))
                    cb2.Checked = false;
            }
        }
    }
    #endregion

    #region 면,찜,피자 중 한개만 선택가능하게
    /// <summary>
    /// Keeps at most one of 면, 찜 and 피자 checked; unchecking one leaves none selected. Clearing the
    /// others raises this handler again, but it does nothing for an unchecked sender.
    /// </summary>
    private void chkCnt1_CheckedChanged(object sender, System.EventArgs e) {
        CheckBox cb = (CheckBox)sender;
        if (cb.Equals(chkCnt1) && chkCnt1.Checked) {
            chkCnt2.Checked = false;
            chkCnt3.Checked = false;
        } else if (cb.Equals(chkCnt2) && chkCnt2.Checked) {
            chkCnt1.Checked = false;
            chkCnt3.Checked = false;
        } else if (cb.Equals(chkCnt3) && chkCnt3.Checked) {
            chkCnt1.Checked = false;
            chkCnt2.Checked = false;
        }

    }
    #endregion

    #region 사무실 상태 
    /// <summary>
    /// A positive office delay overrides the state and shows the driver arrival time. Example: a
    /// delay of 12 shows "기사 12분 후 도착" on the ActiveCaption colour. Otherwise the text and colours
    /// follow Global.Office.State.
    /// </summary>
    public void updateOfficeState() {
        if (Global.Office.OfcDelay > 0) {
            this.lbOfficeState.Text = "기사 " + Global.Office.OfcDelay + "분 후 도착";
            this.lbOfficeState.BackColor = SystemColors.ActiveCaption;
            this.lbOfficeState.ForeColor = Color.Black;
            return;
        }

        switch (Global.Office.State) {
            // none falls through and is shown the same as smooth.
            case officeState.none:                
            case officeState.smooth:
                this.lbOfficeState.Text = "원활 " + Global.Office.Name;                
                this.lbOfficeState.BackColor = SystemColors.Control;
                this.lbOfficeState.ForeColor = Color.Black;
                break;
            case officeState.delay:
                this.lbOfficeState.Text = "지연 " + Global.Office.Name;
                // Reassign the colours only when they change, so repeated updates in the delay state
                // do not repaint.
                if (this.lbOfficeState.BackColor != SystemColors.Highlight) {
                    this.lbOfficeState.BackColor = SystemColors.Highlight;
                    this.lbOfficeState.ForeColor = SystemColors.HighlightText;
                }
                // In the delay state, refreshOfficeState changes nothing; only the overflow state
                // flashes.
                refreshOfficeState();
                break;
            case officeState.overflow:
                // Overflow sets no colours here; refreshOfficeState alternates them on each call.
                this.lbOfficeState.Text = "폭주 " + Global.Office.Name;                
                refreshOfficeState();
                break;
        }
    }

    /// <summary>
    /// Each call swaps red and white, so the overflow label flashes once per call. It does nothing
    /// in other states.
    /// </summary>
    public void refreshOfficeState() {
        officeState os = Global.Office.State;
        if (os == officeState.overflow) {
            if (this.lbOfficeState.BackColor == Color.Red) {
                this.lbOfficeState.BackColor = Color.White;
                this.lbOfficeState.ForeColor = Color.Red;
            } else {
                this.lbOfficeState.BackColor = Color.Red;
                this.lbOfficeState.ForeColor = Color.White;
            }
        }
    }

    #endregion
    
    #region 카드, 현금, 선결제 중 한개만 선택
    /// <summary>
    /// Keeps at most one of card, cash and on-site payment checked, and any of the three also
    /// clears mobile pay. Boxes cleared here raise this handler again but return at once because
    /// they are unchecked.
    /// </summary>
    private void chkCard_CheckedChanged(object sender, System.EventArgs e) {
        CheckBox me = (CheckBox)sender;        
        if (me.Equals(chkCard) && chkCard.Checked) {
            chkPPay.Checked = false;
            chkCash.Checked = false;
            chkOnPay.Checked = false;
        } else if (me.Equals(chkCash) && chkCash.Checked) {
            chkCard.Checked = false;
            chkOnPay.Checked = false;
            chkPPay.Checked = false;
        } else if (me.Equals(chkOnPay) && chkOnPay.Checked) {
            chkCard.Checked = false;
            chkCash.Checked = false;
            chkPPay.Checked = false;
        }
    }

    /// <summary>
    /// Mobile pay clears only card; cash and on-site payment stay as they are.
    /// </summary>
    private void chkPPay_CheckedChanged(object sender, System.EventArgs e) {
        if (chkPPay.Checked)
            chkCard.Checked = false;
    }

    /// <summary>
    /// Opens the mobile-pay input dialog modally; its result is not read here.
    /// </summary>
    private void btnPpay_Click(object sender, System.EventArgs e) {
        fPpayInput f = new fPpayInput();
        f.ShowDialog();
    }
    
    /// <summary>
    /// Toggles only the mobile-pay button's visibility.
    /// </summary>
    public void setMobilePay(bool enable) {
        btnPpay.Visible = enable;
    }

    #endregion

    #region 등록된 콜 화면 수정 할수 있게 선주문 건인 경우는 신규 버튼을 누리지 않고 등록하면 바로 수신으로 처리
    /// <summary>
    /// Applies only when editing is enabled in the store configuration, and only to an order that
    /// is not deleted and has no DONETIME. Each field group then follows its EditItem flag: To for
    /// address controls, Cooktime for cook time and food kind, Price, Card for payment, Pack, and
    /// Msg for the note and contact. A finished or deleted order disables the button.
    /// </summary>
    public void editMode(OrderInfo o) {
        if (!Global.StoreCfg.EditDisable) {
            bool enable = o != null && !o.DEL &&
                (o.DONETIME == null || o.DONETIME.Length == 0);

            if (enable) {
                btnReg.Text = "수정";
                btnReg.Enabled = true;         
                btnApart.Enabled = btnAddr.Enabled = Global.StoreCfg.EditItem.To;
                txtAddr.ReadOnly = !Global.StoreCfg.EditItem.To;
                txtAddr1.ReadOnly = !Global.StoreCfg.EditItem.To;
                txtAddr2.ReadOnly = !Global.StoreCfg.EditItem.To;
                btnSearch1.Enabled = btnSearch2.Enabled = btnSearch3.Enabled = 
                    btnSearch4.Enabled = btnSearch5.Enabled = btnSearch6.Enabled = 
                    btnSearch7.Enabled = btnSearch8.Enabled = btnSearch9.Enabled =
                    btnSearch10.Enabled = btnSearch11.Enabled = btnSearch12.Enabled =
                    btnSearch13.Enabled = btnSearch14.Enabled = btnSearch15.Enabled = 
                    btnSearch16.Enabled = Global.StoreCfg.EditItem.To;

                chkHurry.Enabled = chkTime1.Enabled = chkTime2.Enabled = chkTime3.Enabled = 
                    chkTime4.Enabled = chkTime5.Enabled = chkTime6.Enabled = chkTime7.Enabled = 
                    chkTime8.Enabled = Global.StoreCfg.EditItem.Cooktime;
                chkCnt1.Enabled = chkCnt2.Enabled = chkCnt3.Enabled = Global.StoreCfg.EditItem.Cooktime;

                // Runs after the Cooktime flags are applied, so an office delay can still disable
                // the shorter times.
                applyAfterGsArrive(false, true);
        
                txtPrice.ReadOnly = !Global.StoreCfg.EditItem.Price;

                chkOnPay.Enabled = chkCard.Enabled = chkCash.Enabled	= Global.StoreCfg.EditItem.Card;
                chkPack.Enabled = Global.StoreCfg.EditItem.Pack;

                txtComment.ReadOnly = !Global.StoreCfg.EditItem.Msg;
                txtGuestTel.ReadOnly = !Global.StoreCfg.EditItem.Msg;
            } else {
                btnReg.Text = "등록";
                btnReg.Enabled = false;
            }
        }
    }

    /// <summary>
    /// Undoes every editMode restriction and sets the button text back to 등록; the argument affects
    /// only btnReg.Enabled.
    /// </summary>
    public void enableReg(bool enable) {
        btnReg.Enabled = enable;
        btnReg.Text = "등록";
        btnApart.Enabled = btnAddr.Enabled = true;
        txtAddr.ReadOnly = false;
        txtAddr1.ReadOnly = false;
        txtAddr2.ReadOnly = false;
        btnSearch1.Enabled = btnSearch2.Enabled = btnSearch3.Enabled =
            btnSearch4.Enabled = btnSearch5.Enabled = btnSearch6.Enabled =
            btnSearch7.Enabled = btnSearch8.Enabled = btnSearch9.Enabled =
            btnSearch10.Enabled = btnSearch11.Enabled = btnSearch12.Enabled =
            btnSearch13.Enabled = btnSearch14.Enabled = btnSearch15.Enabled =
            btnSearch16.Enabled = true;

        chkHurry.Enabled = chkTime1.Enabled = chkTime2.Enabled = chkTime3.Enabled =
            chkTime4.Enabled = chkTime5.Enabled = chkTime6.Enabled = chkTime7.Enabled =
            chkTime8.Enabled = true;
        chkCnt1.Enabled = chkCnt2.Enabled = chkCnt3.Enabled = true;

        // Re-disables any cook times shorter than the current office delay after everything else
        // has been enabled.
        applyAfterGsArrive(false, false);

        txtPrice.ReadOnly = false;

        chkOnPay.Enabled = chkCard.Enabled = chkCash.Enabled    = true;
        chkPack.Enabled = true;
            
        txtComment.ReadOnly = false;
        txtGuestTel.ReadOnly = false;
    }
    #endregion

    #region 키 처리부
    /// <summary>
    /// Once three digits are entered, focus moves on to the next phone part.
    /// </summary>
    private void txtTel1_TextChanged(object sender, System.EventArgs e) {
        if (txtTel1.Text.Length >= 3) {
            txtTel2.Focus();
        }
    }

    /// <summary>
    /// Hooked to txtTel2's Done callback in the Load handler.
    /// </summary>
    private void txtTel2_InputDone() {
        txtTel3.Focus();
    }

    /// <summary>
    /// Enter registers only while the register button is enabled and distance pay is off in the
    /// store configuration.
    /// </summary>
    public void keyPress(Keys keyCode) {
        if (keyCode == Keys.Return && btnReg.Enabled == true && !Global.StoreCfg.DistPay) {
            regDelivery();
        }        
    }
    #endregion

    #region 상호셀 처리
    /// <summary>
    /// Clears the form through show(null), which also enables registering and resets mExtDest. It
    /// then copies the external order's destination, payment, price and contact, keeps its
    /// mExtDest, and clicks register. mSelOrd is null, so regDelivery sends it as a new order.
    /// </summary>
    public void registerExternalCall(OrderInfo o) {
        show((OrderInfo)null);
        txtAddr.Text = o.TO != null ? o.TO : "";
        chkCard.Checked = o.CARD;
        chkOnPay.Checked = o.mOnPay;
        txtPrice.Text = o.PRICE > 0 ? o.PRICE.ToString() : "";
        txtGuestTel.Text = o.TOTEL != null ? o.TOTEL : "";
        mExtDest = o.mExtDest;
        btnReg.PerformClick();
    }
    #endregion
    #region 주소 Search
    /// <summary>
    /// The button's Tag holds the search start, for example "가", "A" or "0". On OK the search
    /// result replaces any dialog pick. Unlike the street and apartment buttons, this handler does
    /// not check for an open dialog first.
    /// </summary>
    private void btnSearch1_Click(object sender, EventArgs e) {
        Button me = (Button)sender;
        string search = (string)me.Tag;
        if (search != null) {
            mAddrDlg = new fSelAddress3();
            mAddrDlg.Search = search;
            if (mAddrDlg.ShowDialog() == DialogResult.OK) {
                mSelAddr = null;
                mSearchAddr = mAddrDlg.mSearchAddr;
                txtAddr.Text = mSearchAddr.mAddr;
            }
            mAddrDlg.Dispose();
            mAddrDlg = null;
        }
    }
    #endregion

    #region 배달 판매 요금제 Map 선택
    /// <summary>
    /// Opens the store map dialog modally.
    /// </summary>
    private void btnDistPay_Click(object sender, EventArgs e) {        
        fStoreMap f = new fStoreMap();
        f.ShowDialog();
    }
    #endregion
    #region 각종 환경 이벤트 처리
    /// <summary>
    /// Any exception during handling is written to Trace and swallowed, so a bad message does not
    /// reach the caller.
    /// </summary>
    public void handleRequest(srData data) {
        try {
            switch (data.dataType) {
                // Address replies are forwarded only while an address dialog is open; otherwise
                // they are dropped.
                case snType.ADDR:
                case snType.SELADDR:
                    if (mAddrDlg != null)
                        mAddrDlg.handleRequest(data);
                    break;
                case srCfg.TYPE:
                    srCfg cfg = (srCfg)data;
                    if (cfg.Items != null) {
                        foreach (cfgItem item in cfg.Items) {
                            switch (item.Key) {
                                // The value is a comma-separated list of minutes, for example
                                // "0,40", which hides hurry and 40분. A number that matches no box
                                // is ignored, and nothing in this method shows a hidden box again.
                                case "cooktime_limit":
                                    if (item.Val != null && item.Val.Length > 0) {
                                        chkinfo[] chks = new chkinfo[] {
                                            new chkinfo(0, this.chkHurry), 
                                            new chkinfo(5, this.chkTime1),
                                            new chkinfo(10, this.chkTime2),
                                            new chkinfo(15, this.chkTime3),
                                            new chkinfo(20, this.chkTime4),
                                            new chkinfo(25, this.chkTime5),
                                            new chkinfo(30, this.chkTime6),
                                            new chkinfo(35, this.chkTime7),
                                            new chkinfo(40, this.chkTime8)
                                        };
                                        string[] strs = item.Val.Split(',');
                                        for (int i = 0; i < strs.Length; i++) {
                                            int t = futil.STR.toInt(strs[i]);
                                            foreach (chkinfo chk in chks) {                                                
                                                if (chk.mTime == t) {                                                    
                                                    chk.mChk.Enabled = false;
                                                    chk.mChk.Visible = false;
                                                    break;
                                                }
                                            }                                            
                                        }
                                    }
                                    break;
                                case "dist_pay":                                    
                                    // Only the exact value "Y" shows the distance-pay button.
                                    btnDistPayPanel.Visible = item.Val == "Y";
                                    break;
                                // "Y" hides and disables the pack box; any other value shows it.
                                case "hide_pack":
                                    chkPack.Enabled = item.Val != "Y";
                                    chkPack.Visible = item.Val != "Y";
                                    break;
                            }
                        }
                    }
                    // Runs for every configuration message, even without items: the price panel
                    // follows HidePrice, and all time boxes are cleared and re-gated by the office
                    // delay.
                    pnPrice.Visible = !Global.StoreCfg.HidePrice;
                    applyAfterGsArrive(true, false);                    
                    break;

            }
            
        } catch (Exception e) {
            Trace.WriteLine(e);
        }
    }

    #endregion

    #region 거리 배달 판매 화면
    /// <summary>
    /// Switches the order list to its distance-pay UI mode.
    /// </summary>
    private void btnDistPayPanel_Click(object sender, EventArgs e) {
        fOrdList.setUiMode(Data.uiMode.distpay);
    }
    #endregion

    #region GS 출발 후 변경된 체크처리
    /// <summary>
    /// With AfterGsArriv on and an office delay, disable every cook-time choice shorter than the
    /// delay. For example, a delay of 12 disables hurry, 5분 and 10분; 15분 and above follow the edit
    /// permission. initCheck clears all time checks first.
    /// </summary>
    public void applyAfterGsArrive(bool initCheck, bool editMode) {
        if (mChkTimes != null) {
            if (initCheck) {
                foreach (CheckBox chk in mChkTimes) {
                    chk.Checked = false;
                }
            }
            // Outside edit mode this is true; in edit mode it follows the Cooktime permission.
            bool enable = !editMode || (editMode && Global.StoreCfg.EditItem.Cooktime);
            if (Global.StoreCfg.AfterGsArriv && Global.Office.OfcDelay > 0) {
                // Inside this branch OfcDelay is positive, so hurry is disabled whatever the value
                // of enable.
                chkHurry.Enabled = Global.Office.OfcDelay > 0 ? false : enable;
                chkTime1.Enabled = Global.Office.OfcDelay > 5 ? false : enable;
                chkTime2.Enabled = Global.Office.OfcDelay > 10 ? false : enable;
                chkTime3.Enabled = Global.Office.OfcDelay > 15 ? false : enable;
                chkTime4.Enabled = Global.Office.OfcDelay > 20 ? false : enable;
                chkTime5.Enabled = Global.Office.OfcDelay > 25 ? false : enable;
                chkTime6.Enabled = Global.Office.OfcDelay > 30 ? false : enable;
                chkTime7.Enabled = Global.Office.OfcDelay > 35 ? false : enable;
                chkTime8.Enabled = Global.Office.OfcDelay > 40 ? false : enable;
            } else {
                // With no delay, every box in mChkTimes follows the edit permission. chkHurry is not
                // in that array and keeps its current Enabled state.
                foreach (CheckBox chk in mChkTimes) {
                    chk.Enabled = enable;
                }
            }
        }
    }
    #endregion

    #region 액션 버튼 처리

    /// <summary>
    /// Decides whether to show the cancel button. Null or a negative SEQ hides it; SEQ 0 or
    /// positive starts as shown. An assigned order (ASSEQ above 0) then depends on CancelAssign,
    /// and a completed or deleted order hides it. Showing the button narrows the office label to
    /// make room for it.
    /// </summary>
    private void showCancelButton(OrderInfo o) {
        bool enable = true;
        // Caches the label's full width on the first call so repeated shrinking does not compound.
        if (mOfcStateWidth == 0) {
            mOfcStateWidth = this.lbOfficeState.Width;
        }
        if (o == null) {
            enable = false;
        } else {
            if (o.SEQ < 0) {
                enable = false;
            } else if (o.SEQ == 0) {
                enable = true;
            }
            if (o.ASSEQ > 0) {
                enable = Global.StoreCfg.CancelAssign;
            }
            if (o.DONETIME != null && o.DONETIME.Length > 0) {
                enable = false;
            }
            if (o.DEL) {
                enable = false;
            }            
        }
        if (enable) {
            // Example: 483 − (138 + 3) = 342, so the button's left edge is 294 + 342 + 3 = 639.
            this.lbOfficeState.Width = mOfcStateWidth - (btnCancel.Width + 3);
            btnCancel.Top = btnNew.Top;
            btnCancel.Left = lbOfficeState.Left + lbOfficeState.Width + 3;
            btnCancel.Visible = true;
        } else {
            btnCancel.Visible = false;
            this.lbOfficeState.Width = mOfcStateWidth;
        }
    }

    /// <summary>
    /// Stays 0 until the first showCancelButton call saves the label's full width.
    /// </summary>
    private int mOfcStateWidth;

    /// <summary>
    /// 접수를 취소한다.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e) {
        // A waiting call (SEQ 0) is removed locally through the parent order list, and the form is
        // cleared. A registered order is cancelled on the server only when it is an unassigned
        // order per callHelper, or an assigned one with CancelAssign allowed.
        if (mSelOrd != null && mSelOrd.SEQ > -1) {
            if (mSelOrd.SEQ == 0) {
                // The cast requires this control's parent to be an fOrdList.
                fOrdList f = (fOrdList)this.Parent;                
                f.removeWaitingCall(mSelOrd);
                clearInfo();
            } else {
                if ((callHelper.isOrder(mSelOrd) && mSelOrd.ASSEQ <= 0) || (mSelOrd.ASSEQ > 0 && Global.StoreCfg.CancelAssign)) {
                    snCancelOrder cancel = new snCancelOrder(mSelOrd.SEQ);
                    Global.Client.writeUTF8("" + cancel);
                }
            }            
        }
    }
    #endregion

    /// <summary>
    /// Pairs a minute value with its checkbox so that cooktime_limit can match the configured
    /// numbers; 0 stands for hurry.
    /// </summary>
    private struct chkinfo {
        public int mTime;
        public CheckBox mChk;
        public chkinfo(int t, CheckBox c) {
            mTime = t;
            mChk = c;
        }
    }

}
}
