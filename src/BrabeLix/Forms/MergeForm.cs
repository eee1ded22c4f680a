/*
 * Lets the user pick CRM records from a view or a search and run a Word mail merge over them. On
 * load, the views for the chosen module are fetched from the CRM servlet and fill the combo box,
 * and choosing a view or searching loads one page of records into the left grid. Moved records go
 * to the right grid, and their ids are kept in selectedRecords, which blocks duplicates and is the
 * list the merge uses. The paging fields startindex and currentsearch are shared by search, view
 * change, Next and Previous, so paging repeats the last view or search. Merge joins the ids, hands
 * them to CommonModule, then merges a CSV data source into the active document or into docToMerge.
 */
using System;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace BrabeLix.Forms
{
    public partial class MergeForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Ids of the records in the right grid, read from the hidden id column; it is filled and
        /// emptied together with DataGridMergeRecords rows.
        /// </summary>
        private System.Collections.ArrayList selectedRecords;
        /// <summary>
        /// Maps each view's display name, as shown in ComboBoxCVList, to its cvid.
        /// </summary>
        private System.Collections.Hashtable cvlist;
        private System.Collections.ArrayList recordid;
        /// <summary>
        /// Server-side start position of the page shown in the left grid; it moves in steps of 51,
        /// so pages start at 1, 52, 103 and so on.
        /// </summary>
        private int startindex = 1;
        /// <summary>
        /// The search that the grid shows, kept while paging. Empty means the chosen view.
        /// </summary>
        private string currentsearch = "";
        private bool isFormLoad;
        /// <summary>
        /// Path of a Word document to open and merge; when null the active document is merged
        /// instead.
        /// </summary>
        public string docToMerge;

        public MergeForm()
        {
            InitializeComponent();
        }

        private void MergeForm_Load(object sender, System.EventArgs e)
        {
            // The record list must exist before loadCV, because selecting the first view there
            // loads records at once.
            changeFormProperties();
            NavigatorMoveNextItem.Enabled = true;
            selectedRecords = new ArrayList();
            loadCV(getCV());
        }

        public void changeFormProperties()
        {
            try
            {
                this.Text = Properties.Resources.MergeRecords;
                GroupBoxAvailable.Text = Properties.Resources.AvailableRecords;
                GroupBoxSelected.Text = Properties.Resources.SelectedRecords;
                ButtonMerge.Text = Properties.Resources.merge;
                ButtonCancel.Text = Properties.Resources.Cancel;
                LabelView.Text = Properties.Resources.View;
                // Clears any rows left in the selected-records grid.
                DataGridMergeRecords.RowCount = 0;
            }
            catch (Exception f)
            {
                CommonModule.LogTheMessage(f.ToString(),"changeFormProperties");
            }
        }

        private string getCV()
        {

            string response;
            try
            {
                // The servlet URL is the CRM base URL plus the module, and the GET_CUSTOM_VIEWS
                // action is passed as the second argument.
                StringBuilder sbUrlstring = new StringBuilder(CommonModule._EvdezaCRMUrl);
                sbUrlstring.Append("OfficePluginServlet.do?");
                sbUrlstring.Append("&cvmodule=" + CommonModule.selectedModule);

                response = AccessCRM.urlAccess(sbUrlstring.ToString(),"&olAction=GET_CUSTOM_VIEWS",false);
                return response;
            }
            catch (Exception f)
            {
                CommonModule.LogTheMessage(f.ToString());
                // On failure the empty string goes on to loadCV, where LoadXml throws and logs, so
                // the combo box stays empty.
                response = "";
            }
            return response;
        }
        
        private void loadCV(string cvxml)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(cvxml);
                // Each CVItems node gives a view: its name child is the display text and its cvid
                // attribute the id.
                XmlNodeList nodes = doc.SelectNodes("//CVItems");
                int i;
                string cvdisplayname = "";

                cvlist = new System.Collections.Hashtable();
                for (i = 0; i < nodes.Count; i++)
                {
                    cvdisplayname = nodes.Item(i).SelectSingleNode("name").InnerText;
                    // Hashtable.Add throws on a repeated view name; the catch then logs and the
                    // views after it, and the first-view selection, are skipped.
                    cvlist.Add(cvdisplayname, nodes.Item(i).Attributes.GetNamedItem("cvid").Value);
                    ComboBoxCVList.Items.Add(cvdisplayname);
                }
                
                // Setting the index raises SelectedIndexChanged, which loads the first view's
                // records; with no views this throws and is logged.
                ComboBoxCVList.SelectedIndex = 0;
            }
            catch (Exception f)
            {
                CommonModule.LogTheMessage(f.ToString());
            }
        }

        private void ButtonSearch_Click(object sender, System.EventArgs e)
        {
            // A new search starts at its first page, and Previous is turned off.
            startindex = 1;
            // The search is kept so Next and Previous page through the same search.
            currentsearch = TextBoxSearch.Text;
            // The cvid is still looked up and passed, but loadCVRecords ignores it when the search
            // text is not empty.
            loadCVRecords(ComboBoxCVList.SelectedItem.ToString(), cvlist[ComboBoxCVList.SelectedItem.ToString()].ToString(), currentsearch);
            NavigatorMovePreviousItem.Enabled = false;

        }

        /// <summary>
        /// Fetches one page starting at startindex and fills the left grid with a name in column 0
        /// and the hidden entity id in column 1.
        /// </summary>
        private void loadCVRecords(string cvname, string cvid, string searchstring="", string mode = "next")
        {
            string response = null;
            try
            {
                System.Xml.XmlDocument doc;
                System.Xml.XmlNodeList nodes;
                int i;
                string contactvid = null;

                StringBuilder sbUrlstring = new StringBuilder(CommonModule._EvdezaCRMUrl);
                sbUrlstring.Append("OfficePluginServlet.do?");
                StringBuilder sbInputxml = new StringBuilder();
                sbInputxml.Append("olAction=GET_RECORDS");
                sbInputxml.Append("&module=" + CommonModule.selectedModule);
                sbInputxml.Append("&start_val=" + startindex);
                // A search string replaces the view, so cvid is sent only when there is no search.
                if (!searchstring.Equals(""))
                {
                    // The search text is percent-encoded so characters such as & or spaces cannot
                    // split the query.
                    sbInputxml.Append("&searchString=" + Uri.EscapeDataString(searchstring));
                }
                else
                {
                    sbInputxml.Append("&cvid=" + cvid);
                }

                response = AccessCRM.urlAccess(sbUrlstring.ToString(), sbInputxml.ToString(),false);
                // Contacts and Leads read fullname, Accounts read accountname and Potentials read
                // potential_name; any other module falls back to contactitems with fullname.
                string tagname = "//contactitems";
                string tagvalue = "fullname";
                switch (CommonModule.selectedModule)
                {
                    case "Contacts":
                        tagname = "//contactitems";
                        break;
                    case "Leads":
                        tagname = "//leaditems";
                        break;
                    case "Accounts":
                        tagname = "//accountitems";
                        tagvalue = "accountname";
                        break;
                    case "Potentials":
                        tagname = "//potentialitems";
                        tagvalue = "potential_name";
                        break;
                    default:
                        break;
                }

                doc = new System.Xml.XmlDocument();
                doc.LoadXml(response);
                nodes = doc.SelectNodes(tagname);
                string value;
                recordid = new ArrayList();
                // The grid is cleared and sized to the node count, so rows from the last page
                // never remain.
                DataGridCVRecords.Rows.Clear();
                DataGridCVRecords.RowCount = nodes.Count;
                for (i = 0; i < nodes.Count; i++)
                {
                    contactvid = nodes.Item(i).Attributes.GetNamedItem("entityid").Value;
                    value = nodes.Item(i).SelectSingleNode(tagvalue).InnerText;
                    DataGridCVRecords.Rows[i].Cells[0].Value = value;
                    DataGridCVRecords.Rows[i].Cells[1].Value = contactvid;
                }

                // A page is full at 51 records; fewer means this is the last page, so Next is
                // turned off. For example 51 nodes keeps Next on, 20 turns it off.
                if (nodes.Count < 51)
                {
                    NavigatorMoveNextItem.Enabled = false;
                }
                else
                {
                    NavigatorMoveNextItem.Enabled = true;
                }
            }
            catch (Exception f)
            {
                CommonModule.LogTheMessage(f.ToString(),"loadCVRecords");
                response = "";
            }

        }

        private void ComboBoxCVList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A change of view shows the view from its first page, without the search, and
            // Previous is turned off below.
            if (!isFormLoad)
                startindex = 1;
            isFormLoad = false;
            currentsearch = "";
            loadCVRecords(ComboBoxCVList.SelectedItem.ToString(), cvlist[ComboBoxCVList.SelectedItem.ToString()].ToString());
            NavigatorMovePreviousItem.Enabled = false;
        }

        /// <summary>
        /// Copies the selected left-grid rows to the end of the right grid, skipping records
        /// already chosen.
        /// </summary>
        private void ButtonMoveToMerge_Click(object sender, System.EventArgs e)
        {
            try
            {
                int i = 0;
                int cellindex = 0;
                int mergecount = 0;

                if (DataGridCVRecords.SelectedCells.Count > 0)
                {
                    // New rows are appended after the rows already in the right grid.
                    mergecount = DataGridMergeRecords.RowCount;
                    // Keyed by row index, so rows are appended in grid order whatever order the
                    // cells were selected in.
                    SortedDictionary<int, string> selectedData = new SortedDictionary<int, string>();
                    for (i = 0; i <= DataGridCVRecords.SelectedCells.Count - 1; i++)
                    {
                        Application.DoEvents();

                        cellindex = DataGridCVRecords.SelectedCells[i].RowIndex;
                        // The id check keeps a record out if it was moved before, and also stops a
                        // second selected cell of the same row from adding its key twice.
                        if (selectedRecords.Contains(DataGridCVRecords.Rows[cellindex].Cells[1].Value) == false)
                        {
                            selectedRecords.Add(DataGridCVRecords.Rows[cellindex].Cells[1].Value);

                            // The display name and id are packed as name~id and split back apart
                            // below.
                            selectedData.Add(cellindex, DataGridCVRecords.SelectedCells[i].Value.ToString() + "~" + DataGridCVRecords.Rows[cellindex].Cells[1].Value);
                        }
                    }
                    foreach (KeyValuePair<int, string> cv in selectedData)
                    {
                        Application.DoEvents();
                        // Each pass grows the grid by one row, and mergecount points at that new
                        // last row.
                        DataGridMergeRecords.RowCount = DataGridMergeRecords.RowCount + 1;
                        string[] strparts = cv.Value.Split('~');
                        DataGridMergeRecords.Rows[mergecount].Cells[0].Value = strparts[0];
                        DataGridMergeRecords.Rows[mergecount].Cells[1].Value = strparts[1];

                        mergecount = mergecount + 1;
                    }
                    selectedData = null;
                }
            }
            catch(Exception f)
            {
                CommonModule.LogTheMessage(f.ToString(),"ButtonMoveToMerge_Click","error");
            }

        }

        /// <summary>
        /// Takes the selected rows out of the right grid and drops their ids, so those records can
        /// be moved again later.
        /// </summary>
        private void ButtonRemoveSelected_Click(object sender, System.EventArgs e)
        {
            try
            {
                int i = 0;
                int selcount = DataGridMergeRecords.SelectedCells.Count;
                int cellindex = 0;
                if (selcount > 0)
                {
                    // The selected cells are walked from the last index down to the first.
                    for (i = DataGridMergeRecords.SelectedCells.Count - 1; i >= 0; i += -1)
                    {
                        cellindex = DataGridMergeRecords.SelectedCells[i].RowIndex;
                        // The id is removed before the row, while the row can still be read.
                        selectedRecords.Remove(DataGridMergeRecords.Rows[DataGridMergeRecords.SelectedCells[i].RowIndex].Cells[1].Value);
                        DataGridMergeRecords.Rows.RemoveAt(DataGridMergeRecords.SelectedCells[i].RowIndex);
                    }
                }
            }
            catch (Exception f)
            {
                CommonModule.LogTheMessage(f.ToString(),"ButtonRemoveSelected_Click","error");
            }
        }

        private void NavigatorMoveNextItem_Click(object sender, System.EventArgs e)
        {
            // Moves to the next page of 51, for example from 1 to 52, keeping the current view or
            // search.
            startindex = startindex + 51;
            loadCVRecords(ComboBoxCVList.SelectedItem.ToString(), cvlist[ComboBoxCVList.SelectedItem.ToString()].ToString(), currentsearch);
            NavigatorMovePreviousItem.Enabled = true;

        }

        private void NavigatorMovePreviousItem_Click(object sender, System.EventArgs e)
        {
            // Moves back one page, for example from 52 to 1; at 1 or less Previous is turned off
            // below.
            startindex = startindex - 51;
            loadCVRecords(ComboBoxCVList.SelectedItem.ToString(), cvlist[ComboBoxCVList.SelectedItem.ToString()].ToString(), currentsearch, "previous");
            // Going back means a later page exists, so Next is turned on again.
            NavigatorMoveNextItem.Enabled = true;

            if (startindex <= 1)
            {
                NavigatorMovePreviousItem.Enabled = false;
            }
        }

        /// <summary>
        /// Runs the mail merge for every record in selectedRecords; with none chosen it only shows
        /// a message.
        /// </summary>
        private void ButtonMerge_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (selectedRecords.Count > 0)
                {
                    ButtonMerge.Enabled = true;
                    Microsoft.Office.Interop.Word.Application appWord;
                    Microsoft.Office.Interop.Word.MailMerge mailMerge = null;
                    Microsoft.Office.Interop.Word.Document doc = null;
                    appWord = (Microsoft.Office.Interop.Word.Application)Connect.applicationObject;

                    if (docToMerge == null)
                    {
                        // With no document path the merge runs on the document already open in
                        // Word.
                        doc = appWord.ActiveDocument;
                        mailMerge = doc.MailMerge;
                    }
                    else
                    {
                        object fileName = docToMerge;                     
                        object missing = System.Reflection.Missing.Value;
                        // The given document is opened with defaults for all other options, and is
                        // closed without saving after the merge.
                        doc = appWord.Documents.Open(ref fileName, ref missing, ref missing, ref missing,ref missing, ref missing,
                             ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,ref missing, ref missing, ref missing, ref missing);
                        mailMerge = doc.MailMerge;
                    }
                    

                    // The ids are joined as id1;id2; and passed with the module to the
                    // CommonModule calls before the merge.
                    string id = getselectedIDs();
                    CommonModule.getUserID(id, CommonModule.selectedModule);
                    CommonModule.downloadDataSource(id, CommonModule.selectedModule);

                    // Word alerts are turned off so the merge is not held up by prompts.
                    appWord.DisplayAlerts = Microsoft.Office.Interop.Word.WdAlertLevel.wdAlertsNone;                   
                    mailMerge.MainDocumentType = Microsoft.Office.Interop.Word.WdMailMergeMainDocType.wdNotAMergeDocument;
                    // The merge reads its rows from DataSrc.csv in the officeplugin_temp folder
                    // under the user's application-data log folder.
                    String filepath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + CommonModule._LogFolder + "\\officeplugin_temp\\DataSrc.csv";
                    object missingType = Type.Missing;
                    object confirmConversionsVal = true;
                    object readOnlyVal = false;

                    mailMerge.OpenDataSource(filepath, ref missingType, ref missingType, ref confirmConversionsVal, ref readOnlyVal, ref missingType, ref missingType, ref missingType, ref missingType, 
                         ref missingType, ref missingType, ref missingType, ref missingType,ref missingType, ref missingType);
                    
                    object unused = Type.Missing;
                    mailMerge.Execute(ref unused);
                    // The data source is closed after the merge has run.
                    mailMerge.DataSource.Close();

                    if (docToMerge != null)
                    {
                        object doNotSaveChanges = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
                        object originalFormat = Type.Missing;
                        object routeDocument = System.Reflection.Missing.Value;

                        doc.Close(ref doNotSaveChanges, ref originalFormat, ref routeDocument);
                    }

                }
                else
                {
                    MessageBox.Show(Properties.Resources.SelectRecord, "EvdezaCRM");
                }
            }
            catch (Exception f)
            {
                // Any failure is logged and its message shown to the user.
                CommonModule.LogTheMessage(f.ToString());
                MessageBox.Show(f.Message, "EvdezaCRM");
            }


        }
        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Returns every selected id followed by a semicolon, for example 12;34; for two records,
        /// an empty string for none and null if joining fails.
        /// </summary>
        private string getselectedIDs()
        {
            string returnval = null;
            try
            {

                int i;
                StringBuilder ids = new StringBuilder();
                for (i = 0; i <= selectedRecords.Count - 1; i++)
                {
                    ids.Append(Convert.ToString(selectedRecords[i]) + ";");
                }
                returnval = ids.ToString();
            }
            catch (Exception f)
            {
                returnval = null;
                CommonModule.LogTheMessage(f.ToString());
            }
            return returnval;
        }

        private void DataGridCVRecords_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
       }

        /// <summary>
        /// Move is enabled only while a cell is selected in the left grid.
        /// </summary>
        private void DataGridCVRecords_SelectionChanged(object sender, EventArgs e)
        {
            if (DataGridCVRecords.SelectedCells.Count > 0)
            {
                ButtonMoveToMerge.Enabled = true;
            }
            else
            {
                ButtonMoveToMerge.Enabled = false;
            }
        }

        /// <summary>
        /// Remove is enabled only while a cell is selected in the right grid.
        /// </summary>
        private void DataGridMergeRecords_SelectionChanged(object sender, EventArgs e)
        {
            if (DataGridMergeRecords.SelectedCells.Count > 0)
            {
                ButtonRemoveSelected.Enabled = true;
            }
            else
            {
                ButtonRemoveSelected.Enabled = false;
            }
        }

    }
}
