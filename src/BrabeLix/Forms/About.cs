/*
 * Shows a fixed-size dialog, set to open centred on its parent, with an image and two labels whose
 * texts are filled from resources when the form loads; the version label also gets the executing
 * assembly's version. The OK button is both the accept and the cancel button, so Enter and Escape
 * both close the dialog with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BrabeLix.Forms
{
    /// <summary>
    /// About shows the add-in's name and version.
    /// </summary>
    public class About : Form
    {
        private IContainer components = null;
        internal PictureBox PictureAboutus;
        internal Label LabelProduct;
        internal Label LabelVersion;
        internal Button ButtonOK;

        public About()
        {
            InitializeComponent();
        }

        private void About_Load(object sender, EventArgs e)
        {
            this.Text = BrabeLix.Properties.Resources.About;
            LabelProduct.Text = BrabeLix.Properties.Resources.EvdezaCRM;
            LabelVersion.Text = BrabeLix.Properties.Resources.Version + " " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.PictureAboutus = new PictureBox();
            this.LabelProduct = new Label();
            this.LabelVersion = new Label();
            this.ButtonOK = new Button();
            ((ISupportInitialize)(this.PictureAboutus)).BeginInit();
            this.SuspendLayout();
            // 
            // PictureAboutus
            // 
            this.PictureAboutus.Image = BrabeLix.Properties.Resources.Aboutus;
            this.PictureAboutus.Location = new Point(12, 12);
            this.PictureAboutus.Name = "PictureAboutus";
            this.PictureAboutus.Size = new Size(64, 64);
            this.PictureAboutus.SizeMode = PictureBoxSizeMode.StretchImage;
            // 
            // LabelProduct
            // 
            this.LabelProduct.Font = new Font("Verdana", 9F, FontStyle.Bold);
            this.LabelProduct.Location = new Point(90, 20);
            this.LabelProduct.Name = "LabelProduct";
            this.LabelProduct.Size = new Size(200, 18);
            // 
            // LabelVersion
            // 
            this.LabelVersion.Location = new Point(90, 46);
            this.LabelVersion.Name = "LabelVersion";
            this.LabelVersion.Size = new Size(200, 18);
            // 
            // ButtonOK
            // 
            this.ButtonOK.DialogResult = DialogResult.OK;
            this.ButtonOK.Location = new Point(221, 86);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new Size(69, 22);
            this.ButtonOK.Text = "OK";
            // 
            // About
            // 
            this.AcceptButton = this.ButtonOK;
            this.CancelButton = this.ButtonOK;
            this.ClientSize = new Size(302, 120);
            this.Controls.Add(this.PictureAboutus);
            this.Controls.Add(this.LabelProduct);
            this.Controls.Add(this.LabelVersion);
            this.Controls.Add(this.ButtonOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.About_Load);
            ((ISupportInitialize)(this.PictureAboutus)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
