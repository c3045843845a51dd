/*
 * Builds a fixed-size dialog whose page area is an MDI client, with the buttons in a panel docked
 * to the right. Loading styles the header and then opens the sound page as a child. Closing with
 * OK first runs apply on each child, then saves Prv. The static INST field exposes the most
 * recently constructed window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CardSales.option
{
    /// <summary>
    /// The options window: its pages (optItem forms) are shown as its MDI children beside the
    /// buttons; OK applies every page and saves the settings.
    /// </summary>
    public class fOption : Form
    {
        /// <summary>
        /// Assigned in the constructor and never cleared in this class, so it still refers to the
        /// last window created after that window closes.
        /// </summary>
        public static fOption INST;
        private Panel pnButton;
        private Button btnOk;
        private Button btnCancel;

        public fOption()
        {
            INST = this;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pnButton = new Panel();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.pnButton.SuspendLayout();
            this.SuspendLayout();
            this.btnOk.Location = new Point(8, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.Text = "확인";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(8, 40);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "취소";
            this.pnButton.Controls.Add(this.btnOk);
            this.pnButton.Controls.Add(this.btnCancel);
            this.pnButton.Dock = DockStyle.Right;
            this.pnButton.Name = "pnButton";
            this.pnButton.Size = new Size(92, 640);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(520, 640);
            this.Controls.Add(this.pnButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.IsMdiContainer = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fOption";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "환경 설정";
            this.Load += new EventHandler(this.fOption_Load);
            this.pnButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void fOption_Load(object sender, EventArgs e)
        {
            stm.DesignHelper.loadHeaderDesign(this, Text);
            // foptSound is the only page this method opens; setting MdiParent places it inside
            // this form's client area.
            foptSound f = new foptSound();
            f.MdiParent = this;
            f.Show();
        }

        /// <summary>
        /// The width of the page area (the client area left of the buttons).
        /// </summary>
        public int getCliWidth()
        {
            // With the designer sizes, the result is 520 - 92 = 428.
            return ClientSize.Width - pnButton.Width;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Children that do not implement optItem are skipped; apply runs before the save so
            // their choices reach the file.
            foreach (Form f in MdiChildren)
            {
                if (f is optItem)
                {
                    ((optItem)f).apply();
                }
            }
            // Only the Prv settings are written here, by way of cfgFile.save(typeof(Prv)).
            config.Prv.save();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
