/*
 * Fills a drop-down list from a SoundFactory's mList behind a leading "(없음)" entry, and lets the
 * caller read or set the chosen soundItem. Setting Factory rebuilds the list and selects that
 * first entry. Reading Sound gives null while the first entry is chosen, because it is a string
 * and not a soundItem.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace futil {
    /// <summary>
    /// Chooses one sound of a SoundFactory for an event; the first entry means no sound.
    /// </summary>
    public class ucSelectSound : UserControl {
        private ComboBox cbSound;
        private SoundFactory mFactory;

        public ucSelectSound() {
            InitializeComponent();
        }

        private void InitializeComponent() {
            this.cbSound = new ComboBox();
            this.SuspendLayout();
            this.cbSound.Dock = DockStyle.Fill;
            this.cbSound.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSound.Name = "cbSound";
            this.Controls.Add(this.cbSound);
            this.Name = "ucSelectSound";
            this.Size = new Size(265, 29);
            this.ResumeLayout(false);
        }

        public SoundFactory Factory {
            get { return mFactory; }
            set {
                mFactory = value;
                // Clearing first means a null factory leaves the list empty, and the Sound setter
                // then changes nothing.
                cbSound.Items.Clear();
                if (mFactory != null) {
                    cbSound.Items.Add("(없음)");
                    foreach (soundItem item in mFactory.mList) {
                        cbSound.Items.Add(item);
                    }
                    cbSound.SelectedIndex = 0;
                }
            }
        }

        public soundItem Sound {
            get { return cbSound.SelectedItem as soundItem; }
            set {
                if (cbSound.Items.Count > 0) {
                    // A null value, or one not in the list, falls back to the no-sound entry.
                    if (value != null && cbSound.Items.Contains(value)) {
                        cbSound.SelectedItem = value;
                    }
                    else {
                        cbSound.SelectedIndex = 0;
                    }
                }
            }
        }
    }
}
