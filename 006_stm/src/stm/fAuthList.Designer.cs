namespace stm
{
    partial class fAuthList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
            base.Dispose(disposing);
        }
 #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			panel1 = new System.Windows.Forms.Panel();
			txtCount = new System.Windows.Forms.TextBox();
			txtCard = new System.Windows.Forms.TextBox();
			txtCash = new System.Windows.Forms.TextBox();
			txtTotal = new System.Windows.Forms.TextBox();
			label3 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			btnExcelSave = new System.Windows.Forms.Button();
			btnSearch = new System.Windows.Forms.Button();
			label1 = new System.Windows.Forms.Label();
			dtEnd = new System.Windows.Forms.DateTimePicker();
			dtStart = new System.Windows.Forms.DateTimePicker();
			lAuth = new System.Windows.Forms.ListView();
			colDate = new System.Windows.Forms.ColumnHeader();
			colTo = new System.Windows.Forms.ColumnHeader();
			colAorC = new System.Windows.Forms.ColumnHeader();
			colAuthNo = new System.Windows.Forms.ColumnHeader();
			colIsName1 = new System.Windows.Forms.ColumnHeader();
			colAcName = new System.Windows.Forms.ColumnHeader();
			colCardNo = new System.Windows.Forms.ColumnHeader();
			colCr = new System.Windows.Forms.ColumnHeader();
			colTotal = new System.Windows.Forms.ColumnHeader();
			cmAuthList = new System.Windows.Forms.ContextMenuStrip(components);
			cmiViewReceipt = new System.Windows.Forms.ToolStripMenuItem();
			wbAd = new System.Windows.Forms.WebBrowser();
			panel1.SuspendLayout();
			cmAuthList.SuspendLayout();
			SuspendLayout();
			// 
			// panel1
			// 
			panel1.Controls.Add(txtCount);
			panel1.Controls.Add(txtCard);
			panel1.Controls.Add(txtCash);
			panel1.Controls.Add(txtTotal);
			panel1.Controls.Add(label3);
			panel1.Controls.Add(label4);
			panel1.Controls.Add(label5);
			panel1.Controls.Add(label2);
			panel1.Controls.Add(btnExcelSave);
			panel1.Controls.Add(btnSearch);
			panel1.Controls.Add(label1);
			panel1.Controls.Add(dtEnd);
			panel1.Controls.Add(dtStart);
			panel1.Dock = System.Windows.Forms.DockStyle.Top;
			panel1.Location = new System.Drawing.Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(865, 70);
			panel1.TabIndex = 0;
			// 
			// txtCount
			// 
			txtCount.BackColor = System.Drawing.SystemColors.Window;
			txtCount.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			txtCount.Location = new System.Drawing.Point(91, 40);
			txtCount.Name = "txtCount";
			txtCount.ReadOnly = true;
			txtCount.Size = new System.Drawing.Size(69, 22);
			txtCount.TabIndex = 5;
			// 
			// txtCard
			// 
			txtCard.BackColor = System.Drawing.SystemColors.Window;
			txtCard.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			txtCard.Location = new System.Drawing.Point(250, 40);
			txtCard.Name = "txtCard";
			txtCard.ReadOnly = true;
			txtCard.Size = new System.Drawing.Size(102, 22);
			txtCard.TabIndex = 5;
			// 
			// txtCash
			// 
			txtCash.BackColor = System.Drawing.SystemColors.Window;
			txtCash.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			txtCash.Location = new System.Drawing.Point(439, 40);
			txtCash.Name = "txtCash";
			txtCash.ReadOnly = true;
			txtCash.Size = new System.Drawing.Size(102, 22);
			txtCash.TabIndex = 5;
			// 
			// txtTotal
			// 
			txtTotal.BackColor = System.Drawing.SystemColors.Window;
			txtTotal.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			txtTotal.Location = new System.Drawing.Point(630, 40);
			txtTotal.Name = "txtTotal";
			txtTotal.ReadOnly = true;
			txtTotal.Size = new System.Drawing.Size(102, 22);
			txtTotal.TabIndex = 5;
			// 
			// label3
			// 
			label3.BackColor = System.Drawing.SystemColors.ControlDark;
			label3.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			label3.Location = new System.Drawing.Point(12, 40);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(78, 22);
			label3.TabIndex = 4;
			label3.Text = "건수";
			label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			label4.BackColor = System.Drawing.SystemColors.ControlDark;
			label4.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			label4.Location = new System.Drawing.Point(171, 40);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(78, 22);
			label4.TabIndex = 4;
			label4.Text = "카드합계";
			label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			label5.BackColor = System.Drawing.SystemColors.ControlDark;
			label5.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			label5.Location = new System.Drawing.Point(360, 40);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(78, 22);
			label5.TabIndex = 4;
			label5.Text = "현금합계";
			label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			label2.BackColor = System.Drawing.SystemColors.ControlDark;
			label2.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			label2.Location = new System.Drawing.Point(551, 40);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(78, 22);
			label2.TabIndex = 4;
			label2.Text = "합계";
			label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnExcelSave
			// 
			btnExcelSave.AutoSize = true;
			btnExcelSave.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			btnExcelSave.Location = new System.Drawing.Point(363, 9);
			btnExcelSave.Name = "btnExcelSave";
			btnExcelSave.Size = new System.Drawing.Size(86, 25);
			btnExcelSave.TabIndex = 3;
			btnExcelSave.Text = "액셀저장";
			btnExcelSave.UseVisualStyleBackColor = true;
			btnExcelSave.Click += new System.EventHandler(this.btnExcelSave_Click);
			// 
			// btnSearch
			// 
			btnSearch.AutoSize = true;
			btnSearch.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			btnSearch.Location = new System.Drawing.Point(266, 9);
			btnSearch.Name = "btnSearch";
			btnSearch.Size = new System.Drawing.Size(69, 25);
			btnSearch.TabIndex = 3;
			btnSearch.Text = "조회";
			btnSearch.UseVisualStyleBackColor = true;
			btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(130, 15);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(11, 12);
			label1.TabIndex = 2;
			label1.Text = "-";
			// 
			// dtEnd
			// 
			dtEnd.CalendarFont = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			dtEnd.Location = new System.Drawing.Point(148, 11);
			dtEnd.Name = "dtEnd";
			dtEnd.Size = new System.Drawing.Size(101, 21);
			dtEnd.TabIndex = 1;
			// 
			// dtStart
			// 
			dtStart.CalendarFont = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			dtStart.Location = new System.Drawing.Point(12, 11);
			dtStart.Name = "dtStart";
			dtStart.Size = new System.Drawing.Size(111, 21);
			dtStart.TabIndex = 0;
			// 
			// lAuth
			// 
			lAuth.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { colDate, colTo, colAorC, colAuthNo, colIsName1, colAcName, colCardNo, colCr, colTotal });
			lAuth.ContextMenuStrip = cmAuthList;
			lAuth.Dock = System.Windows.Forms.DockStyle.Fill;
			lAuth.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			lAuth.FullRowSelect = true;
			lAuth.Location = new System.Drawing.Point(0, 70);
			lAuth.Name = "lAuth";
			lAuth.Size = new System.Drawing.Size(865, 264);
			lAuth.TabIndex = 1;
			lAuth.UseCompatibleStateImageBehavior = false;
			lAuth.View = System.Windows.Forms.View.Details;
			lAuth.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lAuth_KeyUp);
			// 
			// colDate
			// 
			colDate.Text = "거래일시";
			colDate.Width = 140;
			// 
			// colTo
			// 
			colTo.Text = "목적지";
			colTo.Width = 200;
			// 
			// colAorC
			// 
			colAorC.Text = "승인/취소";
			colAorC.Width = 80;
			// 
			// colAuthNo
			// 
			colAuthNo.Text = "승인번호";
			colAuthNo.Width = 80;
			// 
			// colIsName1
			// 
			colIsName1.Text = "발급사명";
			colIsName1.Width = 150;
			// 
			// colAcName
			// 
			colAcName.Text = "매입사명";
			colAcName.Width = 100;
			// 
			// colCardNo
			// 
			colCardNo.Text = "카드번호";
			colCardNo.Width = 120;
			// 
			// colCr
			// 
			colCr.Text = "기사명";
			colCr.Width = 80;
			// 
			// colTotal
			// 
			colTotal.Text = "금액";
			colTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			colTotal.Width = 80;
			// 
			// cmAuthList
			// 
			cmAuthList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { cmiViewReceipt });
			cmAuthList.Name = "cmAuthList";
			cmAuthList.Size = new System.Drawing.Size(139, 26);
			// 
			// cmiViewReceipt
			// 
			cmiViewReceipt.Name = "cmiViewReceipt";
			cmiViewReceipt.Size = new System.Drawing.Size(138, 22);
			cmiViewReceipt.Text = "영수증 보기";
			cmiViewReceipt.Click += new System.EventHandler(this.cmiViewReceipt_Click);
			// 
			// wbAd
			// 
			wbAd.Dock = System.Windows.Forms.DockStyle.Bottom;
			wbAd.Location = new System.Drawing.Point(0, 334);
			wbAd.MinimumSize = new System.Drawing.Size(20, 20);
			wbAd.Name = "wbAd";
			wbAd.ScrollBarsEnabled = false;
			wbAd.Size = new System.Drawing.Size(865, 90);
			wbAd.TabIndex = 2;
			// 
			// fAuthList
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(865, 424);
			Controls.Add(lAuth);
			Controls.Add(wbAd);
			Controls.Add(panel1);
			Name = "fAuthList";
			Text = "카드결재 조회";
			Activated += new System.EventHandler(this.fAuthList_Activated);
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fAuthList_FormClosed);
			Load += new System.EventHandler(this.fAuthList_Load);
			Shown += new System.EventHandler(this.fAuthList_Shown);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			cmAuthList.ResumeLayout(false);
			ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DateTimePicker dtEnd;
		private System.Windows.Forms.DateTimePicker dtStart;
		private System.Windows.Forms.ListView lAuth;
		private System.Windows.Forms.ColumnHeader colDate;
		private System.Windows.Forms.ColumnHeader colTo;
		private System.Windows.Forms.ColumnHeader colAorC;
		private System.Windows.Forms.ColumnHeader colAuthNo;
		private System.Windows.Forms.ColumnHeader colIsName1;
		private System.Windows.Forms.ColumnHeader colAcName;
		private System.Windows.Forms.ColumnHeader colCr;
		private System.Windows.Forms.ColumnHeader colTotal;
		private System.Windows.Forms.ColumnHeader colCardNo;
		private System.Windows.Forms.TextBox txtCount;
		private System.Windows.Forms.TextBox txtTotal;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtCard;
		private System.Windows.Forms.TextBox txtCash;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnExcelSave;
		private System.Windows.Forms.ContextMenuStrip cmAuthList;
		private System.Windows.Forms.ToolStripMenuItem cmiViewReceipt;
		private System.Windows.Forms.WebBrowser wbAd;
	}
}
