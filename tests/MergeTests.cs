/*
 * Tests the merge path. Merge Template lists a module's templates and downloads the picked one,
 * and MergeForm shows records from the lists in ComboBoxCVList, page by page and with search.
 * MergeForm also collects records into a merge list and merges them into the Word document.
 * OpenTemplate drives the template dialog to reach MergeForm, while Move and Records work on the
 * two grids through their first column, which holds each record's name.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrabeLix.Forms;
using BrabeLix.Properties;
using Xunit;

namespace BrabeLix.Tests
{
    public class MergeTests
    {
        /// <summary>Merge Template: picks the module's template and goes on to the merge form.</summary>
        private static MergeForm OpenTemplate(WordHost.Application word, string module, string template)
        {
            // Run under Host.Modal so any message box the button raises is closed; the texts are
            // not checked here.
            Host.Modal(() => Host.Button(word, Resources.MergeTemplate).Execute());
            MergeTemplate form = Host.Open<MergeTemplate>();
            form.ComboBoxModule.SelectedItem = module;
            // In this dialog ListBoxFields holds template names, not fields.
            form.ListBoxFields.SelectedItem = template;
            form.ButtonNext1.PerformClick();
            return Host.Open<MergeForm>();
        }

        private static string[] Records(DataGridView grid)
        {
            // Only cell 0 is read, so rows are told apart by the name in the first column.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
        }

        private static void Move(MergeForm form, params int[] rows)
        {
            // The selection is cleared first so only the given rows move.
            form.DataGridCVRecords.ClearSelection();
            foreach (int row in rows)
            {
                form.DataGridCVRecords.Rows[row].Cells[0].Selected = true;
            }
            form.ButtonMoveToMerge.PerformClick();
        }

        [Fact]
        public void MergeTemplateListsAModulesTemplatesAndDownloadsThePickedOne()
        {
            WordHost.Application word = CrmHost.SignedIn();
            Host.Modal(() => Host.Button(word, Resources.MergeTemplate).Execute());
            MergeTemplate form = Host.Open<MergeTemplate>();

            // Accounts has no templates, so NoTemplates is shown and Next is hidden; Contacts has
            // one and makes Next visible again.
            Assert.Equal(new[] { Resources.NoTemplates }, Host.Modal(() => form.ComboBoxModule.SelectedItem = "Accounts"));
            Assert.False(form.ButtonNext1.Visible);
            form.ComboBoxModule.SelectedItem = "Contacts";
            Assert.Equal(new[] { "Welcome.doc" }, form.ListBoxFields.Items.Cast<string>());
            Assert.True(form.ButtonNext1.Visible);
            Assert.Equal(new[] { Resources.SelectTemplate }, Host.Modal(() => form.ButtonNext1.PerformClick()));

            form.ListBoxFields.SelectedItem = "Welcome.doc";
            // With the CRM URL on port 1 the download fails: one message appears and no MergeForm
            // opens. setAppConf then sets the configured URLs again, so the next click succeeds.
            CommonModule.EvdezaCRMUrl = "localhost:1/crm/";
            Assert.Single(Host.Modal(() => form.ButtonNext1.PerformClick()));
            Assert.Empty(System.Windows.Forms.Application.OpenForms.OfType<MergeForm>());
            CommonModule.setAppConf();
            form.ButtonNext1.PerformClick();
            MergeForm merge = Host.Open<MergeForm>();
            Assert.StartsWith("Dear { MERGEFIELD Contacts_First_Name }", File.ReadAllText(merge.docToMerge));
            // The downloaded template is written under officeplugin_temp with the template's own
            // name.
            Assert.Equal(Path.Combine(Host.ConfigHome, CommonModule._LogFolder, "officeplugin_temp", "Welcome.doc"), new FileInfo(merge.docToMerge).FullName);
        }

        [Fact]
        public void TheMergeFormShowsViewsPagesAndSearchesAndKeepsTheMergeList()
        {
            WordHost.Application word = CrmHost.SignedIn();
            MergeForm form = OpenTemplate(word, "Contacts", "Welcome.doc");

            Assert.Equal(new[] { "All Contacts", "Contacts in Chennai" }, form.ComboBoxCVList.Items.Cast<string>());
            // A page holds 51 rows; the first list has 52 records, so page two shows only the last
            // and Next is disabled there.
            Assert.Equal(51, form.DataGridCVRecords.RowCount);
            Assert.Equal("Amelia Fischer", Records(form.DataGridCVRecords)[0]);
            Assert.True(form.NavigatorMoveNextItem.Enabled);
            Assert.False(form.NavigatorMovePreviousItem.Enabled);
            form.NavigatorMoveNextItem.PerformClick();
            Assert.Equal(new[] { "Zoe Nakamura" }, Records(form.DataGridCVRecords));
            Assert.False(form.NavigatorMoveNextItem.Enabled);
            Assert.True(form.NavigatorMovePreviousItem.Enabled);
            form.NavigatorMovePreviousItem.PerformClick();
            Assert.Equal(51, form.DataGridCVRecords.RowCount);
            Assert.False(form.NavigatorMovePreviousItem.Enabled);

            // Changing the list reloads from page one, here 17 records.
            form.ComboBoxCVList.SelectedItem = "Contacts in Chennai";
            Assert.Equal(17, form.DataGridCVRecords.RowCount);
            Assert.Equal("Chitra Fischer", Records(form.DataGridCVRecords)[0]);
            // Search results are paged the same way: 51 rows, then a single one on page two.
            form.TextBoxSearch.Text = "r";
            form.ButtonSearch.PerformClick();
            Assert.Equal(51, form.DataGridCVRecords.RowCount);
            form.NavigatorMoveNextItem.PerformClick();
            Assert.Equal(new[] { "Zoe Nakamura" }, Records(form.DataGridCVRecords));
            form.NavigatorMovePreviousItem.PerformClick();
            Assert.Equal("Amelia Fischer", Records(form.DataGridCVRecords)[0]);
            // Searching from page two shows the result from page one, so Previous is disabled.
            form.NavigatorMoveNextItem.PerformClick();
            form.TextBoxSearch.Text = "amelia";
            form.ButtonSearch.PerformClick();
            Assert.Equal(new[] { "Amelia Fischer", "Amelia Nakamura" }, Records(form.DataGridCVRecords));
            Assert.False(form.NavigatorMovePreviousItem.Enabled);

            // Rows 1 and 0 are added in grid order, top first; moving row 0 again adds no
            // duplicate.
            Move(form, 1, 0);
            Move(form, 0);
            Assert.Equal(new[] { "Amelia Fischer", "Amelia Nakamura" }, Records(form.DataGridMergeRecords));
            form.DataGridMergeRecords.ClearSelection();
            form.DataGridMergeRecords.Rows[0].Cells[0].Selected = true;
            form.ButtonRemoveSelected.PerformClick();
            Assert.Equal(new[] { "Amelia Nakamura" }, Records(form.DataGridMergeRecords));
            // A removed record moved back is appended at the end of the merge list.
            Move(form, 0);
            Assert.Equal(new[] { "Amelia Nakamura", "Amelia Fischer" }, Records(form.DataGridMergeRecords));
        }

        [Fact]
        public void MergeWritesOneLetterPerRecordFromTheTemplateAndClosesIt()
        {
            WordHost.Application word = CrmHost.SignedIn();
            MergeForm form = OpenTemplate(word, "Contacts", "Welcome.doc");

            // Merging with an empty merge list shows SelectRecord and merges nothing.
            Assert.Equal(new[] { Resources.SelectRecord }, Host.Modal(() => form.ButtonMerge.PerformClick()));
            // Rows 4 and 0 of page one, then row 0 of page two, are collected; the letters come
            // out in merge-list order, grid order within each move.
            Move(form, 4, 0);
            form.NavigatorMoveNextItem.PerformClick();
            Move(form, 0);
            form.ButtonMerge.PerformClick();

            string[] letters = { "Amelia Fischer", "Elena O'Brien, Jr.", "Zoe Nakamura" };
            // Each record yields the template text with its field filled, then a page break '\f'
            // between CRLFs; an apostrophe and a comma in a name pass through unchanged. The
            // downloaded template must no longer be open in Word.
            Assert.Equal(string.Concat(letters.Select(name => "Dear " + name + ",\r\nwelcome to Brabe Works.\r\nAda\r\n\r\n\f\r\n")), word.Active.Text);
            Assert.DoesNotContain(word.Open, d => d.Path == form.docToMerge);
        }

        [Fact]
        public void MergeAloneMergesTheActiveDocument()
        {
            WordHost.Application word = CrmHost.SignedIn();
            // Merge alone on Create Template opens MergeForm on the active document itself,
            // without uploading it.
            word.Active.Text = "To { MERGEFIELD Leads_Company }";
            Host.Button(word, Resources.CreateTemplate).Execute();
            CreateTemplate create = Host.Open<CreateTemplate>();
            create.ButtonNext1.PerformClick();
            create.RadioButtonMerge.Checked = true;
            create.ButtonNext2.PerformClick();
            MergeForm form = Host.Open<MergeForm>();

            Move(form, 1);
            form.ButtonMerge.PerformClick();
            // Row 1 fills the Company field, and the merged text replaces the active document's
            // text.
            Assert.Equal("To Lead Co 2\r\n\f\r\n", word.Active.Text);
            Assert.Equal(2, word.Open.Count);
        }
    }
}
