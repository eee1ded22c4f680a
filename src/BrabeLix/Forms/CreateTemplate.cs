/*
 * A two-step wizard that builds a mail-merge template in the active Word document and then merges,
 * uploads, or does both. On the first panel the module combo fills the sub-module combo, and the
 * sub-module choice loads field names from an XML file under the application data folder; selected
 * fields are inserted into Word as merge fields. Next hides that panel, shows the second and moves
 * the one Cancel button across, and Back does the reverse. On the second panel the checked option
 * decides whether the form opens MergeForm directly, or saves the document through TemplateUtil
 * and posts it to the CRM server, then reacts to marker text in the reply. The chosen module is
 * kept in CommonModule.selectedModule, which the upload URL reads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Resources;
using Microsoft.Office.Interop.Word;

namespace BrabeLix.Forms
{
    public partial class CreateTemplate : Form
    {
        /// <summary>
        /// Only builds the controls and wires their events; texts, sizes and list contents are
        /// applied later by the Load handler.
        /// </summary>
        public CreateTemplate()
        {           
            InitializeComponent();
        }
        private void CreateTemplate_Load(object sender, EventArgs e)
        {
            changeFormProperties();
            CommonModule.deleteMergeFiles();
        }
        public void changeFormProperties()
        {
            try
            {
                // The designer lays both panels side by side across a 1154-pixel client area, with
                // the second at x=578; a 590-pixel window has room for one 582-pixel panel, and
                // ButtonNext1_Click moves the second panel into view.
                this.Size = new System.Drawing.Size(590, 440);
                this.Text = Properties.Resources.CreateTemplateTitle;
                LabelHeading.Text = Properties.Resources.CreateTemplateHeading1;
                LabelFields.Text = Properties.Resources.Fields;
                LabelModule.Text = Properties.Resources.ModuleLabel;
                LabelSubModule.Text = Properties.Resources.SubModule;
                ButtonBack.Text = "<< " + Properties.Resources.Back;
                ButtonNext1.Text = Properties.Resources.NextLabel + " " + ">>";
                ButtonCancel.Text = Properties.Resources.Cancel;
                GroupBoxOptions.Text = Properties.Resources.ChooseOption;
                RadioButtonMerge.Text = Properties.Resources.mergealone;
                RadioButtonSaveMerge.Text = Properties.Resources.uploadandmerge;
                RadioButtonUpload.Text = Properties.Resources.upload;
                LabelHeading2.Text = Properties.Resources.CreateTempateHeading2;
                GroupBoxSave.Text = Properties.Resources.ChooseTemplate;
                LabelTemplateName.Text = Properties.Resources.TemplateName;
                LabelDescription.Text = Properties.Resources.Description;
                this.Text = Properties.Resources.CreateTemplateH1;
                // The save-and-merge panel stays hidden until ButtonNext1_Click swaps it in.
                PanelSaveAndMerge.Visible = false;
                CommonModule.loadComboValue(ComboBoxModule);
                ComboBoxExtn.Items.Add(Properties.Resources.doc);
                ComboBoxExtn.Items.Add(Properties.Resources.docx);
                // Index 0 makes the first added entry, the doc resource, the default; FileUpload
                // passes the selected item to TemplateUtil.SaveTemplate as the extension.
                ComboBoxExtn.SelectedIndex = 0;
                // Clears the designer placeholder so the description sent as MMDescription in the
                // upload URL starts empty.
                TextMessage.Text = "";
            }
            catch (Exception ex)
            {
                CommonModule.LogTheMessage(ex.ToString(), "changeFormProperties", "info", "");
            }
        }
        /// <summary>
        /// Maps the selected display name back to a moduleTable key and lists the modules whose
        /// fields may be merged with it. For example, the display name stored under "Contact" lists
        /// Contact, Account and User, and sets selectedModule to "Contacts", which FileUpload sends
        /// as the module parameter.
        /// </summary>
        private void ComboBoxModule_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string itemName = ComboBoxModule.SelectedItem.ToString();
                // The ContainsKey test lets a table without this key fall through to the next
                // branch instead of failing on the lookup.
                if (CommonModule.moduleTable.ContainsKey("Lead") && itemName.Equals(CommonModule.moduleTable["Lead"]))
                {
                    ComboBoxSubModule.Items.Clear();
                    ComboBoxSubModule.Items.Add(CommonModule.moduleTable["Lead"]);
                    ComboBoxSubModule.Items.Add(CommonModule.moduleTable["User"]);
                    CommonModule.selectedModule = "Leads";

                }
                else if (CommonModule.moduleTable.ContainsKey("Contact") && itemName.Equals(CommonModule.moduleTable["Contact"]))
                {
                    ComboBoxSubModule.Items.Clear();
                    ComboBoxSubModule.Items.Add(CommonModule.moduleTable["Contact"]);
                    ComboBoxSubModule.Items.Add(CommonModule.moduleTable["Account"]);
                    ComboBoxSubModule.Items.Add(CommonModule.moduleTable["User"]);
                    CommonModule.selectedModule = "Contacts";
                }
                else if (CommonModule.moduleTable.ContainsKey("Account") && itemName.Equals(CommonModule.moduleTable["Account"]))
                {
                    ComboBoxSubModule.Items.Clear();
                    ComboBoxSubModule.Items.Add(CommonModule.moduleTable["Account"]);
                    ComboBoxSubModule.Items.Add(CommonModule.moduleTable["User"]);
                    CommonModule.selectedModule = "Accounts";
                }
                else if (CommonModule.moduleTable.ContainsKey("potential") && itemName.Equals(CommonModule.moduleTable["potential"]))
                {
                    ComboBoxSubModule.Items.Clear();
                    ComboBoxSubModule.Items.Add(CommonModule.moduleTable["potential"]);
                    ComboBoxSubModule.Items.Add(CommonModule.moduleTable["Contact"]);
                    ComboBoxSubModule.Items.Add(CommonModule.moduleTable["Account"]);
                    ComboBoxSubModule.Items.Add(CommonModule.moduleTable["User"]);
                    CommonModule.selectedModule = "Potentials";
                }
                // Organization is added after whichever branch ran, but only when its display name
                // is non-empty; if reading this entry throws, the catch below logs it and the
                // selection reset is skipped.
                if (!CommonModule.moduleTable["Organization"].ToString().Equals(""))
                {
                    ComboBoxSubModule.Items.Add(CommonModule.moduleTable["Organization"]);
                }
                // Setting index 0 raises ComboBoxSubModule_SelectedIndexChanged, so the field list
                // immediately shows the fields of the first entry, which in every branch is the
                // module itself.
                ComboBoxSubModule.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                CommonModule.LogTheMessage(ex.ToString(), "ComboBoxModule_SelectedIndexChanged", "info", "");
            }
        }
        /// <summary>
        /// Lists the text of every COLUMNNAME child of any element named modulename, at any depth,
        /// in officepluginfields.xml under the application data folder's _LogFolder. For "CONTACT"
        /// the XPath is //CONTACT/COLUMNNAME. If loading fails, the exception is logged before this
        /// method clears the list, so the caller clears it first.
        /// </summary>
        private void loadFields(string modulename)
        {

            XmlDocument xmldoc = new XmlDocument();
            XmlNodeList tmpNode = null;
            try
            {
                xmldoc.Load(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + CommonModule._LogFolder + "\\officepluginfields.xml");
                int i = 0;
                tmpNode = xmldoc.SelectNodes("//" + modulename + "/COLUMNNAME");
                ListBoxFields.Items.Clear();
                for (i = 0; i <= (tmpNode.Count - 1); i++)
                {
                    // Names holding "_#x" or "_#X" escape sequences go through
                    // CommonModule.convertUnicode for display; all other names are added
                    // unchanged.
                    if (tmpNode[i].InnerText.Contains("_#x") || tmpNode[i].InnerText.Contains("_#X"))
                    {                                                                    
                        ListBoxFields.Items.Add(CommonModule.convertUnicode(tmpNode[i].InnerText));
                    }
                    else
                    {
                        ListBoxFields.Items.Add(tmpNode[i].InnerText);
                    }                   
                }
            }
            catch (Exception ex)
            {
                CommonModule.LogTheMessage(ex.ToString(), "loadFields", "info", "");
            }
        }
        /// <summary>
        /// Saves the document through TemplateUtil.SaveTemplate, then POSTs the file as one
        /// multipart part named theFile to MailMerge.do, with description, file name and module in
        /// the query string. It returns the response body, or "" after a logged failure, and ""
        /// matches none of the markers ButtonNext2_Click tests. SaveTemplate runs outside the try,
        /// so its exceptions reach the caller's catch.
        /// </summary>
        private String FileUpload()
        {
            string responseFromServer = "";
            String filepath = TemplateUtil.SaveTemplate(TextBoxTemplateName.Text, ComboBoxExtn.SelectedItem.ToString());
            try
            {
                string contentname = "theFile";
                FileInfo fileInfo = new FileInfo(filepath);
                // Description and file name are percent-encoded with Uri.EscapeDataString;
                // selectedModule is appended as it stands, e.g. "Contacts".
                string url = CommonModule._EvdezaCRMUrl + "MailMerge.do?action=attachFileFromWord&fromclient=yes&MMDescription=" + Uri.EscapeDataString(TextMessage.Text) + "&filename=" + Uri.EscapeDataString(fileInfo.Name) + "&module=" + CommonModule.selectedModule;
                string boundary = "---------------------------0123456789012";
                // This is the closing delimiter (newline, "--", boundary, "--", newline), written
                // after the file bytes to end the multipart body.
                byte[] boundarybytes = System.Text.Encoding.ASCII.GetBytes(Environment.NewLine + "--" + boundary + "--" + Environment.NewLine);               
                StringBuilder sb = new StringBuilder();
                // The part header is the opening delimiter line, the Content-Disposition and
                // Content-Type lines, and a blank line that separates the headers from the raw
                // file bytes.
                sb.Append("--");
                sb.Append(boundary);
                sb.Append(Environment.NewLine);
                sb.Append("Content-Disposition: form-data; name= \"");
                sb.Append(contentname);
                sb.Append("\"");
                sb.Append("; filename=\"" + fileInfo.Name + "\"" + Environment.NewLine);
                sb.Append("Content-Type: application/octet-stream" + Environment.NewLine + Environment.NewLine);
                byte[] formitembytes = System.Text.Encoding.UTF8.GetBytes(sb.ToString());
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                // This branch sends the bare ticket as the Authorization value. Every other build
                // or IAM host gets the "Evdeza-authtoken " prefix.
                if (SignInForm.BuildName.Contains("PlatForm") && !CommonModule.EvdezaIAMUrl.Contains("accounts.evdeza.com/"))
                {
                    httpWebRequest.Headers.Add("Authorization", CommonModule._EvdezaAccessTicket);
                }
                else
                {
                    httpWebRequest.Headers.Add("Authorization", "Evdeza-authtoken " + CommonModule._EvdezaAccessTicket);
                }
                httpWebRequest.ContentType = "multipart/form-data; boundary=" + boundary;
                httpWebRequest.Method = "POST";
                // Resetting the attributes to Normal clears flags such as read-only before the
                // file is opened; FileShare.ReadWrite lets it open while another handle still has
                // it open.
                System.IO.File.SetAttributes(fileInfo.FullName, System.IO.FileAttributes.Normal);
                FileStream fileStream = new FileStream(fileInfo.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // ContentLength must equal the bytes actually written: with a 180-byte header, a
                // 24,000-byte file and a 48-byte trailer it is 24,228, and any mismatch makes the
                // request fail.
                long length = formitembytes.Length + fileStream.Length + boundarybytes.Length;
                httpWebRequest.ContentLength = length;
                Stream requestStream = httpWebRequest.GetRequestStream();
                requestStream.Write(formitembytes, 0, formitembytes.Length);                    
                // Copies the file in chunks of up to 4097 bytes until Read returns 0.
                byte[] buffer = new byte[4097];
                int bytesRead = fileStream.Read(buffer, 0, buffer.Length);
                while (bytesRead > 0)
                {
                    requestStream.Write(buffer, 0, bytesRead);
                    bytesRead = fileStream.Read(buffer, 0, buffer.Length);
                }
                requestStream.Write(boundarybytes, 0, boundarybytes.Length);
                fileStream.Close();
                // GetResponse throws WebException on an error status, which the catch logs,
                // leaving the empty result.
                WebResponse webResponse = httpWebRequest.GetResponse();
                Stream responseStream = webResponse.GetResponseStream();
                StreamReader streamReader = new StreamReader(responseStream);
                responseFromServer = streamReader.ReadToEnd();
                fileStream.Close();
                requestStream.Close();
                responseStream.Close();
                streamReader.Close();
            }
            catch (Exception ex)
            {
                CommonModule.LogTheMessage(ex.ToString(), "", "info", "");
            }
            return responseFromServer;
        }
        /// <summary>
        /// Closes the form from either panel, because the same button is moved between them.
        /// </summary>
        private void ButtonCancel_Click_1(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Translates the sub-module display name into the upper-case XML element name that
        /// loadFields queries; for example, the name stored under "potential" loads POTENTIAL. If
        /// no entry matches, the list stays empty because it was cleared first.
        /// </summary>
        private void ComboBoxSubModule_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ListBoxFields.Items.Clear();
                string itemName = ComboBoxSubModule.SelectedItem.ToString();
                if (CommonModule.moduleTable.ContainsKey("Lead") && itemName.Equals(CommonModule.moduleTable["Lead"]))
                {

                    loadFields("LEAD");

                }
                else if (CommonModule.moduleTable.ContainsKey("Contact") && itemName.Equals(CommonModule.moduleTable["Contact"]))
                {

                    loadFields("CONTACT");

                }
                else if (CommonModule.moduleTable.ContainsKey("Account") && itemName.Equals(CommonModule.moduleTable["Account"]))
                {
                    loadFields("ACCOUNT");

                }
                else if (CommonModule.moduleTable.ContainsKey("potential") && itemName.Equals(CommonModule.moduleTable["potential"]))
                {
                    loadFields("POTENTIAL");

                }
                else if (CommonModule.moduleTable.ContainsKey("User") && itemName.Equals(CommonModule.moduleTable["User"]))
                {
                    loadFields("USER");

                }
                else if (CommonModule.moduleTable.ContainsKey("Organization") && itemName.Equals(CommonModule.moduleTable["Organization"]))
                {
                    loadFields("ORGANIZATION");

                }
            }
            catch (Exception ex)
            {
                CommonModule.LogTheMessage(ex.ToString(), "ComboBoxSubModule_SelectedIndexChanged", "info", "");
            }
        }
        /// <summary>
        /// Inserts one Word merge field per selected list entry at the current selection of the
        /// active document. The field name is the sub-module's display name and the field name
        /// joined by "_", with spaces turned into underscores, so "Sales Order" and "Due Date" give
        /// Sales_Order_Due_Date. With nothing selected the loop does not run; a missing active
        /// document raises an exception that is logged.
        /// </summary>
        private void InsertFieldLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Microsoft.Office.Interop.Word.Application objApp = null;
                var sb = new StringBuilder();
                int selectedindex;
                for (selectedindex = 0; selectedindex <= (ListBoxFields.SelectedItems.Count - 1); selectedindex++)
                {
                    // A fresh builder for each field keeps earlier field names from being joined
                    // onto the next one.
                    sb = new StringBuilder();
                    sb.Append(ComboBoxSubModule.SelectedItem.ToString().Replace(" ", "_") + "_" + ListBoxFields.SelectedItems[selectedindex].ToString().Replace(" ", "_"));
                    objApp = (Microsoft.Office.Interop.Word.Application)Connect.applicationObject;
                    object fieldtype = WdFieldType.wdFieldMergeField;
                    object fieldtext = sb.ToString();
                    object preservefmtlabels = true;
                    objApp.ActiveDocument.Fields.Add(objApp.Selection.Range, ref fieldtype, ref fieldtext, ref preservefmtlabels);
                }
            }
            catch (Exception ex)
            {
                CommonModule.LogTheMessage(ex.ToString(), "", "info", "");
            }
        }
        private void ButtonNext1_Click(object sender, EventArgs e)
        {
            try
            {
                PanelFieldInsert.Visible = false;
                PanelSaveAndMerge.Visible = true;
                // Moves the panel from its designer position at x=578 to the window origin, where
                // the first panel was.
                PanelSaveAndMerge.Location = new System.Drawing.Point(-1, 0);
                Control[] c = PanelFieldInsert.Controls.Find("ButtonCancel", true);
                // Adding a control to another parent's Controls collection removes it from its old
                // parent, so the one Cancel button moves rather than being copied; if Find returns
                // no match, c[0] throws and the catch logs it.
                PanelSaveAndMerge.Controls.Add(c[0]);
                c[0].Visible = true;
            }
            catch (Exception ex)
            {
                CommonModule.LogTheMessage(ex.ToString(), "", "info", "");
            }
        }
        /// <summary>
        /// Mirrors ButtonNext1_Click, showing the first panel and returning the shared Cancel
        /// button to it.
        /// </summary>
        private void ButtonBack_Click_1(object sender, EventArgs e)
        {

            PanelFieldInsert.Visible = true;
            PanelSaveAndMerge.Visible = false;
            Control[] c = PanelSaveAndMerge.Controls.Find("ButtonCancel", true);
            PanelFieldInsert.Controls.Add(c[0]);
            c[0].Visible = true;
        }
        /// <summary>
        /// Rejects a description over 50 characters, so 51 characters shows a message and nothing
        /// else happens. Merge alone closes the form and opens MergeForm without uploading. Upload
        /// and merge goes on to MergeForm only when the reply contains "Success". Upload alone just
        /// reports the reply and leaves the form open. A reply with none of the markers, including
        /// the "" from a failed upload, shows nothing.
        /// </summary>
        private void ButtonNext2_Click(object sender, EventArgs e)
        {
            try
            {
                string result = null;
                bool check = true;
                if (TextMessage.Text.Length > 50)
                {
                    MessageBox.Show(Properties.Resources.Description, Properties.Resources.EvdezaCRM);
                    check = false;
                }
                if (check)
                {
                    if (RadioButtonMerge.Checked == true)
                    {
                        Close();
                        MergeForm mergeForm = new MergeForm();
                        mergeForm.Show();
                    }
					else {
						if (RadioButtonSaveMerge.Checked == true) {
							result = FileUpload();
							// The file-exists marker is tested before "Success", so a reply
							// containing both is reported as a duplicate name.
							if (result.Contains("crm.mailmerge.file.exists")) {
								MessageBox.Show(Properties.Resources.FilenameExist, Properties.Resources.EvdezaCRM);
							} else if (result.Contains("Success")) {
								MessageBox.Show(Properties.Resources.uploadsuccess, Properties.Resources.EvdezaCRM);
								Close();
								MergeForm mergeForm = new MergeForm();
								mergeForm.Show();
							} else if (result.Contains("crm.mailmerge.total.exceed")) {
								MessageBox.Show(Properties.Resources.FileExceeds, Properties.Resources.EvdezaCRM);
							}
						} else {
							result = FileUpload();
							if (result.Contains("crm.mailmerge.file.exists")) {
								MessageBox.Show(Properties.Resources.FilenameExist, Properties.Resources.EvdezaCRM);
							} else if (result.Contains("Success")) {
								MessageBox.Show(Properties.Resources.uploadsuccess, Properties.Resources.EvdezaCRM);
							} else if (result.Contains("crm.mailmerge.total.exceed")) {
								MessageBox.Show(Properties.Resources.FileExceeds, Properties.Resources.EvdezaCRM);
							}
						}
					}
                }
            }
            catch (Exception ex)
            {
                CommonModule.LogTheMessage(ex.ToString(), "ButtonContinue_Click", "info", "");
            }
        }
        /// <summary>
        /// None of the three option handlers test Checked, so each also runs when its button is
        /// being cleared. The group box visibility and button caption end up set by whichever
        /// handler fires last. Merge alone saves no file, so the name and description group is
        /// hidden.
        /// </summary>
        private void RadioButtonMerge_CheckedChanged_1(object sender, EventArgs e)
        {
            GroupBoxSave.Visible = false;
            ButtonNext2.Text = Properties.Resources.merge;
        }
        private void RadioButtonUpload_CheckedChanged_1(object sender, EventArgs e)
        {
            GroupBoxSave.Visible = true;
            ButtonNext2.Text = Properties.Resources.UploadLabel;

        }
        /// <summary>
        /// The designer checks this button before wiring this handler, so at load ButtonNext2 keeps
        /// its designer caption until the user changes the option.
        /// </summary>
        private void RadioButtonSaveMerge_CheckedChanged_1(object sender, EventArgs e)
        {
            GroupBoxSave.Visible = true;
            ButtonNext2.Text = Properties.Resources.NextLabel;
        }
        /// <summary>
        /// Rejects, as they are typed, the characters that Windows forbids in file names, because
        /// this text becomes the saved template's file name.
        /// </summary>
        private void TextBoxTemplateName_KeyPress(object sender, KeyPressEventArgs e)
        {
            char[] c = new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
            // Any earlier warning is hidden on every keystroke, so it disappears as soon as an
            // allowed character is typed.
            toolTip1.Hide(TextBoxTemplateName);
            if (c.Contains(e.KeyChar))
            {
                this.toolTip1.Show("A file name can't contain any of the following characters: \\ / : * ? \" < > |", TextBoxTemplateName);
                e.Handled = true;
            }
        }
    }
}
