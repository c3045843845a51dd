/*
 * A toolbar control for choosing a sales date range and a payment filter, which tells one
 * registered callback when the range to show changes. The today, week and month buttons compute
 * mStart and mEnd, copy them into the two date pickers and highlight the chosen button. Editing a
 * picker directly clears that highlight. Every path ends in dateChange, which calls back only for
 * a valid range that differs from the last one reported. The callback takes no arguments, so the
 * host reads mStart, mEnd and getType itself.
 */
namespace stm
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;
    using global::alrimex.com;

    public class ucSellBar : UserControl
    {
        private IContainer components = null;
        private Label label1;
        private Button btnMonth;
        private Button btnWeek;
        private Button btnToday;
        private ComboBox cbMoney;
        private DateTimePicker dtEnd;
        private DateTimePicker dtStart;
        private Button btnRefresh;
        /// <summary>
        /// Holds at most one callback, replaced by SetChangeHandler. While it is null, dateChange
        /// reports nothing.
        /// </summary>
        private onChange mChange;
        private Color mButtonBack = SystemColors.Control;
        private Color mButtonSel = SystemColors.Highlight;
        /// <summary>
        /// Stays false until a preset button is clicked or a mouse is pressed on either picker.
        /// Until then, picker changes leave the button highlight alone. Nothing resets it
        /// afterwards.
        /// </summary>
        private bool mCalendarClick;
        public DateTime mStart = DateTime.Today;
        public DateTime mEnd = DateTime.Today;
        /// <summary>
        /// The range most recently passed to the callback. Setting it to this far-past value makes
        /// the next dateChange fire even if the dates are unchanged.
        /// </summary>
        private DateTime mPrevStart = DateTime.FromFileTime(0L);
        private DateTime mPrevEnd = DateTime.FromFileTime(0L);

        public ucSellBar()
        {
            this.InitializeComponent();
        }

        private void btnMonth_Click(object sender, EventArgs e)
        {
            this.mCalendarClick = true;
            this.choosePeriod(periodType.month);
            // Must come after choosePeriod. Setting the pickers there runs their ValueChanged
            // handlers, which clear every highlight once mCalendarClick is true. This call then
            // puts the highlight back.
            this.clickButton(periodType.month);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Forgets the last reported range so the callback runs again for the same dates.
            this.mPrevStart = DateTime.FromFileTime(0L);
            this.mPrevEnd = DateTime.FromFileTime(0L);
            this.dateChange();
        }

        private void btnToday_Click(object sender, EventArgs e)
        {
            this.mCalendarClick = true;
            this.choosePeriod(periodType.today);
            this.clickButton(periodType.today);
        }

        private void btnWeek_Click(object sender, EventArgs e)
        {
            this.mCalendarClick = true;
            this.choosePeriod(periodType.week);
            this.clickButton(periodType.week);
        }

        private void cbMoney_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new filter needs new data even though the dates are unchanged, so the remembered
            // range is cleared here too.
            this.mPrevStart = DateTime.FromFileTime(0L);
            this.mPrevEnd = DateTime.FromFileTime(0L);
            this.dateChange();
        }

        private void choosePeriod(periodType type)
        {
            this.mEnd = this.mStart = DateTime.Today;
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            switch (type)
            {
                case periodType.today:
                    this.mStart = DateTime.Today;
                    this.mEnd = this.mStart;
                    break;

                case periodType.week:
                {
                    DayOfWeek dayOfWeek = currentCulture.Calendar.GetDayOfWeek(DateTime.Today);

                    // GetDayOfWeek counts from Sunday as 0, so the week runs Sunday to Saturday.
                    // For example, on a Wednesday (3) the start is 3 days back and the end is 6
                    // days after that.
                    this.mStart = DateTime.Today - TimeSpan.FromDays((double)dayOfWeek);
                    this.mEnd = this.mStart + TimeSpan.FromDays(6.0);
                    break;
                }
                case periodType.month:
                    // For the 15th of a 30-day month, this goes back 14 days to the 1st, and the
                    // end is 29 days later, the 30th.
                    this.mStart = DateTime.Today - TimeSpan.FromDays(currentCulture.Calendar.GetDayOfMonth(DateTime.Today) - 1);
                    this.mEnd = this.mStart + TimeSpan.FromDays(currentCulture.Calendar.GetDaysInMonth(DateTime.Today.Year, DateTime.Today.Month) - 1);
                    break;
            }
            // mStart and mEnd are both already set, so if dtStart's handler runs it reports the
            // complete new range. dtEnd's handler then finds the pair unchanged and does not
            // report it again.
            this.dtStart.Value = this.mStart;
            this.dtEnd.Value = this.mEnd;
        }

        private void clickButton(periodType type)
        {
            switch (type)
            {
                case periodType.today:
                    this.btnToday.BackColor = this.mButtonSel;
                    this.btnWeek.BackColor = this.mButtonBack;
                    this.btnMonth.BackColor = this.mButtonBack;
                    break;

                case periodType.week:
                    this.btnToday.BackColor = this.mButtonBack;
                    this.btnWeek.BackColor = this.mButtonSel;
                    this.btnMonth.BackColor = this.mButtonBack;
                    break;

                case periodType.month:
                    this.btnToday.BackColor = this.mButtonBack;
                    this.btnWeek.BackColor = this.mButtonBack;
                    this.btnMonth.BackColor = this.mButtonSel;
                    break;

                case periodType.none:
                    this.btnToday.BackColor = this.mButtonBack;
                    this.btnWeek.BackColor = this.mButtonBack;
                    this.btnMonth.BackColor = this.mButtonBack;
                    break;
            }
        }

        private void dateChange()
        {
            // An end before the start is never reported, and the remembered range is left as it
            // was.
            if ((this.mChange != null) && (this.mEnd >= this.mStart))
            {
                if (!this.mPrevStart.Equals(this.mStart) || !this.mPrevEnd.Equals(this.mEnd))
                {
                    this.mChange();
                    this.mPrevStart = this.mStart;
                    this.mPrevEnd = this.mEnd;
                }
            }
        }

        private void dtEnd_ValueChanged(object sender, EventArgs e)
        {
            this.mEnd = this.dtEnd.Value;
            if (this.mCalendarClick)
            {
                this.clickButton(periodType.none);
            }
            this.mEnd = this.dtEnd.Value;
            this.dateChange();
        }

        /// <summary>
        /// Both pickers use this handler for MouseDown.
        /// </summary>
        private void dtStart_MouseDown(object sender, MouseEventArgs e)
        {
            this.mCalendarClick = true;
        }

        private void dtStart_ValueChanged(object sender, EventArgs e)
        {
            if (this.mCalendarClick)
            {
                this.clickButton(periodType.none);
            }
            this.mStart = this.dtStart.Value;
            this.dateChange();
        }

        public saleType getType()
        {
            // With no item selected (index -1), as when the control first loads, this falls
            // through to ALL.
            switch (this.cbMoney.SelectedIndex)
            {
                case 0:
                    return saleType.TOTAL;

                case 1:
                    return saleType.CASH;

                case 2:
                    return saleType.CARD;
            }
            return saleType.ALL;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.btnMonth = new Button();
            this.btnWeek = new Button();
            this.btnToday = new Button();
            this.cbMoney = new ComboBox();
            this.dtEnd = new DateTimePicker();
            this.dtStart = new DateTimePicker();
            this.btnRefresh = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(478, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(14, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "~";
            this.btnMonth.Font = new Font("굴림", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.btnMonth.Location = new Point(213, 7);
            this.btnMonth.Name = "btnMonth";
            this.btnMonth.Size = new Size(53, 23);
            this.btnMonth.TabIndex = 13;
            this.btnMonth.Text = "한달";
            this.btnMonth.UseVisualStyleBackColor = true;
            this.btnMonth.Click += new EventHandler(this.btnMonth_Click);
            this.btnWeek.Font = new Font("굴림", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.btnWeek.Location = new Point(154, 7);
            this.btnWeek.Name = "btnWeek";
            this.btnWeek.Size = new Size(53, 23);
            this.btnWeek.TabIndex = 12;
            this.btnWeek.Text = "1주";
            this.btnWeek.UseVisualStyleBackColor = true;
            this.btnWeek.Click += new EventHandler(this.btnWeek_Click);
            this.btnToday.AutoSize = true;
            this.btnToday.Font = new Font("굴림", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.btnToday.Location = new Point(95, 7);
            this.btnToday.Name = "btnToday";
            this.btnToday.Size = new Size(53, 23);
            this.btnToday.TabIndex = 11;
            this.btnToday.Text = "오늘";
            this.btnToday.UseVisualStyleBackColor = true;
            this.btnToday.Click += new EventHandler(this.btnToday_Click);
            this.cbMoney.Font = new Font("굴림", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.cbMoney.FormattingEnabled = true;
            this.cbMoney.Items.AddRange(new object[] { "전체", "현금", "카드" });
            this.cbMoney.Location = new Point(7, 8);
            this.cbMoney.Name = "cbMoney";
            this.cbMoney.Size = new Size(69, 21);
            this.cbMoney.TabIndex = 10;
            this.cbMoney.SelectedIndexChanged += new EventHandler(this.cbMoney_SelectedIndexChanged);
            this.dtEnd.CalendarFont = new Font("굴림", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.dtEnd.Font = new Font("굴림", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.dtEnd.Location = new Point(496, 7);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new Size(189, 22);
            this.dtEnd.TabIndex = 9;
            this.dtEnd.ValueChanged += new EventHandler(this.dtEnd_ValueChanged);
            this.dtEnd.MouseDown += new MouseEventHandler(this.dtStart_MouseDown);
            this.dtStart.CalendarFont = new Font("굴림", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.dtStart.Font = new Font("굴림", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.dtStart.Location = new Point(284, 7);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new Size(189, 22);
            this.dtStart.TabIndex = 8;
            this.dtStart.ValueChanged += new EventHandler(this.dtStart_ValueChanged);
            this.dtStart.MouseDown += new MouseEventHandler(this.dtStart_MouseDown);
            this.btnRefresh.Font = new Font("굴림", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.btnRefresh.Location = new Point(683, 7);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(68, 23);
            this.btnRefresh.TabIndex = 13;
            this.btnRefresh.Text = "새로고침";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            base.AutoScaleDimensions = new SizeF(7f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btnRefresh);
            base.Controls.Add(this.btnMonth);
            base.Controls.Add(this.btnWeek);
            base.Controls.Add(this.btnToday);
            base.Controls.Add(this.cbMoney);
            base.Controls.Add(this.dtEnd);
            base.Controls.Add(this.dtStart);
            base.Name = "ucSellBar";
            base.Size = new Size(767, 36);
            base.Load += new EventHandler(this.ucSellBar_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Starts the control on today's range. mCalendarClick is still false here, so the picker
        /// changes do not clear the highlight.
        /// </summary>
        private void ucSellBar_Load(object sender, EventArgs e)
        {
            this.choosePeriod(periodType.today);
            this.clickButton(periodType.today);
        }

        public void SetChangeHandler(onChange change)
        {
            this.mChange = change;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called with no arguments. The handler reads mStart, mEnd and getType.
        /// </summary>
        public delegate void onChange();
        private enum periodType
        {
            none,
            today,
            week,
            month
        }
    }
}
