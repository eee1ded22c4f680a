using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WordHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrabeLix.Tests
{
    /// <summary>
    /// Starts the add-in in the Word stand-in as Word does, with the add-in's ApplicationData in
    /// a folder of the tests' own, and answers the modal dialogs it opens.
    /// </summary>
    public static class Host
    {
        public static readonly string ConfigHome = Path.Combine(Path.GetTempPath(), "brabelix-tests");

        public static string Settings { get { return Path.Combine(ConfigHome, CommonModule._LogFolder, "OfficePluginConf.xml"); } }

        /// <summary>A fresh start: no settings file, nobody signed in.</summary>
        public static WordHost.Application Start(bool keepSettings = false)
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigHome);
            Assert.StartsWith(ConfigHome, Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
            if (!keepSettings && Directory.Exists(ConfigHome))
            {
                Directory.Delete(ConfigHome, true);
            }
            foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
            CommonModule._IsLogin = false;
            CommonModule._EvdezaAccessTicket = null;
            WordHost.Application word = new WordHost.Application();
            Program.Connect(word);
            return word;
        }

        /// <summary>The last form of that type that is open.</summary>
        public static T Open<T>() where T : Form
        {
            return System.Windows.Forms.Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>Clicks a link label as the user does.</summary>
        public static void Click(LinkLabel link)
        {
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(null) });
        }

        public static Popup Menu(WordHost.Application word)
        {
            return word.CommandBars.Items.SelectMany(b => b.Controls.Items).OfType<Popup>().Single();
        }

        public static WordHost.Button Button(WordHost.Application word, string caption)
        {
            return Menu(word).Controls.Items.OfType<WordHost.Button>().Single(b => b.Caption == caption);
        }

        /// <summary>
        /// Runs act, and from a WinForms timer answers each form it opens: a message box is
        /// closed and its text kept; any other form goes to answer, or is closed and its type
        /// name kept. Returns what was kept, in order.
        /// </summary>
        public static List<string> Modal(Action act, Action<Form> answer = null)
        {
            HashSet<Form> seen = new HashSet<Form>(System.Windows.Forms.Application.OpenForms.Cast<Form>());
            List<string> shown = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Visible && !seen.Contains(f)).ToList())
                {
                    seen.Add(form);
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null || answer == null)
                    {
                        shown.Add(text != null ? (string)text.GetValue(form) : form.GetType().Name);
                        form.Close();
                    }
                    else
                    {
                        // Answered from the form's message loop, not from this tick, so that the
                        // timer goes on ticking (and answering) while the answer runs.
                        form.BeginInvoke(answer, form);
                    }
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }
    }
}
