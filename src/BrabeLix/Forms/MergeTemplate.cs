/*
 * Lets the user pick a module and then one of the server's mail merge templates for it, downloads
 * that template, and hands its local path to a MergeForm. On load the form fills the module combo
 * box. Choosing a module asks the CRM servlet for its template list as XML, then refills the list
 * box and two parallel ArrayLists of template ids and file ids. Next uses the selected row's index
 * in all three to download the file, and closes this form and opens the merge form only when a
 * path came back. Errors in each step are logged through CommonModule rather than thrown.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using BrabeLix.Forms;

namespace BrabeLix.Forms
{
    /// <summary> 
    /// This form is used when user wants to select a template for mail merge.
    /// </summary>

    public class MergeTemplate : System.Windows.Forms.Form
    {
        #region Initialization

        /// <summary>
        /// Designer container; Dispose releases it together with the components it holds.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public MergeTemplate()
        {
            //
            // Required for Windows Form Designer support
            //

            InitializeComponent();
        }

        //Form overrides dispose to clean up the component list.

        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, not on the finalizer path.
            if (disposing)
            {
                if (null != components)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: every control sits in PanelFieldInsert, which fills the form.
        /// The Load, module change, Next and Cancel handlers are wired here, so renaming a handler
        /// means changing this block as well.
        /// </summary>
        private void InitializeComponent()
        {
            this.ComboBoxModule = new System.Windows.Forms.ComboBox();
            this.ListBoxFields = new System.Windows.Forms.ListBox();
            this.LabelTemplate = new System.Windows.Forms.Label();
            this.PanelFieldInsert = new System.Windows.Forms.Panel();
            this.ButtonNext1 = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.LabelModule = new System.Windows.Forms.Label();
            this.LabelHeading = new System.Windows.Forms.Label();
            this.PanelFieldInsert.SuspendLayout();
            this.SuspendLayout();
            // 
            // ComboBoxModule
            // 
            this.ComboBoxModule.DisplayMember = "Contacts";
            this.ComboBoxModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxModule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ComboBoxModule.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.ComboBoxModule.FormattingEnabled = true;
            this.ComboBoxModule.Location = new System.Drawing.Point(231, 65);
            this.ComboBoxModule.Name = "ComboBoxModule";
            this.ComboBoxModule.Size = new System.Drawing.Size(216, 21);
            this.ComboBoxModule.TabIndex = 43;
            this.ComboBoxModule.SelectedIndexChanged += new System.EventHandler(this.ComboBoxModule_SelectedIndexChanged);
            // 
            // ListBoxFields
            // 
            this.ListBoxFields.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ListBoxFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ListBoxFields.FormattingEnabled = true;
            this.ListBoxFields.ItemHeight = 15;
            this.ListBoxFields.Location = new System.Drawing.Point(231, 101);
            this.ListBoxFields.Name = "ListBoxFields";
            this.ListBoxFields.Size = new System.Drawing.Size(216, 225);
            this.ListBoxFields.TabIndex = 34;
            // 
            // LabelTemplate
            // 
            this.LabelTemplate.BackColor = System.Drawing.Color.Transparent;
            this.LabelTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LabelTemplate.Location = new System.Drawing.Point(99, 105);
            this.LabelTemplate.Name = "LabelTemplate";
            this.LabelTemplate.Size = new System.Drawing.Size(108, 20);
            this.LabelTemplate.TabIndex = 33;
            this.LabelTemplate.Text = "Templates";
            this.LabelTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PanelFieldInsert
            // 
            this.PanelFieldInsert.BackgroundImage = Properties.Resources.Wiz1Bg;
            this.PanelFieldInsert.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PanelFieldInsert.Controls.Add(this.ButtonNext1);
            this.PanelFieldInsert.Controls.Add(this.ButtonCancel);
            this.PanelFieldInsert.Controls.Add(this.ComboBoxModule);
            this.PanelFieldInsert.Controls.Add(this.ListBoxFields);
            this.PanelFieldInsert.Controls.Add(this.LabelTemplate);
            this.PanelFieldInsert.Controls.Add(this.LabelModule);
            this.PanelFieldInsert.Controls.Add(this.LabelHeading);
            this.PanelFieldInsert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelFieldInsert.Location = new System.Drawing.Point(0, 0);
            this.PanelFieldInsert.Name = "PanelFieldInsert";
            this.PanelFieldInsert.Size = new System.Drawing.Size(509, 379);
            this.PanelFieldInsert.TabIndex = 2;
            // 
            // ButtonNext1
            // 
            this.ButtonNext1.BackColor = System.Drawing.SystemColors.Highlight;
            this.ButtonNext1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonNext1.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.ButtonNext1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.ButtonNext1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ButtonNext1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ButtonNext1.ForeColor = System.Drawing.Color.Transparent;
            this.ButtonNext1.Location = new System.Drawing.Point(306, 345);
            this.ButtonNext1.Name = "ButtonNext1";
            this.ButtonNext1.Size = new System.Drawing.Size(70, 22);
            this.ButtonNext1.TabIndex = 45;
            this.ButtonNext1.Text = "Next >>";
            this.ButtonNext1.UseVisualStyleBackColor = false;
            this.ButtonNext1.Click += new System.EventHandler(this.ButtonNext1_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.BackColor = System.Drawing.SystemColors.Highlight;
            this.ButtonCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonCancel.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.ButtonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.ButtonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ButtonCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ButtonCancel.ForeColor = System.Drawing.Color.Transparent;
            this.ButtonCancel.Location = new System.Drawing.Point(377, 345);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(70, 22);
            this.ButtonCancel.TabIndex = 45;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // LabelModule
            // 
            this.LabelModule.BackColor = System.Drawing.Color.Transparent;
            this.LabelModule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LabelModule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LabelModule.Location = new System.Drawing.Point(99, 66);
            this.LabelModule.Name = "LabelModule";
            this.LabelModule.Size = new System.Drawing.Size(108, 20);
            this.LabelModule.TabIndex = 31;
            this.LabelModule.Text = "Module";
            this.LabelModule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelHeading
            // 
            this.LabelHeading.BackColor = System.Drawing.Color.Transparent;
            this.LabelHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LabelHeading.ForeColor = System.Drawing.Color.DimGray;
            this.LabelHeading.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.LabelHeading.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LabelHeading.Location = new System.Drawing.Point(122, 9);
            this.LabelHeading.Name = "LabelHeading";
            this.LabelHeading.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.LabelHeading.Size = new System.Drawing.Size(283, 41);
            this.LabelHeading.TabIndex = 30;
            this.LabelHeading.Text = "Create Template - Insert Fields";
            this.LabelHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MergeTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 379);
            this.Controls.Add(this.PanelFieldInsert);
            this.Name = "MergeTemplate";
            this.Text = "MergeTemplate";
            this.Load += new System.EventHandler(this.MergeTemplate_Load);
            this.PanelFieldInsert.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Initialization

        #region Properties

        internal System.Windows.Forms.ComboBox ComboBoxModule;
        internal System.Windows.Forms.ListBox ListBoxFields;
        internal System.Windows.Forms.Label LabelTemplate;
        internal System.Windows.Forms.Panel PanelFieldInsert;
        internal System.Windows.Forms.Button ButtonNext1;
        internal System.Windows.Forms.Button ButtonCancel;
        internal System.Windows.Forms.Label LabelModule;
        internal System.Windows.Forms.Label LabelHeading;
        /// <summary>
        /// templateIDList and zfsidList run parallel to ListBoxFields.Items, so entry i of each
        /// describes list row i. Both are replaced on every loadTemplates call and stay null until
        /// the first one.
        /// </summary>
        public System.Collections.ArrayList templateIDList;
        public System.Collections.ArrayList zfsidList;

        #endregion Properties

        #region Methods

        /// <summary>
        /// Sets the window title and heading from resources and fills the module combo box. A
        /// failure here is only logged, so the form can still open with an empty combo box.
        /// </summary>
        public void changeFormProperties()
        {
            try
            {
                this.Text = Properties.Resources.MergeTemplate;
                LabelHeading.Text = Properties.Resources.MergeTemplate;
                CommonModule.loadComboValue(ComboBoxModule);

            }
            catch (Exception exc)
            {
                CommonModule.LogTheMessage(exc.ToString(), "changeFormProperties", "info", "");
            }
        }

        #endregion Methods

        #region Events

        /// <summary>
        /// Maps the combo text back to a module by comparing it with moduleTable's display names
        /// for the keys Lead, Contact, Account and potential (lower-case as written). It then
        /// records the plural module name and loads that module's templates. A name that matches
        /// none of them changes nothing, and a null SelectedItem throws, which is logged.
        /// </summary>
        private void ComboBoxModule_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                string selectedName = ComboBoxModule.SelectedItem.ToString();
                if (CommonModule.moduleTable.ContainsKey("Lead") && selectedName.Equals(CommonModule.moduleTable["Lead"]))
                {
                    CommonModule.selectedModule = "Leads";
                    loadTemplates("Leads");
                }
                else if (CommonModule.moduleTable.ContainsKey("Contact") && selectedName.Equals(CommonModule.moduleTable["Contact"]))
                {
                    CommonModule.selectedModule = "Contacts";
                    loadTemplates("Contacts");
                }
                else if (CommonModule.moduleTable.ContainsKey("Account") && selectedName.Equals(CommonModule.moduleTable["Account"]))
                {
                    CommonModule.selectedModule = "Accounts";
                    loadTemplates("Accounts");
                }
                else if (CommonModule.moduleTable.ContainsKey("potential") && selectedName.Equals(CommonModule.moduleTable["potential"]))
                {
                    CommonModule.selectedModule = "Potentials";
                    loadTemplates("Potentials");
                }
            }
            catch (Exception exc)
            {
                CommonModule.LogTheMessage(exc.ToString(), "ComboBoxSubModule_SelectedIndexChanged", "info", "");
            }
        }

        /// <summary>
        /// The combo box is filled first, then deleteMergeFiles is called.
        /// </summary>
        private void MergeTemplate_Load(object sender, EventArgs e)
        {
            changeFormProperties();
            CommonModule.deleteMergeFiles();
        }

        /// <summary>
        /// Sends a GET_TEMPLATES request for the module and expects an XML reply whose root has one
        /// child element per template. Each has a templateid attribute, a templatename child and an
        /// optional zfsfileid child.
        /// </summary>
        private void loadTemplates(string modulename)
        {
            try
            {
                StringBuilder url = new StringBuilder(CommonModule._EvdezaCRMUrl);
                url.Append("OfficePluginServlet.do?");

                StringBuilder argument = new StringBuilder();
                argument.Append("&olAction=GET_TEMPLATES");
                argument.Append("&module=" + modulename);

                var response = AccessCRM.urlAccess(url.ToString(), argument.ToString(), false);
                XmlDocument xmlDoc = new XmlDocument();
                // With a null resolver, LoadXml does not fetch external DTDs or entities named in
                // the reply.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(response);
                XmlNodeList allChildNodes = null;

                allChildNodes = xmlDoc.DocumentElement.ChildNodes;
                // The list box and both lists are reset together before the loop, so row indices
                // line up with list indices.
                templateIDList = new ArrayList();
                ListBoxFields.Items.Clear();
                zfsidList = new ArrayList();
                if (allChildNodes.Count > 0)
                {
                    ListBoxFields.Enabled = true;
                    ButtonNext1.Visible = true;
                    for (int i = 0; i < allChildNodes.Count; i++)
                    {
                        // adding template names to listbox.
                        ListBoxFields.Items.Add(allChildNodes[i].SelectSingleNode("templatename").InnerText);
                        // adding zfs file id is not null . 
                        if (allChildNodes[i].SelectSingleNode("zfsfileid") != null)
                        {
                            zfsidList.Add(allChildNodes[i].SelectSingleNode("zfsfileid").InnerText);
                        }
                        else
                        {
                            // An empty string keeps the index aligned with the list box and tells
                            // downloadTemplate to leave out the zfsFileId argument.
                            zfsidList.Add("");
                        }
                        templateIDList.Add(allChildNodes[i].Attributes.GetNamedItem("templateid").Value);
                    }
                }
                else
                {
                    // With no templates, a message is shown and Next is hidden, so nothing can be
                    // submitted from the empty list.
                    MessageBox.Show(Properties.Resources.NoTemplates, "EvdezaCRM");
                    ListBoxFields.Enabled = false;
                    ButtonNext1.Visible = false;
                }
            }
            catch (Exception exc)
            {
                CommonModule.LogTheMessage(exc.ToString(), "loadTemplates", "info", "");
            }
        }

        private void ButtonCancel_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void ButtonNext1_Click(System.Object sender, System.EventArgs e)
        {
            // SelectedIndex is -1 when no row is chosen. Otherwise the same index picks the
            // matching entries from both id lists.
            if (ListBoxFields.SelectedIndex >= 0)
            {
                var filepath = downloadTemplate(ListBoxFields.SelectedItem.ToString(), templateIDList[ListBoxFields.SelectedIndex].ToString(), zfsidList[ListBoxFields.SelectedIndex].ToString());
                // A failed download has been shown already, and this form stays open.
                if (filepath == null)
                {
                    return;
                }
                // This form closes before the merge form opens, and the merge form gets the
                // downloaded file through docToMerge.
                this.Close();
                MergeForm mergeForm = new MergeForm();
                mergeForm.docToMerge = filepath;
                mergeForm.Show();
            }
            else
            {
                MessageBox.Show(Properties.Resources.SelectTemplate, "Evdeza CRM");
            }
        }       

        /// <summary>
        /// Downloads the chosen template into the add-in temp folder under roaming AppData and
        /// returns its local path, or null when the download fails.
        /// </summary>
        public string downloadTemplate(string filename, string fileid, string zfsfileid)
        {
            try
            {
                StringBuilder url = new StringBuilder(CommonModule._EvdezaCRMUrl);
                url.Append("MailMerge.do?action=downloadForWord");

                StringBuilder arg = new StringBuilder();
                arg.Append("&fileId=" + fileid);
                // Only the file name is URI-escaped; for example, "Q1 offer.docx" is sent as
                // "Q1%20offer.docx".
                arg.Append("&fileName=" + Uri.EscapeDataString(filename));
                // An empty zfsfileid, which loadTemplates stores when the node was absent, leaves
                // the argument out altogether.
                if (!zfsfileid.Equals(""))
                {
                    arg.Append("&zfsFileId=" + zfsfileid);
                }

                WebClient client = new WebClient();
                client.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)");
                // Platform builds signed in through an IAM host other than accounts.evdeza.com
                // send the bare ticket. All others send it with the "Evdeza-authtoken" scheme.
                if (SignInForm.BuildName.Contains("PlatForm") && !CommonModule.EvdezaIAMUrl.Contains("accounts.evdeza.com/"))
                {
                    client.Headers.Add("Authorization", CommonModule._EvdezaAccessTicket);
                }
                else
                {
                    client.Headers.Add("Authorization", "Evdeza-authtoken " + CommonModule._EvdezaAccessTicket);
                }

                // The target is the roaming ApplicationData folder, then _LogFolder, then
                // officeplugin_temp; it is created on first use.
                String folderpath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + CommonModule._LogFolder + "\\officeplugin_temp";

                if (!Directory.Exists(folderpath))
                {
                    Directory.CreateDirectory(folderpath);
                }
                // basepath ends in exactly one separator, so a sibling folder such as
                // officeplugin_temp2 cannot pass the prefix test. For example, a filename of
                // "..\x.docx" resolves to the folder's parent and fails StartsWith. The resulting
                // ArgumentException goes to the catch, which returns null.
                String basepath = Path.GetFullPath(folderpath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                String localpath = Path.GetFullPath(Path.Combine(folderpath, filename));
                if (!localpath.StartsWith(basepath, StringComparison.OrdinalIgnoreCase))
                {
                    throw new ArgumentException("Template file name does not stay inside the download folder: " + filename);
                }
                client.DownloadFile(url.ToString() + arg.ToString(), folderpath + "\\" + filename);
                // filename becomes the full local path only after DownloadFile returns, so a
                // failed download never yields a path.
                filename = folderpath + "\\" + filename;
            }
            catch (Exception exc)
            {
                // Any failure, whether in the request, the folder or the name check, is logged,
                // shown to the user, and reported to ButtonNext1_Click as null.
                CommonModule.LogTheMessage(exc.ToString(), "downloadTemplate", "info", "");
                MessageBox.Show(exc.Message, "Evdeza CRM");
                filename = null;
            }
            return filename;
        }

        #endregion Events
    }
}
