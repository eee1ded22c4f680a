/*
 * Covers signing in, the licence check, a remembered session, signing out and proxy settings. Most
 * tests go through the Sign In dialog with CrmHost.SignIn and compare the message boxes shown.
 * Because the server's licence check refuses, SignedIn builds the signed-in state directly to test
 * what lies behind it. Settings and tokens survive a Host.Start only when keepSettings is true.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using BrabeLix.Forms;
using BrabeLix.Properties;
using Xunit;

namespace BrabeLix.Tests
{
    public class SignInTests
    {
        [Fact]
        public void EmptyUserNameOrPasswordIsAskedFor()
        {
            WordHost.Application word = CrmHost.Start();

            // Each empty field is tested with the other filled, so each check is reached alone and
            // gives its own message.
            Assert.Equal(new[] { Resources.UserNameMandatory }, CrmHost.SignIn(word, "", "secret"));
            Assert.Equal(new[] { Resources.PasswordMandatory }, CrmHost.SignIn(word, CrmHost.User, ""));
        }

        [Fact]
        public void WrongPasswordUnknownUserAndTwoFactorUserAreRefused()
        {
            WordHost.Application word = CrmHost.Start();

            // Wrong password and unknown user get the same message; a two-factor user gets a
            // different one, and Sign In stays enabled after each.
            Assert.Equal(new[] { Resources.failureLoginMessage }, CrmHost.SignIn(word, CrmHost.User, "wrong"));
            Assert.Equal(new[] { Resources.failureLoginMessage }, CrmHost.SignIn(word, "nobody@example.com", "secret"));
            Assert.Equal(new[] { Resources.TwoFactorAuthentication }, CrmHost.SignIn(word, "bob@example.com", "secret"));
            Assert.True(Host.Button(word, Resources.SignIn).Enabled);
        }

        [Fact]
        public void RightPasswordGetsATokenAndTheLicenceCheckRefuses()
        {
            WordHost.Application word = CrmHost.Start();

            // A correct login stores an access token, but the refused licence check leaves
            // _IsLogin false and the menu as it was before sign-in.
            Assert.Equal(new[] { CrmHost.LicenseNotActive }, CrmHost.SignIn(word, CrmHost.User, CrmHost.Password));
            Assert.False(string.IsNullOrEmpty(CommonModule._EvdezaAccessTicket));
            Assert.False(CommonModule._IsLogin);
            Assert.True(Host.Button(word, Resources.SignIn).Enabled);
            Assert.False(Host.Button(word, Resources.SignOut).Enabled);
        }

        [Fact]
        public void ARememberedSessionIsFoundAtTheNextStartUpAndItsLicenceChecked()
        {
            CrmHost.Start();
            // The token from a direct login is saved with setCredential; a restart that keeps the
            // settings finds it, checks the licence at start-up and shows the refusal, keeping the
            // token without signing in.
            Assert.True(AccessCRM.loginToCRM(CrmHost.User, CrmHost.Password));
            string token = CommonModule._EvdezaAccessTicket;
            new SignInForm().setCredential(CrmHost.User, token);

            Assert.Equal(new[] { CrmHost.LicenseNotActive }, Host.Modal(() => Host.Start(keepSettings: true)));
            Assert.Equal(token, CommonModule._EvdezaAccessTicket);
            Assert.False(CommonModule._IsLogin);
        }

        [Fact]
        public void BehindTheLicenceCheckModulesAndFieldsLoadAndTheMenuOpens()
        {
            WordHost.Application word = CrmHost.SignedIn();

            // moduleTable maps singular keys to module names; the keys are sorted ordinally, so
            // lowercase "potential" comes last.
            Assert.Equal(new[] { "Account", "Contact", "Lead", "Organization", "User", "potential" }, CommonModule.moduleTable.Keys.Cast<string>().OrderBy(k => k, StringComparer.Ordinal));
            Assert.Equal("Contacts", CommonModule.moduleTable["Contact"]);
            XmlDocument fields = new XmlDocument();
            // The fields file has one element per module, named in upper case; a '&' in a field
            // name reads back unescaped.
            fields.Load(Path.Combine(Host.ConfigHome, CommonModule._LogFolder, "officepluginfields.xml"));
            Assert.Equal("First Name", fields.SelectSingleNode("//CONTACT/COLUMNNAME").InnerText);
            Assert.Equal("Company Name", fields.SelectSingleNode("//ORGANIZATION/COLUMNNAME").InnerText);
            Assert.Equal("Terms & Conditions", fields.SelectSingleNode("//ACCOUNT/COLUMNNAME[last()]").InnerText);
            // Behind the check only Sign In is disabled.
            Assert.Equal(new[] { false, true, true, true, true, true }, Host.Menu(word).Controls.Items.Select(c => c.Enabled));
        }

        [Fact]
        public void SignOutRevokesTheTokenForgetsItAndResetsTheMenu()
        {
            WordHost.Application word = CrmHost.SignedIn();
            string token = CommonModule._EvdezaAccessTicket;
            new SignInForm().setCredential(CrmHost.User, token);

            // Sign Out shows loggedOut, clears the stored token and returns the menu to its
            // start-up state.
            Assert.Equal(new[] { Resources.loggedOut }, Host.Modal(() => Host.Button(word, Resources.SignOut).Execute()));
            Assert.Equal("", CommonModule.getAuthToken());
            Assert.Equal(new[] { true, false, false, false, true, true }, Host.Menu(word).Controls.Items.Select(c => c.Enabled));
            // Restoring the old token shows the server no longer accepts it: the licence check
            // returns false and its message contains 401.
            CommonModule._EvdezaAccessTicket = token;
            Assert.Contains("401", Host.Modal(() => Assert.False(AccessCRM.licenseCheck())).Single());
        }

        [Fact]
        public void TheProxySettingsLinkOpensProxySettings()
        {
            WordHost.Application word = CrmHost.Start();
            string opened = null;

            // The answer runs from the dialog's message loop, so the form the link opens is caught
            // by the same Host.Modal and handled in the else branch.
            Host.Modal(() => Host.Button(word, Resources.SignIn).Execute(), form =>
            {
                if (form is SignInForm)
                {
                    Host.Click(((SignInForm)form).LabelProxySettings);
                    form.Close();
                }
                else
                {
                    opened = form.GetType().Name;
                    form.Close();
                }
            });
            Assert.Equal("ProxySettings", opened);
        }

        [Fact]
        public void ASavedProxyIsShownAndUsedAndAClearedOneIsNot()
        {
            CrmHost.Start();

            // A password holding '|' must read back whole, and SetProxy builds an http proxy from
            // host and port with the saved credentials.
            SaveProxy(true);
            ProxySettings reopened = new ProxySettings();
            reopened.Show();
            Assert.True(reopened.CheckBoxEnableProxy.Checked);
            Assert.Equal(new[] { "proxy.example", "8080", "pat", "p|w", "corp" }, new[] { reopened.TextBoxHost.Text, reopened.TextBoxPort.Text, reopened.TextBoxUsername.Text, reopened.TextBoxPassword.Text, reopened.TextDomain.Text });
            reopened.Close();
            AccessCRM.SetProxy();
            Assert.Equal(new Uri("http://proxy.example:8080/"), AccessCRM.MyProxy.Address);
            NetworkCredential credential = (NetworkCredential)AccessCRM.MyProxy.Credentials;
            Assert.Equal(new[] { "pat", "p|w", "corp" }, new[] { credential.UserName, credential.Password, credential.Domain });

            // Saved with the box cleared and restarted with the settings kept, SetProxy leaves
            // MyProxy null.
            SaveProxy(false);
            Host.Start(keepSettings: true);
            AccessCRM.SetProxy();
            Assert.Null(AccessCRM.MyProxy);
        }

        /// <summary>
        /// Every field is filled whatever enabled is, so the disabled case shows the checkbox alone
        /// decides whether a proxy is used.
        /// </summary>
        private static void SaveProxy(bool enabled)
        {
            ProxySettings form = new ProxySettings();
            form.Show();
            form.CheckBoxEnableProxy.Checked = enabled;
            form.TextBoxHost.Text = "proxy.example";
            form.TextBoxPort.Text = "8080";
            form.TextBoxUsername.Text = "pat";
            form.TextBoxPassword.Text = "p|w";
            form.TextDomain.Text = "corp";
            form.saveButton.PerformClick();
        }
    }
}
