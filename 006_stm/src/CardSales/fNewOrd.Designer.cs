using System;
using System.Collections.Generic;

namespace CardSales
{
	partial class fNewOrd
	{
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form 디자이너에서 생성한 코드

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 이 메서드의 내용을
		/// 코드 편집기로 수정하지 마세요.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fNewOrd));
			this.label2 = new System.Windows.Forms.Label();
			this.txtCnt = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.pnStep0 = new System.Windows.Forms.Panel();
			this.txtAddrInput = new System.Windows.Forms.TextBox();
			this.txtTitle1 = new System.Windows.Forms.Label();
			this.btnAddr15 = new System.Windows.Forms.Button();
			this.btnAddr14 = new System.Windows.Forms.Button();
			this.btnAddr13 = new System.Windows.Forms.Button();
			this.btnAddr12 = new System.Windows.Forms.Button();
			this.btnAddr11 = new System.Windows.Forms.Button();
			this.btnAddr10 = new System.Windows.Forms.Button();
			this.btnAddr17 = new System.Windows.Forms.Button();
			this.btnAddr9 = new System.Windows.Forms.Button();
			this.btnAddr8 = new System.Windows.Forms.Button();
			this.btnAddr7 = new System.Windows.Forms.Button();
			this.btnAddr6 = new System.Windows.Forms.Button();
			this.btnAddr5 = new System.Windows.Forms.Button();
			this.btnAddr4 = new System.Windows.Forms.Button();
			this.btnAddr3 = new System.Windows.Forms.Button();
			this.btnAddr2 = new System.Windows.Forms.Button();
			this.btnAddr1 = new System.Windows.Forms.Button();
			this.btnAddr0 = new System.Windows.Forms.Button();
			this.lAddrList = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.pnStep1 = new System.Windows.Forms.Panel();
			this.txtTitle2 = new System.Windows.Forms.Label();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnBefore = new System.Windows.Forms.Button();
			this.pnStep2 = new System.Windows.Forms.Panel();
			this.cbCnt = new System.Windows.Forms.ComboBox();
			this.chkCard = new System.Windows.Forms.CheckBox();
			this.chkTime3 = new System.Windows.Forms.CheckBox();
			this.chkTime2 = new System.Windows.Forms.CheckBox();
			this.chkTime1 = new System.Windows.Forms.CheckBox();
			this.chkHurry = new System.Windows.Forms.CheckBox();
			this.txtTel = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.pnStep0.SuspendLayout();
			this.pnStep1.SuspendLayout();
			this.pnStep2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label2.Location = new System.Drawing.Point(31, 74);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(154, 27);
			this.label2.TabIndex = 1;
			this.label2.Text = "주문 내용 :";
			// 
			// txtCnt
			// 
			this.txtCnt.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txtCnt.Location = new System.Drawing.Point(205, 68);
			this.txtCnt.Name = "txtCnt";
			this.txtCnt.Size = new System.Drawing.Size(337, 39);
			this.txtCnt.TabIndex = 3;
			// 
			// btnOk
			// 
			this.btnOk.AutoSize = true;
			this.btnOk.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnOk.Location = new System.Drawing.Point(122, 692);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(155, 37);
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "등록";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoSize = true;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnCancel.Location = new System.Drawing.Point(309, 692);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(155, 37);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "취소";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// pnStep0
			// 
			this.pnStep0.Controls.Add(this.txtAddrInput);
			this.pnStep0.Controls.Add(this.txtTitle1);
			this.pnStep0.Controls.Add(this.btnAddr15);
			this.pnStep0.Controls.Add(this.btnAddr14);
			this.pnStep0.Controls.Add(this.btnAddr13);
			this.pnStep0.Controls.Add(this.btnAddr12);
			this.pnStep0.Controls.Add(this.btnAddr11);
			this.pnStep0.Controls.Add(this.btnAddr10);
			this.pnStep0.Controls.Add(this.btnAddr17);
			this.pnStep0.Controls.Add(this.btnAddr9);
			this.pnStep0.Controls.Add(this.btnAddr8);
			this.pnStep0.Controls.Add(this.btnAddr7);
			this.pnStep0.Controls.Add(this.btnAddr6);
			this.pnStep0.Controls.Add(this.btnAddr5);
			this.pnStep0.Controls.Add(this.btnAddr4);
			this.pnStep0.Controls.Add(this.btnAddr3);
			this.pnStep0.Controls.Add(this.btnAddr2);
			this.pnStep0.Controls.Add(this.btnAddr1);
			this.pnStep0.Controls.Add(this.btnAddr0);
			this.pnStep0.Location = new System.Drawing.Point(12, 1);
			this.pnStep0.Name = "pnStep0";
			this.pnStep0.Size = new System.Drawing.Size(551, 149);
			this.pnStep0.TabIndex = 7;
			// 
			// txtAddrInput
			// 
			this.txtAddrInput.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txtAddrInput.Location = new System.Drawing.Point(113, 3);
			this.txtAddrInput.Name = "txtAddrInput";
			this.txtAddrInput.Size = new System.Drawing.Size(426, 39);
			this.txtAddrInput.TabIndex = 19;
			this.txtAddrInput.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAddrInput_KeyUp);
			// 
			// txtTitle1
			// 
			this.txtTitle1.AutoSize = true;
			this.txtTitle1.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txtTitle1.Location = new System.Drawing.Point(3, 11);
			this.txtTitle1.Name = "txtTitle1";
			this.txtTitle1.Size = new System.Drawing.Size(98, 21);
			this.txtTitle1.TabIndex = 16;
			this.txtTitle1.Text = "배달주소";
			// 
			// btnAddr15
			// 
			this.btnAddr15.AutoSize = true;
			this.btnAddr15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAddr15.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnAddr15.Location = new System.Drawing.Point(395, 97);
			this.btnAddr15.Name = "btnAddr15";
			this.btnAddr15.Size = new System.Drawing.Size(144, 37);
			this.btnAddr15.TabIndex = 15;
			this.btnAddr15.Text = "직접 입력";
			this.btnAddr15.UseVisualStyleBackColor = true;
			this.btnAddr15.Visible = false;
			this.btnAddr15.Click += new System.EventHandler(this.btnAddr15_Click);
			// 
			// btnAddr14
			// 
			this.btnAddr14.AutoSize = true;
			this.btnAddr14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAddr14.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnAddr14.Location = new System.Drawing.Point(311, 97);
			this.btnAddr14.Name = "btnAddr14";
			this.btnAddr14.Size = new System.Drawing.Size(78, 37);
			this.btnAddr14.TabIndex = 14;
			this.btnAddr14.Text = "0~9";
			this.btnAddr14.UseVisualStyleBackColor = true;
			this.btnAddr14.Click += new System.EventHandler(this.btnAddr14_Click);
			// 
			// btnAddr13
			// 
			this.btnAddr13.AutoSize = true;
			this.btnAddr13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAddr13.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnAddr13.Location = new System.Drawing.Point(225, 97);
			this.btnAddr13.Name = "btnAddr13";
			this.btnAddr13.Size = new System.Drawing.Size(80, 37);
			this.btnAddr13.TabIndex = 13;
			this.btnAddr13.Text = "A~Z";
			this.btnAddr13.UseVisualStyleBackColor = true;
			this.btnAddr13.Click += new System.EventHandler(this.btnAddr13_Click);
			// 
			// btnAddr12
			// 
			this.btnAddr12.AutoSize = true;
			this.btnAddr12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAddr12.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnAddr12.Location = new System.Drawing.Point(165, 97);
			this.btnAddr12.Name = "btnAddr12";
			this.btnAddr12.Size = new System.Drawing.Size(50, 37);
			this.btnAddr12.TabIndex = 12;
			this.btnAddr12.Text = "하";
			this.btnAddr12.UseVisualStyleBackColor = true;
			this.btnAddr12.Click += new System.EventHandler(this.btnAddr12_Click);
			// 
			// btnAddr11
			// 
			this.btnAddr11.AutoSize = true;
			this.btnAddr11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAddr11.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnAddr11.Location = new System.Drawing.Point(489, 54);
			this.btnAddr11.Name = "btnAddr11";
			this.btnAddr11.Size = new System.Drawing.Size(50, 37);
			this.btnAddr11.TabIndex = 11;
			this.btnAddr11.Text = "차";
			this.btnAddr11.UseVisualStyleBackColor = true;
			this.btnAddr11.Click += new System.EventHandler(this.btnAddr11_Click);
			// 
			// btnAddr10
			// 
			this.btnAddr10.AutoSize = true;
			this.btnAddr10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAddr10.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnAddr10.Location = new System.Drawing.Point(3, 97);
			this.btnAddr10.Name = "btnAddr10";
			this.btnAddr10.Size = new System.Drawing.Size(50, 37);
			this.btnAddr10.TabIndex = 10;
			this.btnAddr10.Text = "카";
			this.btnAddr10.UseVisualStyleBackColor = true;
			this.btnAddr10.Click += new System.EventHandler(this.btnAddr10_Click);
			// 
			// btnAddr17
			// 
			this.btnAddr17.AutoSize = true;
			this.btnAddr17.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAddr17.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnAddr17.Location = new System.Drawing.Point(111, 97);
			this.btnAddr17.Name = "btnAddr17";
			this.btnAddr17.Size = new System.Drawing.Size(50, 37);
			this.btnAddr17.TabIndex = 9;
			this.btnAddr17.Text = "파";
			this.btnAddr17.UseVisualStyleBackColor = true;
			this.btnAddr17.Click += new System.EventHandler(this.btnAddr9_Click);
			// 
			// btnAddr9
			// 
			this.btnAddr9.AutoSize = true;
			this.btnAddr9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAddr9.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnAddr9.Location = new System.Drawing.Point(57, 97);
			this.btnAddr9.Name = "btnAddr9";
			this.btnAddr9.Size = new System.Drawing.Size(50, 37);
			this.btnAddr9.TabIndex = 9;
			this.btnAddr9.Text = "타";
			this.btnAddr9.UseVisualStyleBackColor = true;
			this.btnAddr9.Click += new System.EventHandler(this.btnAddr9_Click);
			// 
			// btnAddr8
			// 
			this.btnAddr8.AutoSize = true;
			this.btnAddr8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAddr8.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnAddr8.Location = new System.Drawing.Point(435, 54);
			this.btnAddr8.Name = "btnAddr8";
			this.btnAddr8.Size = new System.Drawing.Size(50, 37);
			this.btnAddr8.TabIndex = 8;
			this.btnAddr8.Text = "자";
			this.btnAddr8.UseVisualStyleBackColor = true;
			this.btnAddr8.Click += new System.EventHandler(this.btnAddr8_Click);
			// 
			// btnAddr7
			// 
			this.btnAddr7.AutoSize = true;
			this.btnAddr7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAddr7.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnAddr7.Location = new System.Drawing.Point(381, 54);
			this.btnAddr7.Name = "btnAddr7";
			this.btnAddr7.Size = new System.Drawing.Size(50, 37);
			this.btnAddr7.TabIndex = 7;
			this.btnAddr7.Text = "아";
			this.btnAddr7.UseVisualStyleBackColor = true;
			this.btnAddr7.Click += new System.EventHandler(this.btnAddr7_Click);
			// 
			// btnAddr6
			// 
			this.btnAddr6.AutoSize = true;
			this.btnAddr6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAddr6.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnAddr6.Location = new System.Drawing.Point(327, 54);
			this.btnAddr6.Name = "btnAddr6";
			this.btnAddr6.Size = new System.Drawing.Size(50, 37);
			this.btnAddr6.TabIndex = 6;
			this.btnAddr6.Text = "사";
			this.btnAddr6.UseVisualStyleBackColor = true;
			this.btnAddr6.Click += new System.EventHandler(this.btnAddr6_Click);
			// 
			// btnAddr5
			// 
			this.btnAddr5.AutoSize = true;
			this.btnAddr5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAddr5.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnAddr5.Location = new System.Drawing.Point(273, 54);
			this.btnAddr5.Name = "btnAddr5";
			this.btnAddr5.Size = new System.Drawing.Size(50, 37);
			this.btnAddr5.TabIndex = 5;
			this.btnAddr5.Text = "바";
			this.btnAddr5.UseVisualStyleBackColor = true;
			this.btnAddr5.Click += new System.EventHandler(this.btnAddr5_Click);
			// 
			// btnAddr4
			// 
			this.btnAddr4.AutoSize = true;
			this.btnAddr4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAddr4.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnAddr4.Location = new System.Drawing.Point(219, 54);
			this.btnAddr4.Name = "btnAddr4";
			this.btnAddr4.Size = new System.Drawing.Size(50, 37);
			this.btnAddr4.TabIndex = 4;
			this.btnAddr4.Text = "마";
			this.btnAddr4.UseVisualStyleBackColor = true;
			this.btnAddr4.Click += new System.EventHandler(this.btnAddr4_Click);
			// 
			// btnAddr3
			// 
			this.btnAddr3.AutoSize = true;
			this.btnAddr3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAddr3.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnAddr3.Location = new System.Drawing.Point(165, 54);
			this.btnAddr3.Name = "btnAddr3";
			this.btnAddr3.Size = new System.Drawing.Size(50, 37);
			this.btnAddr3.TabIndex = 3;
			this.btnAddr3.Text = "라";
			this.btnAddr3.UseVisualStyleBackColor = true;
			this.btnAddr3.Click += new System.EventHandler(this.btnAddr3_Click);
			// 
			// btnAddr2
			// 
			this.btnAddr2.AutoSize = true;
			this.btnAddr2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAddr2.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnAddr2.Location = new System.Drawing.Point(111, 54);
			this.btnAddr2.Name = "btnAddr2";
			this.btnAddr2.Size = new System.Drawing.Size(50, 37);
			this.btnAddr2.TabIndex = 2;
			this.btnAddr2.Text = "다";
			this.btnAddr2.UseVisualStyleBackColor = true;
			this.btnAddr2.Click += new System.EventHandler(this.btnAddr2_Click);
			// 
			// btnAddr1
			// 
			this.btnAddr1.AutoSize = true;
			this.btnAddr1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAddr1.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnAddr1.Location = new System.Drawing.Point(57, 54);
			this.btnAddr1.Name = "btnAddr1";
			this.btnAddr1.Size = new System.Drawing.Size(50, 37);
			this.btnAddr1.TabIndex = 1;
			this.btnAddr1.Text = "나";
			this.btnAddr1.UseVisualStyleBackColor = true;
			this.btnAddr1.Click += new System.EventHandler(this.btnAddr1_Click);
			// 
			// btnAddr0
			// 
			this.btnAddr0.AutoSize = true;
			this.btnAddr0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAddr0.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnAddr0.Location = new System.Drawing.Point(3, 54);
			this.btnAddr0.Name = "btnAddr0";
			this.btnAddr0.Size = new System.Drawing.Size(50, 37);
			this.btnAddr0.TabIndex = 0;
			this.btnAddr0.Text = "가";
			this.btnAddr0.UseVisualStyleBackColor = true;
			this.btnAddr0.Click += new System.EventHandler(this.btnAddr0_Click);
			// 
			// lAddrList
			// 
			this.lAddrList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lAddrList.CheckBoxes = true;
			this.lAddrList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			this.lAddrList.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lAddrList.FullRowSelect = true;
			this.lAddrList.Location = new System.Drawing.Point(3, 30);
			this.lAddrList.Name = "lAddrList";
			this.lAddrList.Size = new System.Drawing.Size(539, 243);
			this.lAddrList.TabIndex = 15;
			this.lAddrList.UseCompatibleStateImageBehavior = false;
			this.lAddrList.View = System.Windows.Forms.View.Details;
			this.lAddrList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lAddrList_ItemChecked);
			this.lAddrList.Click += new System.EventHandler(this.lAddrList_Click);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "주소";
			this.columnHeader1.Width = 550;
			// 
			// pnStep1
			// 
			this.pnStep1.Controls.Add(this.txtTitle2);
			this.pnStep1.Controls.Add(this.btnNext);
			this.pnStep1.Controls.Add(this.btnBefore);
			this.pnStep1.Controls.Add(this.lAddrList);
			this.pnStep1.Location = new System.Drawing.Point(12, 164);
			this.pnStep1.Name = "pnStep1";
			this.pnStep1.Size = new System.Drawing.Size(551, 288);
			this.pnStep1.TabIndex = 16;
			// 
			// txtTitle2
			// 
			this.txtTitle2.AutoSize = true;
			this.txtTitle2.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txtTitle2.Location = new System.Drawing.Point(3, 6);
			this.txtTitle2.Name = "txtTitle2";
			this.txtTitle2.Size = new System.Drawing.Size(136, 19);
			this.txtTitle2.TabIndex = 18;
			this.txtTitle2.Text = "배달주소 선택";
			// 
			// btnNext
			// 
			this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnNext.AutoSize = true;
			this.btnNext.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnNext.Location = new System.Drawing.Point(498, -96);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(98, 37);
			this.btnNext.TabIndex = 17;
			this.btnNext.Text = "다음";
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Visible = false;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnBefore
			// 
			this.btnBefore.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnBefore.AutoSize = true;
			this.btnBefore.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnBefore.Location = new System.Drawing.Point(394, -96);
			this.btnBefore.Name = "btnBefore";
			this.btnBefore.Size = new System.Drawing.Size(98, 37);
			this.btnBefore.TabIndex = 16;
			this.btnBefore.Text = "이전";
			this.btnBefore.UseVisualStyleBackColor = true;
			this.btnBefore.Visible = false;
			this.btnBefore.Click += new System.EventHandler(this.btnBefore_Click);
			// 
			// pnStep2
			// 
			this.pnStep2.Controls.Add(this.cbCnt);
			this.pnStep2.Controls.Add(this.chkCard);
			this.pnStep2.Controls.Add(this.chkTime3);
			this.pnStep2.Controls.Add(this.chkTime2);
			this.pnStep2.Controls.Add(this.chkTime1);
			this.pnStep2.Controls.Add(this.chkHurry);
			this.pnStep2.Controls.Add(this.txtTel);
			this.pnStep2.Controls.Add(this.label3);
			this.pnStep2.Controls.Add(this.label2);
			this.pnStep2.Controls.Add(this.txtCnt);
			this.pnStep2.Location = new System.Drawing.Point(12, 458);
			this.pnStep2.Name = "pnStep2";
			this.pnStep2.Size = new System.Drawing.Size(551, 208);
			this.pnStep2.TabIndex = 17;
			// 
			// cbCnt
			// 
			this.cbCnt.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cbCnt.FormattingEnabled = true;
			this.cbCnt.Items.AddRange(new object[] {
            "",
            "피자",
            "찜",
            "면"});
			this.cbCnt.Location = new System.Drawing.Point(30, 131);
			this.cbCnt.Name = "cbCnt";
			this.cbCnt.Size = new System.Drawing.Size(121, 35);
			this.cbCnt.TabIndex = 18;
			this.cbCnt.SelectedIndexChanged += new System.EventHandler(this.cbCnt_SelectedIndexChanged);
			// 
			// chkCard
			// 
			this.chkCard.AutoSize = true;
			this.chkCard.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.chkCard.Location = new System.Drawing.Point(178, 163);
			this.chkCard.Name = "chkCard";
			this.chkCard.Size = new System.Drawing.Size(87, 31);
			this.chkCard.TabIndex = 12;
			this.chkCard.Text = "카드";
			this.chkCard.UseVisualStyleBackColor = true;
			this.chkCard.CheckedChanged += new System.EventHandler(this.chkCard_CheckedChanged);
			// 
			// chkTime3
			// 
			this.chkTime3.AutoSize = true;
			this.chkTime3.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.chkTime3.Location = new System.Drawing.Point(449, 126);
			this.chkTime3.Name = "chkTime3";
			this.chkTime3.Size = new System.Drawing.Size(93, 31);
			this.chkTime3.TabIndex = 8;
			this.chkTime3.Text = "20분";
			this.chkTime3.UseVisualStyleBackColor = true;
			this.chkTime3.CheckedChanged += new System.EventHandler(this.chkTime1_CheckedChanged);
			// 
			// chkTime2
			// 
			this.chkTime2.AutoSize = true;
			this.chkTime2.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.chkTime2.Location = new System.Drawing.Point(353, 126);
			this.chkTime2.Name = "chkTime2";
			this.chkTime2.Size = new System.Drawing.Size(93, 31);
			this.chkTime2.TabIndex = 8;
			this.chkTime2.Text = "15분";
			this.chkTime2.UseVisualStyleBackColor = true;
			this.chkTime2.CheckedChanged += new System.EventHandler(this.chkTime1_CheckedChanged);
			// 
			// chkTime1
			// 
			this.chkTime1.AutoSize = true;
			this.chkTime1.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.chkTime1.Location = new System.Drawing.Point(257, 126);
			this.chkTime1.Name = "chkTime1";
			this.chkTime1.Size = new System.Drawing.Size(93, 31);
			this.chkTime1.TabIndex = 8;
			this.chkTime1.Text = "10분";
			this.chkTime1.UseVisualStyleBackColor = true;
			this.chkTime1.CheckedChanged += new System.EventHandler(this.chkTime1_CheckedChanged);
			// 
			// chkHurry
			// 
			this.chkHurry.AutoSize = true;
			this.chkHurry.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.chkHurry.Location = new System.Drawing.Point(178, 126);
			this.chkHurry.Name = "chkHurry";
			this.chkHurry.Size = new System.Drawing.Size(59, 31);
			this.chkHurry.TabIndex = 8;
			this.chkHurry.Text = "급";
			this.chkHurry.UseVisualStyleBackColor = true;
			this.chkHurry.CheckedChanged += new System.EventHandler(this.chkHurry_CheckedChanged);
			// 
			// txtTel
			// 
			this.txtTel.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txtTel.Location = new System.Drawing.Point(205, 11);
			this.txtTel.Name = "txtTel";
			this.txtTel.Size = new System.Drawing.Size(337, 39);
			this.txtTel.TabIndex = 7;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label3.Location = new System.Drawing.Point(3, 17);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(182, 27);
			this.label3.TabIndex = 6;
			this.label3.Text = "고객 연락처 :";
			// 
			// fNewOrd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(574, 740);
			this.Controls.Add(this.pnStep0);
			this.Controls.Add(this.pnStep2);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.pnStep1);
			this.Controls.Add(this.btnCancel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "fNewOrd";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "배달 등록";
			this.Load += new System.EventHandler(this.fNewOrd_Load);
			this.pnStep0.ResumeLayout(false);
			this.pnStep0.PerformLayout();
			this.pnStep1.ResumeLayout(false);
			this.pnStep1.PerformLayout();
			this.pnStep2.ResumeLayout(false);
			this.pnStep2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtCnt;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel pnStep0;
		private System.Windows.Forms.ListView lAddrList;
		private System.Windows.Forms.Button btnAddr14;
		private System.Windows.Forms.Button btnAddr13;
		private System.Windows.Forms.Button btnAddr12;
		private System.Windows.Forms.Button btnAddr11;
		private System.Windows.Forms.Button btnAddr10;
		private System.Windows.Forms.Button btnAddr9;
		private System.Windows.Forms.Button btnAddr8;
		private System.Windows.Forms.Button btnAddr7;
		private System.Windows.Forms.Button btnAddr6;
		private System.Windows.Forms.Button btnAddr5;
		private System.Windows.Forms.Button btnAddr4;
		private System.Windows.Forms.Button btnAddr3;
		private System.Windows.Forms.Button btnAddr2;
		private System.Windows.Forms.Button btnAddr1;
		private System.Windows.Forms.Button btnAddr0;
		private System.Windows.Forms.Label txtTitle1;
		private System.Windows.Forms.Button btnAddr15;
		private System.Windows.Forms.Panel pnStep1;
		private System.Windows.Forms.TextBox txtAddrInput;
		private System.Windows.Forms.Label txtTitle2;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnBefore;
		private System.Windows.Forms.Panel pnStep2;
		private System.Windows.Forms.TextBox txtTel;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.CheckBox chkHurry;
		private System.Windows.Forms.CheckBox chkCard;
		private System.Windows.Forms.ComboBox cbCnt;
		private System.Windows.Forms.Button btnAddr17;
		private System.Windows.Forms.CheckBox chkTime3;
		private System.Windows.Forms.CheckBox chkTime2;
		private System.Windows.Forms.CheckBox chkTime1;
	}
}
