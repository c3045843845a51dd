/*
 * Options page that lets the user pick a sound for each order or payment event and turn all sounds
 * off. When the form loads, it builds one SoundFactory, gives it to every sound selector, and
 * fills each selector from the path stored in Prv.mSound. apply() later writes each selector's
 * chosen path, and the disable flag, back into Prv. Some selectors and their labels are placed
 * below the visible rows and hidden, but they still load and save their values like the visible
 * ones.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using futil;
using config;

namespace CardSales.option
{
    /// <summary>
    /// Implements optItem, whose apply() is the write-back step for this page.
    /// </summary>
    public class foptSound : Form, optItem
    {
        private IContainer components;
        private ucSelectSound sndGsAssign;
        private ucSelectSound sndComplete;
        private ucSelectSound sndCancel;
        private ucSelectSound sndSmooth;
        private ucSelectSound sndDelay;
        private ucSelectSound sndOverflow;
        private Label label9;
        private Label label11;
        private Label label12;
        private ucSelectSound sndPickup1;
        private ucSelectSound sndPickup2;
        private ucSelectSound sndPickup3;
        private ucSelectSound sndDelay1;
        private ucSelectSound sndDelay2;
        private ucSelectSound sndDelay3;
        private ucSelectSound sndDefault;
        private ucSelectSound sndCardPay;
        private ucSelectSound sndPhonePay;
        private ucSelectSound sndAuthCancel;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label label10;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label17;
        private Label label2;
        private Label label1;
        private CheckBox chkDisable;
        private System.Media.SoundPlayer mPlayer = new System.Media.SoundPlayer();

        /// <summary>
        /// Single factory shared by all selectors; it turns a stored path into a sound object,
        /// whose mPath is read back in apply().
        /// </summary>
        SoundFactory mSoundFactory;
        public foptSound()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.sndOverflow = new ucSelectSound();
            this.sndDelay = new ucSelectSound();
            this.sndSmooth = new ucSelectSound();
            this.sndCancel = new ucSelectSound();
            this.sndComplete = new ucSelectSound();
            this.sndGsAssign = new ucSelectSound();
            this.label9 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.sndPickup1 = new ucSelectSound();
            this.sndPickup2 = new ucSelectSound();
            this.sndPickup3 = new ucSelectSound();
            this.sndDelay1 = new ucSelectSound();
            this.sndDelay2 = new ucSelectSound();
            this.sndDelay3 = new ucSelectSound();
            this.sndDefault = new ucSelectSound();
            this.sndCardPay = new ucSelectSound();
            this.sndPhonePay = new ucSelectSound();
            this.sndAuthCancel = new ucSelectSound();
            this.label15 = new Label();
            this.label14 = new Label();
            this.label13 = new Label();
            this.label10 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label17 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.chkDisable = new CheckBox();
            this.SuspendLayout();
            // 
            // sndOverflow
            // 
            this.sndOverflow.Factory = null;
            this.sndOverflow.Location = new Point(129, 317);
            this.sndOverflow.Name = "sndOverflow";
            this.sndOverflow.Size = new Size(265, 29);
            this.sndOverflow.Sound = null;
            this.sndOverflow.TabIndex = 11;
            // 
            // sndDelay
            // 
            this.sndDelay.Factory = null;
            this.sndDelay.Location = new Point(129, 283);
            this.sndDelay.Name = "sndDelay";
            this.sndDelay.Size = new Size(265, 29);
            this.sndDelay.Sound = null;
            this.sndDelay.TabIndex = 10;
            // 
            // sndSmooth
            // 
            this.sndSmooth.Factory = null;
            this.sndSmooth.Location = new Point(129, 249);
            this.sndSmooth.Name = "sndSmooth";
            this.sndSmooth.Size = new Size(265, 29);
            this.sndSmooth.Sound = null;
            this.sndSmooth.TabIndex = 9;
            // 
            // sndCancel
            // 
            this.sndCancel.Factory = null;
            this.sndCancel.Location = new Point(129, 113);
            this.sndCancel.Name = "sndCancel";
            this.sndCancel.Size = new Size(265, 29);
            this.sndCancel.Sound = null;
            this.sndCancel.TabIndex = 2;
            // 
            // sndComplete
            // 
            this.sndComplete.Factory = null;
            this.sndComplete.Location = new Point(129, 79);
            this.sndComplete.Name = "sndComplete";
            this.sndComplete.Size = new Size(265, 29);
            this.sndComplete.Sound = null;
            this.sndComplete.TabIndex = 1;
            // 
            // sndGsAssign
            // 
            this.sndGsAssign.Factory = null;
            this.sndGsAssign.Location = new Point(129, 45);
            this.sndGsAssign.Name = "sndGsAssign";
            this.sndGsAssign.Size = new Size(265, 29);
            this.sndGsAssign.Sound = null;
            this.sndGsAssign.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label9.Location = new Point(46, 496);
            this.label9.Name = "label9";
            this.label9.Size = new Size(78, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "픽업지연 3 :";
            this.label9.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label11.Location = new Point(46, 530);
            this.label11.Name = "label11";
            this.label11.Size = new Size(78, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "배송지연 2 :";
            this.label11.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label12.Location = new Point(46, 564);
            this.label12.Name = "label12";
            this.label12.Size = new Size(78, 13);
            this.label12.TabIndex = 2;
            this.label12.Text = "배송지연 3 :";
            this.label12.Visible = false;
            // 
            // sndPickup1
            // 
            this.sndPickup1.Factory = null;
            this.sndPickup1.Location = new Point(129, 147);
            this.sndPickup1.Name = "sndPickup1";
            this.sndPickup1.Size = new Size(265, 29);
            this.sndPickup1.Sound = null;
            this.sndPickup1.TabIndex = 3;
            // 
            // sndPickup2
            // 
            this.sndPickup2.Factory = null;
            this.sndPickup2.Location = new Point(129, 181);
            this.sndPickup2.Name = "sndPickup2";
            this.sndPickup2.Size = new Size(265, 29);
            this.sndPickup2.Sound = null;
            this.sndPickup2.TabIndex = 4;
            // 
            // sndPickup3
            // 
            this.sndPickup3.Factory = null;
            this.sndPickup3.Location = new Point(129, 488);
            this.sndPickup3.Name = "sndPickup3";
            this.sndPickup3.Size = new Size(265, 29);
            this.sndPickup3.Sound = null;
            this.sndPickup3.TabIndex = 5;
            this.sndPickup3.Visible = false;
            // 
            // sndDelay1
            // 
            this.sndDelay1.Factory = null;
            this.sndDelay1.Location = new Point(129, 215);
            this.sndDelay1.Name = "sndDelay1";
            this.sndDelay1.Size = new Size(265, 29);
            this.sndDelay1.Sound = null;
            this.sndDelay1.TabIndex = 6;
            // 
            // sndDelay2
            // 
            this.sndDelay2.Factory = null;
            this.sndDelay2.Location = new Point(129, 522);
            this.sndDelay2.Name = "sndDelay2";
            this.sndDelay2.Size = new Size(265, 29);
            this.sndDelay2.Sound = null;
            this.sndDelay2.TabIndex = 7;
            this.sndDelay2.Visible = false;
            // 
            // sndDelay3
            // 
            this.sndDelay3.Factory = null;
            this.sndDelay3.Location = new Point(129, 556);
            this.sndDelay3.Name = "sndDelay3";
            this.sndDelay3.Size = new Size(265, 29);
            this.sndDelay3.Sound = null;
            this.sndDelay3.TabIndex = 8;
            this.sndDelay3.Visible = false;
            // 
            // sndDefault
            // 
            this.sndDefault.Factory = null;
            this.sndDefault.Location = new Point(129, 351);
            this.sndDefault.Name = "sndDefault";
            this.sndDefault.Size = new Size(265, 29);
            this.sndDefault.Sound = null;
            this.sndDefault.TabIndex = 12;
            // 
            // sndCardPay
            // 
            this.sndCardPay.Factory = null;
            this.sndCardPay.Location = new Point(129, 385);
            this.sndCardPay.Name = "sndCardPay";
            this.sndCardPay.Size = new Size(265, 29);
            this.sndCardPay.Sound = null;
            this.sndCardPay.TabIndex = 8;
            // 
            // sndPhonePay
            // 
            this.sndPhonePay.Factory = null;
            this.sndPhonePay.Location = new Point(129, 419);
            this.sndPhonePay.Name = "sndPhonePay";
            this.sndPhonePay.Size = new Size(265, 29);
            this.sndPhonePay.Sound = null;
            this.sndPhonePay.TabIndex = 8;
            // 
            // sndAuthCancel
            // 
            this.sndAuthCancel.Factory = null;
            this.sndAuthCancel.Location = new Point(129, 454);
            this.sndAuthCancel.Name = "sndAuthCancel";
            this.sndAuthCancel.Size = new Size(265, 29);
            this.sndAuthCancel.Sound = null;
            this.sndAuthCancel.TabIndex = 8;
            // 
            // label15
            // 
            this.label15.BackColor = SystemColors.ControlDark;
            this.label15.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label15.Location = new Point(21, 457);
            this.label15.Name = "label15";
            this.label15.Size = new Size(103, 21);
            this.label15.TabIndex = 22;
            this.label15.Text = "승인취소";
            this.label15.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.BackColor = SystemColors.ControlDark;
            this.label14.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label14.Location = new Point(21, 422);
            this.label14.Name = "label14";
            this.label14.Size = new Size(103, 21);
            this.label14.TabIndex = 21;
            this.label14.Text = "모바일결재완료";
            this.label14.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.BackColor = SystemColors.ControlDark;
            this.label13.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label13.Location = new Point(21, 388);
            this.label13.Name = "label13";
            this.label13.Size = new Size(103, 21);
            this.label13.TabIndex = 20;
            this.label13.Text = "카드결재완료";
            this.label13.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.BackColor = SystemColors.ControlDark;
            this.label10.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label10.Location = new Point(21, 354);
            this.label10.Name = "label10";
            this.label10.Size = new Size(103, 21);
            this.label10.TabIndex = 25;
            this.label10.Text = "기타알림음";
            this.label10.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BackColor = SystemColors.ControlDark;
            this.label5.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label5.Location = new Point(21, 320);
            this.label5.Name = "label5";
            this.label5.Size = new Size(103, 21);
            this.label5.TabIndex = 24;
            this.label5.Text = "배달폭주";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = SystemColors.ControlDark;
            this.label4.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label4.Location = new Point(21, 286);
            this.label4.Name = "label4";
            this.label4.Size = new Size(103, 21);
            this.label4.TabIndex = 23;
            this.label4.Text = "배달지연";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = SystemColors.ControlDark;
            this.label3.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label3.Location = new Point(21, 252);
            this.label3.Name = "label3";
            this.label3.Size = new Size(103, 21);
            this.label3.TabIndex = 19;
            this.label3.Text = "배달원활";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BackColor = SystemColors.ControlDark;
            this.label8.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label8.Location = new Point(21, 218);
            this.label8.Name = "label8";
            this.label8.Size = new Size(103, 21);
            this.label8.TabIndex = 15;
            this.label8.Text = "완료5분전";
            this.label8.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.BackColor = SystemColors.ControlDark;
            this.label7.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label7.Location = new Point(21, 184);
            this.label7.Name = "label7";
            this.label7.Size = new Size(103, 21);
            this.label7.TabIndex = 14;
            this.label7.Text = "지연";
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BackColor = SystemColors.ControlDark;
            this.label6.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label6.Location = new Point(21, 150);
            this.label6.Name = "label6";
            this.label6.Size = new Size(103, 21);
            this.label6.TabIndex = 13;
            this.label6.Text = "빠름";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.BackColor = SystemColors.ControlDark;
            this.label17.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label17.Location = new Point(21, 116);
            this.label17.Name = "label17";
            this.label17.Size = new Size(103, 21);
            this.label17.TabIndex = 18;
            this.label17.Text = "취소";
            this.label17.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = SystemColors.ControlDark;
            this.label2.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new Point(21, 82);
            this.label2.Name = "label2";
            this.label2.Size = new Size(103, 21);
            this.label2.TabIndex = 17;
            this.label2.Text = "완료";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = SystemColors.ControlDark;
            this.label1.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new Point(21, 48);
            this.label1.Name = "label1";
            this.label1.Size = new Size(103, 21);
            this.label1.TabIndex = 16;
            this.label1.Text = "기사 배정";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // chkDisable
            // 
            this.chkDisable.AutoSize = true;
            this.chkDisable.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.chkDisable.Location = new Point(24, 20);
            this.chkDisable.Name = "chkDisable";
            this.chkDisable.Size = new Size(108, 17);
            this.chkDisable.TabIndex = 26;
            this.chkDisable.Text = "소리 사용안함";
            this.chkDisable.UseVisualStyleBackColor = true;
            // 
            // foptSound
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(417, 634);
            this.Controls.Add(this.chkDisable);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.sndDefault);
            this.Controls.Add(this.sndOverflow);
            this.Controls.Add(this.sndDelay);
            this.Controls.Add(this.sndSmooth);
            this.Controls.Add(this.sndAuthCancel);
            this.Controls.Add(this.sndPhonePay);
            this.Controls.Add(this.sndCardPay);
            this.Controls.Add(this.sndDelay3);
            this.Controls.Add(this.sndDelay2);
            this.Controls.Add(this.sndDelay1);
            this.Controls.Add(this.sndPickup3);
            this.Controls.Add(this.sndPickup2);
            this.Controls.Add(this.sndPickup1);
            this.Controls.Add(this.sndCancel);
            this.Controls.Add(this.sndComplete);
            this.Controls.Add(this.sndGsAssign);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "foptSound";
            this.Text = "foptSound";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.foptSound_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Must run before apply(), because the designer leaves every selector's Sound as null.
        /// </summary>
        private void init()
        {
            // Sound files come from a "sound" folder and a "sound.xml" file beside the executable,
            // both under Global.ExecDir.
            mSoundFactory = new SoundFactory(Global.ExecDir + "\\sound", Global.ExecDir + "\\sound.xml");
            sndGsAssign.Factory = mSoundFactory;
            for (int i = 0; i < Controls.Count; i++)
            {
                // Uses an exact type match, so a subclass of ucSelectSound would be skipped. Only
                // direct children of the form are visited, not controls nested inside containers.
                if (Controls[i].GetType() == typeof(ucSelectSound))
                {
                    ucSelectSound r = (ucSelectSound)Controls[i];
                    r.Factory = mSoundFactory;
                }
            }

            // Each selector is seeded from its own Prv.mSound field. The order matches the
            // field-by-field writes in apply(), so a value that is loaded and not changed is
            // written back as the same path.
            sndCancel.Sound = mSoundFactory.get(Prv.mSound.mCancel);
            sndComplete.Sound = mSoundFactory.get(Prv.mSound.mComplete);
            sndDelay.Sound = mSoundFactory.get(Prv.mSound.mDelay);
            sndGsAssign.Sound = mSoundFactory.get(Prv.mSound.mGsAssign);
            sndOverflow.Sound = mSoundFactory.get(Prv.mSound.mOverflow);
            sndSmooth.Sound = mSoundFactory.get(Prv.mSound.mSmooth);
            sndPickup1.Sound = mSoundFactory.get(Prv.mSound.mPickup1);
            sndPickup2.Sound = mSoundFactory.get(Prv.mSound.mPickup2);
            sndPickup3.Sound = mSoundFactory.get(Prv.mSound.mPickup3);
            sndDelay1.Sound = mSoundFactory.get(Prv.mSound.mDlDelay1);
            sndDelay2.Sound = mSoundFactory.get(Prv.mSound.mDlDelay2);
            sndDelay3.Sound = mSoundFactory.get(Prv.mSound.mDlDelay3);
            sndDefault.Sound = mSoundFactory.get(Prv.mSound.mDefault);
            sndCardPay.Sound = mSoundFactory.get(Prv.mSound.mCardPay);
            sndPhonePay.Sound = mSoundFactory.get(Prv.mSound.mPhonePay);
            sndAuthCancel.Sound = mSoundFactory.get(Prv.mSound.mAuthCancel);

            chkDisable.Checked = config.Prv.mDisableSound;
        }

        /// <summary>
        /// MdiParent is dereferenced here, so this form must be shown as an MDI child. The designer
        /// opens it maximized, and this switches it to normal and sizes it to the option window's
        /// client width minus 10 by the parent's full client height, anchored at 0,0.
        /// </summary>
        private void foptSound_Load(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Normal;
            Width = fOption.INST.getCliWidth() -10;
            Height = MdiParent.ClientSize.Height;
            Top = 0;
            Left = 0;
            init();
        }

        /// <summary>
        /// Only assigns in-memory Prv fields. A selector with no sound chosen stores null rather
        /// than an empty path. If this runs before Load has called init(), every entry is written
        /// as null.
        /// </summary>
        public void apply()
        {
            Prv.mSound.mComplete = sndComplete.Sound != null? sndComplete.Sound.mPath: null;
            Prv.mSound.mCancel = sndCancel.Sound != null? sndCancel.Sound.mPath: null;
            Prv.mSound.mDelay = sndDelay.Sound != null? sndDelay.Sound.mPath: null;
            Prv.mSound.mGsAssign = sndGsAssign.Sound != null? sndGsAssign.Sound.mPath: null;
            Prv.mSound.mOverflow = sndOverflow.Sound != null?sndOverflow.Sound.mPath:null;
            Prv.mSound.mSmooth = sndSmooth.Sound != null?sndSmooth.Sound.mPath:null;
            Prv.mSound.mPickup1 = sndPickup1.Sound != null?sndPickup1.Sound.mPath:null;
            Prv.mSound.mPickup2 = sndPickup2.Sound != null?sndPickup2.Sound.mPath:null;
            Prv.mSound.mPickup3 = sndPickup3.Sound != null?sndPickup3.Sound.mPath:null;
            Prv.mSound.mDlDelay1 = sndDelay1.Sound != null?sndDelay1.Sound.mPath:null;
            Prv.mSound.mDlDelay2 = sndDelay2.Sound != null?sndDelay2.Sound.mPath:null;
            Prv.mSound.mDlDelay3 = sndDelay3.Sound != null?sndDelay3.Sound.mPath:null;
            Prv.mSound.mDefault = sndDefault.Sound != null?sndDefault.Sound.mPath:null;
            Prv.mSound.mCardPay = sndCardPay.Sound != null?sndCardPay.Sound.mPath:null;
            Prv.mSound.mPhonePay = sndPhonePay.Sound != null?sndPhonePay.Sound.mPath:null;
            Prv.mSound.mAuthCancel = sndAuthCancel.Sound != null?sndAuthCancel.Sound.mPath:null;

            // The checkbox is copied independently of the sound paths, so paths are kept even
            // while sound is disabled.
            Prv.mDisableSound = chkDisable.Checked;
        }

    }
}
