using System.Collections.Generic;
using System.Linq;
using System.Resources;
using BrabeLix.Classes;
using BrabeLix.Forms;
using Xunit;

namespace BrabeLix.Tests
{
    /// <summary>
    /// The add-in started in the Word stand-in with its settings pointed at the CRM stand-in
    /// that the test command starts on this machine.
    /// </summary>
    public static class CrmHost
    {
        public const string User = "ada@example.com";
        public const string Password = "secret";
        public static readonly string LicenseNotActive = new ResourceManager("GardaRo.Resource", typeof(AccessCRM).Assembly).GetString("LicenseNotActive");

        public static WordHost.Application Start()
        {
            WordHost.Application word = Host.Start();
            CommonModule.loadAppConf("crmurl", "localhost:8443/crm/");
            CommonModule.loadAppConf("iamurl", "localhost:8443/");
            CommonModule.setAppConf();
            return word;
        }

        /// <summary>
        /// Signs in through the Sign In dialog as a user would; returns the message boxes shown.
        /// </summary>
        public static List<string> SignIn(WordHost.Application word, string user, string password)
        {
            return Host.Modal(() => Host.Button(word, BrabeLix.Properties.Resources.SignIn).Execute(), form =>
            {
                SignInForm signIn = (SignInForm)form;
                signIn.TxtUsername.Text = user;
                signIn.txtPassword.Text = password;
                signIn.ButtonSignIn.PerformClick();
                signIn.Close();
            });
        }

        /// <summary>
        /// The state ButtonSignIn_Click leaves after a passed licence check (the stand-in's
        /// licence check always refuses): a token from a real login, _IsLogin set, modules and
        /// fields loaded, the menu refreshed.
        /// </summary>
        public static WordHost.Application SignedIn()
        {
            WordHost.Application word = Start();
            Assert.True(AccessCRM.loginToCRM(User, Password));
            CommonModule._IsLogin = true;
            CommonModule.moduleTable = ModuleUtil.getModules();
            FieldUtil.getFields(CommonModule.moduleTable);
            AddinLoader.refereshToolBar();
            return word;
        }
    }
}
