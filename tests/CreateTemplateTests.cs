/*
 * Drives the Create Template dialog against a signed-in add-in. Each test gets a fresh Word
 * application from CrmHost.SignedIn, opens the dialog through its menu button, fills the form's
 * public controls and clicks its buttons. It then checks the Word document, the files written
 * under the tests' config folder and the template list the CRM server returns. Host.Modal closes
 * the message boxes a click raises and returns their texts in order, so each message assertion
 * compares the exact sequence of boxes shown.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrabeLix.Forms;
using BrabeLix.Properties;
using Xunit;

namespace BrabeLix.Tests
{
    public class CreateTemplateTests
    {
        /// <summary>
        /// Execute returns with the dialog still open, so Host.Open can pick it as the last
        /// CreateTemplate among the open forms.
        /// </summary>
        private static CreateTemplate Open(WordHost.Application word)
        {
            Host.Button(word, Resources.CreateTemplate).Execute();
            return Host.Open<CreateTemplate>();
        }

        /// <summary>
        /// Returns the raw reply to a GET_TEMPLATES request for one module; the tests search it for
        /// a templatename element, where the name appears XML-escaped ('&amp;' as '&amp;amp;').
        /// </summary>
        private static string Templates(string module)
        {
            return AccessCRM.urlAccess(CommonModule._EvdezaCRMUrl + "OfficePluginServlet.do?", "&olAction=GET_TEMPLATES&module=" + module);
        }

        /// <summary>Goes on to the save page, picks an option and names the template.</summary>
        private static void Save(CreateTemplate form, RadioButton option, string name, string extension = ".doc", string description = "A letter")
        {
            // Next moves from the field page to the save page, where option, name, extension and
            // description are then filled; nothing is submitted until the caller clicks
            // ButtonNext2.
            form.ButtonNext1.PerformClick();
            option.Checked = true;
            form.TextBoxTemplateName.Text = name;
            form.ComboBoxExtn.SelectedItem = extension;
            form.TextMessage.Text = description;
        }

        [Fact]
        public void FieldsOfTheChosenSubModuleGoIntoTheDocumentAtTheCaret()
        {
            WordHost.Application word = CrmHost.SignedIn();
            CreateTemplate form = Open(word);

            // The module list is sorted before comparing, so its order is not checked, but Leads
            // must be preselected.
            Assert.Equal(new[] { "Accounts", "Contacts", "Leads", "Potentials" }, form.ComboBoxModule.Items.Cast<string>().OrderBy(m => m));
            Assert.Equal("Leads", form.ComboBoxModule.SelectedItem);
            form.ComboBoxModule.SelectedItem = "Contacts";
            // Choosing Contacts reloads the sub-modules in the order shown, the module itself
            // first, and the fields of that first sub-module, one of them with a non-ASCII name.
            Assert.Equal(new[] { "Contacts", "Accounts", "Users", "Organization" }, form.ComboBoxSubModule.Items.Cast<string>());
            Assert.Equal(new[] { "First Name", "Last Name", "Email", "Mailing City", "Prénom" }, form.ListBoxFields.Items.Cast<string>());
            form.ComboBoxSubModule.SelectedItem = "Organization";
            Assert.Equal(new[] { "Company Name", "Phone", "City" }, form.ListBoxFields.Items.Cast<string>());

            form.ComboBoxSubModule.SelectedItem = "Contacts";
            // Caret 5 falls between "Dear " and ","; both selected fields go in there one after
            // the other, each as a MERGEFIELD named sub-module_field with spaces turned into
            // underscores.
            word.Active.Text = "Dear ,";
            word.Active.Caret = 5;
            form.ListBoxFields.SelectedItems.Add("First Name");
            form.ListBoxFields.SelectedItems.Add("Prénom");
            // Host.Click raises LinkClicked as a real click on the label would.
            Host.Click(form.InsertFieldLabel);
            Assert.Equal("Dear { MERGEFIELD Contacts_First_Name }{ MERGEFIELD Contacts_Prénom },", word.Active.Text);
        }

        [Fact]
        public void UploadSavesTheDocumentAndUploadsItOnceAndNotPastTheSpaceAllowed()
        {
            WordHost.Application word = CrmHost.SignedIn();
            word.Active.Text = "Dear { MERGEFIELD Leads_First_Name },";
            CreateTemplate form = Open(word);
            // A name holding '&' and '#' is saved as .docx; the copy under officeplugin_temp must
            // hold exactly the document text.
            Save(form, form.RadioButtonUpload, "Offer & Terms #2", ".docx");

            Assert.Equal(new[] { Resources.uploadsuccess }, Host.Modal(() => form.ButtonNext2.PerformClick()));
            Assert.Equal(word.Active.Text, File.ReadAllText(Path.Combine(Host.ConfigHome, CommonModule._LogFolder, "officeplugin_temp", "Offer & Terms #2.docx")));
            Assert.Contains("<templatename>Offer &amp; Terms #2.docx</templatename>", Templates("Leads"));
            // A second click with the same name is refused with FilenameExist, so the template is
            // uploaded once.
            Assert.Equal(new[] { Resources.FilenameExist }, Host.Modal(() => form.ButtonNext2.PerformClick()));

            // With 7000 characters the document is too large: FileExceeds is shown and nothing
            // named Huge reaches the server.
            word.Active.Text = new string('x', 7000);
            form.TextBoxTemplateName.Text = "Huge";
            Assert.Equal(new[] { Resources.FileExceeds }, Host.Modal(() => form.ButtonNext2.PerformClick()));
            Assert.DoesNotContain("Huge", Templates("Leads"));
        }

        [Fact]
        public void UploadAndMergeOpensTheMergeFormAfterTheUploadAndMergeAloneWithout()
        {
            WordHost.Application word = CrmHost.SignedIn();
            word.Active.Text = "Hello { MERGEFIELD Leads_Company }";
            CreateTemplate form = Open(word);
            // Upload-and-merge uploads first and then opens MergeForm without a downloaded
            // template, so docToMerge stays null.
            Save(form, form.RadioButtonSaveMerge, "Hello");

            Assert.Equal(new[] { Resources.uploadsuccess }, Host.Modal(() => form.ButtonNext2.PerformClick()));
            Assert.Contains("<templatename>Hello.doc</templatename>", Templates("Leads"));
            Assert.Null(Host.Open<MergeForm>().docToMerge);

            // Merge alone shows no message and uploads nothing; the MergeForm from the step above
            // is still open, which is why two are counted.
            form = Open(word);
            Save(form, form.RadioButtonMerge, "Alone");
            Assert.Empty(Host.Modal(() => form.ButtonNext2.PerformClick()));
            Assert.Equal(2, System.Windows.Forms.Application.OpenForms.OfType<MergeForm>().Count());
            Assert.DoesNotContain("Alone", Templates("Leads"));
        }

        [Fact]
        public void ALongDescriptionStopsAndTheNameRefusesFileNameCharacters()
        {
            WordHost.Application word = CrmHost.SignedIn();
            CreateTemplate form = Open(word);
            // A 51-character description is refused with the Description message before any
            // upload.
            Save(form, form.RadioButtonUpload, "Long", ".doc", new string('d', 51));

            Assert.Equal(new[] { Resources.Description }, Host.Modal(() => form.ButtonNext2.PerformClick()));
            Assert.DoesNotContain("Long", Templates("Leads"));
            // OnKeyPress is protected, so it is invoked by reflection to run the name box's
            // KeyPress handlers; each of the nine characters not allowed in Windows file names
            // must come back Handled, the plain 'a' must not.
            MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char c in "\\/:*?\"<>|a")
            {
                KeyPressEventArgs press = new KeyPressEventArgs(c);
                onKeyPress.Invoke(form.TextBoxTemplateName, new object[] { press });
                Assert.Equal(c != 'a', press.Handled);
            }
        }
    }
}
