/*
 * A Windows Forms dialog for editing the proxy host, port, username, password and domain, kept as
 * one encrypted string in the application settings through CommonModule. On load it puts resource
 * text on the controls, then decrypts the stored string, splits it on '|' and unescapes each field
 * into its text box. On save it escapes and joins the fields, encrypts the result with the same
 * arguments and writes it back. Unchecking the box stores an empty string instead. Errors on both
 * paths are logged, not shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace BrabeLix.Forms
{
    /// <summary>
    /// ProxySettings is used to store the proxy settings
    /// through which the program accesses the Internet.
    /// </summary>
    public class ProxySettings : Form
    {
        /// <summary>
        /// Read once by ProxySettings_Load, so the caller must set it before the form is shown;
        /// when true, the alert label shows the validproxysettings text in red.
        /// </summary>
        public bool notValid = false;

        private IContainer components = null;
        internal Label LabelUpdateAlert;
        internal TextBox TextDomain;
        internal Label LabeDomain;
        internal Button ButtonCancel;
        internal Button saveButton;
        internal TextBox TextBoxUsername;
        internal Label LblPassword;
        internal Label LblUsername;
        internal Label LblPort;
        internal Label LblHost;
        internal CheckBox CheckBoxEnableProxy;
        internal TextBox TextBoxPort;
        internal TextBox TextBoxPassword;
        internal TextBox TextBoxHost;

        public ProxySettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Method for loading form controls
        /// </summary>
        /// <param name="sender">reference parameter</param>
        /// <param name="e">value parameter</param>
        private void ProxySettings_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs first because it sets the alert label's text, which the notValid branch
                // below then replaces.
                changeForm();
                if (notValid)
                {
                    LabelUpdateAlert.ForeColor = Color.Red ;
                    LabelUpdateAlert.Text = BrabeLix.Properties.Resources.validproxysettings;
                    LabelUpdateAlert.Visible = true;
                }
                
                /*
                 * Call the setAppConf() method of the CommonModule base Class here to 
                 * load the setting of the .config file in the appSettings property
                 */
                CommonModule.setAppConf();
                // An empty value is what saveButton_Click writes when the proxy is off, so the
                // controls keep their designer defaults: unchecked and blank.
                if (!CommonModule.ProxySetting.Equals(""))
                {
                    /*
                     * Call the Decrypt() method of the Crypt class to 
                     * decrypt the data stored in the config file by user
                     */
                    Crypt objCrypto = new Crypt();
                    // These arguments must match the Encrypt call in saveButton_Click exactly, or
                    // the stored value cannot be read back; any exception goes to the catch and is
                    // logged.
                    string proxySetting = objCrypto.Decrypt(CommonModule.ProxySetting, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "SHA1", 3, "IV16_PLACEHOLDER", 256);
                    char[] charArray;
                    string[] arrayString;
                    charArray = new char[] { '|' };
                    // The saved layout is "True|host|user|password|port|domain|". The trailing '|'
                    // yields an empty seventh element. Each value is saved escaped and unescaped
                    // here.
                    arrayString = proxySetting.Split(charArray);

                    // "True" is the text that bool produces on save. If fewer than six fields are
                    // present, indexing throws IndexOutOfRangeException into the catch, which can
                    // leave the form partly filled.
                    if (arrayString[0].Equals("True"))
                    {
                        CheckBoxEnableProxy.Checked = true;
                        TextBoxHost.Text = Uri.UnescapeDataString(arrayString[1]);
                        TextBoxUsername.Text = Uri.UnescapeDataString(arrayString[2]);
                        TextBoxPassword.Text = Uri.UnescapeDataString(arrayString[3]);
                        TextBoxPort.Text = Uri.UnescapeDataString(arrayString[4]);
                        TextDomain.Text = Uri.UnescapeDataString(arrayString[5]);
                    }

                }
            }
            catch (Exception ex)
            {
                /*
                 * Call the LogTheMessage() method of the CommonModule base class to store
                 * the error messages in the text file for debugging
                 */
                CommonModule.LogTheMessage(ex.ToString(),"","info","");
            }
         
        }
        /// <summary>
        /// Method for closing the opened form
        /// </summary>
        /// <param name="sender">reference parameter</param>
        /// <param name="e">value parameter</param>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is also Cancel, so a modal caller sees a cancel result;
            // nothing is saved.
            Close();
        }
        //to load form controls with values from resource
        private void changeForm()
        {
            // Replaces the designer's fixed English text with resource strings, so the shown
            // language follows the resources.
            this.Text = BrabeLix.Properties.Resources.ProxySettings;
            CheckBoxEnableProxy.Text = BrabeLix.Properties.Resources.Enableproxy;
            LabeDomain.Text = BrabeLix.Properties.Resources.Domain;
            LblHost.Text = BrabeLix.Properties.Resources.Host;
            LblPassword.Text = BrabeLix.Properties.Resources.Password;
            LblPort.Text = BrabeLix.Properties.Resources.port;
            LblUsername.Text = BrabeLix.Properties.Resources.ProxyUsername;
            LabelUpdateAlert.Text = BrabeLix.Properties.Resources.UpdatedSuccessfully;
            saveButton.Text = BrabeLix.Properties.Resources.Save;
            ButtonCancel.Text = BrabeLix.Properties.Resources.cancelbutton;
        }

        /// <summary>
        /// Method to save the proxy settings in the config file
        /// </summary>
        /// <param name="sender">reference parameter</param>
        /// <param name="e">value parameter</param>
        private void saveButton_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                string objReturn = null;
                Crypt objCrypto = new Crypt();
                if (CheckBoxEnableProxy.Checked)
                {
                    // Checked is always true inside this branch, so the first field is "True". For
                    // example, host "a|b" and port 8080 give "True|a%7Cb|user|pass|8080|dom|".
                    sb.Append(CheckBoxEnableProxy.Checked + "|");
                    // Each value is escaped, so a '|' in it can't be taken for a separator.
                    sb.Append(Uri.EscapeDataString(TextBoxHost.Text) + "|");
                    sb.Append(Uri.EscapeDataString(TextBoxUsername.Text) + "|");
                    sb.Append(Uri.EscapeDataString(TextBoxPassword.Text) + "|");
                    sb.Append(Uri.EscapeDataString(TextBoxPort.Text) + "|");
                    sb.Append(Uri.EscapeDataString(TextDomain.Text) + "|");
                    /*
                     * Call the Encrypt() method of the Crypt class to 
                     * Encrypt the data stored in the config file by user
                     */
                    objReturn = objCrypto.Encrypt(sb.ToString(), "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "SHA1", 3, "IV16_PLACEHOLDER", 256);

                    // Stores the encrypted string under the "ProxySettings" key, then calls
                    // setAppConf, which Load also calls before reading CommonModule.ProxySetting.
                    CommonModule.loadAppConf("ProxySettings", objReturn);
                    CommonModule.setAppConf();


                }
                else
                {
                    // The empty string is the value Load treats as proxy disabled, so the fields
                    // are not kept.
                    objReturn = "";

                    CommonModule.loadAppConf("ProxySettings", objReturn);

                }
                LabelUpdateAlert.ForeColor = Color.Green;
                LabelUpdateAlert.Text = BrabeLix.Properties.Resources.UpdatedSuccessfully;
                LabelUpdateAlert.Visible = true;
                // DoEvents lets the label repaint before the one-second Sleep blocks the UI
                // thread; without it, the message could be hidden again before it is ever drawn.
                Application.DoEvents();
                System.Threading.Thread.Sleep(1000);
                LabelUpdateAlert.Visible = false;
            }
            catch (Exception ex)
            {
                CommonModule.LogTheMessage(ex.ToString(), "Proxy Saving", "error","");
            }
            // Runs whether or not the save succeeded; a failure is only logged, so the user gets
            // no error message.
            Close();
        }

        /// <summary>
        /// Frees the designer container when disposing is true, then lets the base Form free its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires the Click and Load handlers. The password box
        /// masks its input, and the Text values set here are replaced by changeForm on Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProxySettings));
            this.LabelUpdateAlert = new Label();
            this.TextDomain = new TextBox();
            this.LabeDomain = new Label();
            this.ButtonCancel = new Button();
            this.saveButton = new Button();
            this.TextBoxUsername = new TextBox();
            this.LblPassword = new Label();
            this.LblUsername = new Label();
            this.LblPort = new Label();
            this.LblHost = new Label();
            this.CheckBoxEnableProxy = new CheckBox();
            this.TextBoxPort = new TextBox();
            this.TextBoxPassword = new TextBox();
            this.TextBoxHost = new TextBox();
            this.SuspendLayout();
            // 
            // LabelUpdateAlert
            // 
            this.LabelUpdateAlert.AutoSize = true;
            this.LabelUpdateAlert.BackColor = Color.Transparent;
            this.LabelUpdateAlert.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.LabelUpdateAlert.ForeColor = Color.Green;
            this.LabelUpdateAlert.ImeMode = ImeMode.NoControl;
            this.LabelUpdateAlert.Location = new Point(178, 4);
            this.LabelUpdateAlert.Name = "LabelUpdateAlert";
            this.LabelUpdateAlert.Size = new Size(146, 13);
            this.LabelUpdateAlert.TabIndex = 54;
            this.LabelUpdateAlert.Text = "Updated Successfully";
            this.LabelUpdateAlert.Visible = false;
            // 
            // TextDomain
            // 
            this.TextDomain.BorderStyle = BorderStyle.FixedSingle;
            this.TextDomain.Location = new Point(60, 110);
            this.TextDomain.Name = "TextDomain";
            this.TextDomain.ShortcutsEnabled = false;
            this.TextDomain.Size = new Size(100, 20);
            this.TextDomain.TabIndex = 52;
            // 
            // LabeDomain
            // 
            this.LabeDomain.Location = new Point(1, 113);
            this.LabeDomain.Name = "LabeDomain";
            this.LabeDomain.Size = new Size(76, 18);
            this.LabeDomain.TabIndex = 53;
            this.LabeDomain.Text = "Domain";
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.BackColor = SystemColors.Highlight;
            this.ButtonCancel.Cursor = Cursors.Hand;
            this.ButtonCancel.DialogResult = DialogResult.Cancel;
            this.ButtonCancel.FlatStyle = FlatStyle.Popup;
            this.ButtonCancel.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.ButtonCancel.ForeColor = Color.Transparent;
            this.ButtonCancel.Location = new Point(268, 116);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new Size(69, 22);
            this.ButtonCancel.TabIndex = 47;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new EventHandler(this.ButtonCancel_Click);
            // 
            // saveButton
            // 
            this.saveButton.BackColor = SystemColors.Highlight;
            this.saveButton.Cursor = Cursors.Hand;
            this.saveButton.FlatStyle = FlatStyle.Popup;
            this.saveButton.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.saveButton.ForeColor = Color.Transparent;
            this.saveButton.Location = new Point(198, 116);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(69, 22);
            this.saveButton.TabIndex = 46;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            // 
            // TextBoxUsername
            // 
            this.TextBoxUsername.BorderStyle = BorderStyle.FixedSingle;
            this.TextBoxUsername.Location = new Point(60, 76);
            this.TextBoxUsername.Name = "TextBoxUsername";
            this.TextBoxUsername.ShortcutsEnabled = false;
            this.TextBoxUsername.Size = new Size(100, 20);
            this.TextBoxUsername.TabIndex = 44;
            // 
            // LblPassword
            // 
            this.LblPassword.Location = new Point(178, 78);
            this.LblPassword.Name = "LblPassword";
            this.LblPassword.Size = new Size(54, 18);
            this.LblPassword.TabIndex = 51;
            this.LblPassword.Text = "Password";
            // 
            // LblUsername
            // 
            this.LblUsername.Location = new Point(1, 79);
            this.LblUsername.Name = "LblUsername";
            this.LblUsername.Size = new Size(76, 18);
            this.LblUsername.TabIndex = 50;
            this.LblUsername.Text = "Username";
            // 
            // LblPort
            // 
            this.LblPort.Location = new Point(178, 42);
            this.LblPort.Name = "LblPort";
            this.LblPort.Size = new Size(47, 18);
            this.LblPort.TabIndex = 49;
            this.LblPort.Text = "Port";
            // 
            // LblHost
            // 
            this.LblHost.Location = new Point(1, 43);
            this.LblHost.Name = "LblHost";
            this.LblHost.Size = new Size(53, 18);
            this.LblHost.TabIndex = 48;
            this.LblHost.Text = "Host";
            // 
            // CheckBoxEnableProxy
            // 
            this.CheckBoxEnableProxy.Location = new Point(4, 4);
            this.CheckBoxEnableProxy.Name = "CheckBoxEnableProxy";
            this.CheckBoxEnableProxy.Size = new Size(168, 18);
            this.CheckBoxEnableProxy.TabIndex = 41;
            this.CheckBoxEnableProxy.Text = "Enable proxy authentication";
            this.CheckBoxEnableProxy.UseVisualStyleBackColor = true;
            // 
            // TextBoxPort
            // 
            this.TextBoxPort.BorderStyle = BorderStyle.FixedSingle;
            this.TextBoxPort.Location = new Point(238, 37);
            this.TextBoxPort.Name = "TextBoxPort";
            this.TextBoxPort.Size = new Size(29, 20);
            this.TextBoxPort.TabIndex = 43;
            // 
            // TextBoxPassword
            // 
            this.TextBoxPassword.BorderStyle = BorderStyle.FixedSingle;
            this.TextBoxPassword.Location = new Point(238, 75);
            this.TextBoxPassword.Name = "TextBoxPassword";
            this.TextBoxPassword.Size = new Size(100, 20);
            this.TextBoxPassword.TabIndex = 45;
            this.TextBoxPassword.UseSystemPasswordChar = true;
            // 
            // TextBoxHost
            // 
            this.TextBoxHost.BorderStyle = BorderStyle.FixedSingle;
            this.TextBoxHost.Location = new Point(60, 40);
            this.TextBoxHost.Name = "TextBoxHost";
            this.TextBoxHost.Size = new Size(100, 20);
            this.TextBoxHost.TabIndex = 42;
            // 
            // ProxySettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(339, 142);
            this.Controls.Add(this.LabelUpdateAlert);
            this.Controls.Add(this.TextDomain);
            this.Controls.Add(this.LabeDomain);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.TextBoxUsername);
            this.Controls.Add(this.LblPassword);
            this.Controls.Add(this.LblUsername);
            this.Controls.Add(this.LblPort);
            this.Controls.Add(this.LblHost);
            this.Controls.Add(this.CheckBoxEnableProxy);
            this.Controls.Add(this.TextBoxPort);
            this.Controls.Add(this.TextBoxPassword);
            this.Controls.Add(this.TextBoxHost);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProxySettings";
            this.Text = "ProxySettings";
            this.Load += new EventHandler(this.ProxySettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
