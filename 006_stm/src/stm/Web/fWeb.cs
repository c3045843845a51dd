/*
 * Form that fills itself with a browser control and, when it loads, applies the shared header
 * design and opens the page at mUrl.
 */
using System;
using System.Windows.Forms;
using stm;

namespace stm.Web
{
    public partial class fWeb : Form
    {
        public string mUrl;        
        public fWeb()
        {
            InitializeComponent();
        }

        public fWeb(string url)
        {
            mUrl= url;
            InitializeComponent();
        }


        private void fWeb_Load(object sender, EventArgs e)
        {
            DesignHelper.loadHeaderDesign(this, Text);
            // Throws if mUrl is null or not an absolute URI, as when the parameterless constructor
            // was used and mUrl was never set.
            webBrowser.Url = new Uri(mUrl);
        }
    }
}
