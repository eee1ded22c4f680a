/*
 * Runs the sign-in dialog. The Login button checks both fields, then calls AccessCRM.loginToCRM
 * and AccessCRM.licenseCheck. Only after both succeed does it set CommonModule._IsLogin, show a
 * success note, optionally save the user name and token to the plugin configuration file, and load
 * the CRM modules and their fields. If no modules come back, the session is signed out and the
 * flag reset, yet the dialog still closes. BuildName is read by AccessCRM to choose endpoints and
 * header formats, and the labels get localized resource text when the form loads.
 */
using System;
using System.Windows.Forms;

using BrabeLix.Classes;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Resources;
using System.Xml;

namespace BrabeLix.Forms
{
    public partial class SignInForm : Form
    {
        /// <summary>
        /// Shared by every instance and read by AccessCRM. The value "crm" does not contain
        /// "PlatForm", so the standard endpoints are used unless this is changed.
        /// </summary>
        public static string BuildName = "crm";

        public SignInForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If validation, login or the license check fails, the dialog stays open so the user can
        /// try again. Each step shows its own message.
        /// </summary>
        private void ButtonSignIn_Click(object sender, EventArgs e)
        {
            try
            {
                if (validateInput())
                {
                    bool isValid = false;
                    isValid = AccessCRM.loginToCRM(TxtUsername.Text, txtPassword.Text);
                    if (isValid)
                    {
                        bool licenseResult = false;
                        licenseResult = AccessCRM.licenseCheck();
                        CommonModule.LogTheMessage("licenseResult:" + licenseResult.ToString(), "ButtonSignIn_Click", "info", "");

                        if (licenseResult == true)
                        {
                            CommonModule._IsLogin = true;

                            CommonModule.LogTheMessage("_IsLogin:" + CommonModule._IsLogin.ToString(), "ButtonSignIn_Click", "info", "");
                            LabelSuccess.Text = Properties.Resources.LoginSuccess;
                            LabelSuccess.Visible = true;
                            // DoEvents lets the success label paint before the one-second pause
                            // blocks the UI thread.
                            Application.DoEvents();
                            Thread.Sleep(1000);
                            CommonModule.DeleteTempFiles();
                            if (checkRemember.Checked)
                            {
                                // The token is saved, not the password, so a remembered login can
                                // be revoked on the server.
                                setCredential(TxtUsername.Text, CommonModule._EvdezaAccessTicket);
                               
                            }

                            CommonModule.moduleTable = ModuleUtil.getModules();
                            CommonModule.LogTheMessage("CommonModule.moduleTable.Keys.Count:" + CommonModule.moduleTable.Keys.Count.ToString(), "", "info", "");
                            // An account with no modules cannot be used here, so the token just
                            // issued is deleted and the login state cleared.
                            if (CommonModule.moduleTable.Keys.Count > 0)
                            {
                                CommonModule.LogTheMessage("CommonModule.moduleTable.Keys.Count > 0", "ButtonSignIn_Click", "info", "");
                                FieldUtil.getFields(CommonModule.moduleTable);
                                AddinLoader.refereshToolBar();
                            }
                            else
                            {
                                AccessCRM.logout();
                                CommonModule._EvdezaAccessTicket = null;
                                CommonModule._IsLogin = false;
                            }

                            Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonModule.LogTheMessage(ex.ToString(), "ButtonSignIn_Click", "info", "");
                // A failure after the login flag was set leaves the user signed out, and says so.
                CommonModule._IsLogin = false;
                MessageBox.Show(ex.Message, Properties.Resources.EvdezaCRM);
            }
        }

        /// <summary>
        /// Shows at most one message, because the password is checked only when the user name is
        /// filled in. Returns true when both fields are non-empty.
        /// </summary>
        private bool validateInput()
        {
            bool isValidate = true;
            try
            {
                String mandatoryErrorMessage = "";

                if (TxtUsername.Text.Equals(""))
                {
                    mandatoryErrorMessage = Properties.Resources.UserNameMandatory;
                }
                if (mandatoryErrorMessage.Equals("") & txtPassword.Text.Equals(""))
                {
                    mandatoryErrorMessage = Properties.Resources.PasswordMandatory;
                }

                if (!mandatoryErrorMessage.Equals(""))
                {
                    MessageBox.Show(mandatoryErrorMessage, Properties.Resources.EvdezaCRM);
                    isValidate = false;
                }
                else
                {
                    isValidate = true;
                }
            }
            catch (Exception e)
            {
                CommonModule.LogTheMessage(e.ToString(), "", "info", "");
            }
            return isValidate;


        }

        /// <summary>
        /// Rewrites the logindtls element of OfficePluginConf.xml in the user's application-data
        /// folder. Any earlier element is removed first, so only one saved login exists. Both
        /// values are encrypted before they are written. A missing or unreadable file throws on
        /// Load, and the exception is logged with nothing saved.
        /// </summary>
        public void setCredential(String username, String authtoken)
        {
            try
            {
                
                Crypt crypt = new Crypt();
                XmlDocument configDoc = new XmlDocument();
                XmlElement root = null;
                XmlNode logindtls = null;

                String configFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\" + CommonModule._LogFolder + @"\OfficePluginConf.xml";

                configDoc.Load(configFilePath);
                root = configDoc.DocumentElement;
                logindtls = root.SelectSingleNode("logindtls");

                if (logindtls != null)
                    root.RemoveChild(logindtls);


                logindtls = XMLUtil.AddChild(configDoc, root, "logindtls", "");

                username = crypt.Encrypt(username, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "SHA1", 3, "IV_PLACEHOLDER16", 256);
                authtoken = crypt.Encrypt(authtoken, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "SHA1", 3, "IV_PLACEHOLDER16", 256);


                XMLUtil.AddAttrib(configDoc, logindtls, "type", "1");
                XMLUtil.AddChild(configDoc, logindtls, "uid", username);
                XMLUtil.AddChild(configDoc, logindtls, "authtoken", authtoken);
                configDoc.Save(configFilePath);


            }
            catch (Exception e)
            {
                CommonModule.LogTheMessage(e.ToString(), "", "info", "");
            }
        }

        /// <summary>
        /// Opened modally here, unlike the window loginToCRM opens without blocking after a
        /// proxy-authentication failure.
        /// </summary>
        private void LabelProxySettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProxySettings proxySettings = new ProxySettings();
            proxySettings.ShowDialog();
        }

        private void SignInForm_Load(object sender, EventArgs e)
        {
            try
            {
                loadLangResource();
            }
            catch (Exception ex)
            {
                CommonModule.LogTheMessage(ex.ToString(), "", "info", "");
                
            }
        }

        /// <summary>
        /// Replaces the designer's fixed English text with resource strings. If an assignment
        /// throws, the text already set is kept and the error is logged.
        /// </summary>
        private void loadLangResource()
        {
            try
            {
                this.Text = Properties.Resources.SignInFormTitle;
                this.ButtonSignIn.Text = Properties.Resources.SignIn;
                this.ButtonClose.Text = Properties.Resources.Cancel;
                LabelUsername.Text = Properties.Resources.Username;
                LabelPassword.Text = Properties.Resources.Password;
                checkRemember.Text = Properties.Resources.RememberMe;
                LabelInfo.Text = Properties.Resources.LoginInfo;
            }
            catch (Exception e)
            {
                CommonModule.LogTheMessage(e.ToString(), "loadLangResource", "info", "");
            }
        }
    }
}
