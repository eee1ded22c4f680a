/*
 * Checks the state a fresh Host.Start leaves and that About opens its dialog.
 */
using System.IO;
using System.Linq;
using System.Xml;
using BrabeLix.Properties;
using Xunit;

namespace BrabeLix.Tests
{
    public class StartUpTests
    {
        [Fact]
        public void StartUpPutsTheMenuWithOnlySignInEnabledAndWritesDefaultSettings()
        {
            // The single popup holds six items in this order; before sign-in only Sign In, Help
            // and About are enabled, and a settings file with a default CRM address and location
            // is written.
            WordHost.Application word = Host.Start();

            WordHost.Popup menu = Host.Menu(word);
            Assert.Equal("EvdezaCRM", menu.Caption);
            Assert.Equal(new[] { Resources.SignIn, Resources.SignOut, Resources.CreateTemplate, Resources.MergeTemplate, Resources.Help, Resources.About }, menu.Controls.Items.Select(c => c.Caption));
            Assert.Equal(new[] { true, false, false, false, true, true }, menu.Controls.Items.Select(c => c.Enabled));
            XmlDocument settings = new XmlDocument();
            settings.Load(Host.Settings);
            Assert.Equal("crm.evdeza.com/crm/", settings.DocumentElement.SelectSingleNode("crmurl").InnerText);
            Assert.Equal("us", settings.DocumentElement.SelectSingleNode("location").InnerText);
        }

        [Fact]
        public void AboutShowsTheAboutDialog()
        {
            WordHost.Application word = Host.Start();

            // About opens a form that is not a message box, so Host.Modal closes it and keeps its
            // type name.
            Assert.Equal(new[] { "About" }, Host.Modal(() => Host.Button(word, Resources.About).Execute()));
        }
    }
}
