/*
 * Builds a popup menu of six buttons inside the host's command bars and keeps their enabled state
 * in step with the shared sign-in flag CommonModule._IsLogin. load runs once at startup. First
 * addToolBar finds or creates the bar and popup, and AddButton adds each button. Then the Click
 * handlers are attached, checkSignedIn tries to restore a stored session, and refereshToolBar
 * applies the flag. The sign-in and sign-out handlers change that shared state and call
 * refereshToolBar again, which finds the popup by the Tag that addToolBar gave it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using BrabeLix.Forms;
using System.Diagnostics;
using System.Reflection;
using BrabeLix.Properties;

namespace BrabeLix.Classes
{
    class AddinLoader
    {
        /// <summary>
        /// Assigned inside addToolBar and again from its return value in load; both hold the same
        /// popup.
        /// </summary>
        private CommandBarPopup EvdezaCRMToolBar;
        private CommandBarButton signinCommandButton;
        private CommandBarButton signoutCommandButton;
        private CommandBarButton createTemplateButton;
        private CommandBarButton MergeTemplateButton;
        private CommandBarButton helpButton;
        private CommandBarButton aboutButton;

        public _CommandBarButtonEvents_ClickEventHandler MyButton_Click { get; set; }

        /// <summary>
        /// Called by Connect.OnStartupComplete: puts the EvdezaCRM popup and its buttons in the
        /// host's menu, joins each button to its handler, then sets the buttons from a remembered
        /// session.
        /// </summary>
        public void load()
        {
            // The popup must exist before any button is added to it, and buttons appear in call
            // order. refereshToolBar later finds buttons by the caption given here; the second
            // argument only sets Tag.
            EvdezaCRMToolBar = addToolBar();
            signinCommandButton = AddButton(Resources.SignIn, "SignIn", EvdezaCRMToolBar);
            signoutCommandButton = AddButton(Resources.SignOut, "SignOut", EvdezaCRMToolBar);
            createTemplateButton = AddButton(Resources.CreateTemplate, "CreateTemplate", EvdezaCRMToolBar);
            MergeTemplateButton = AddButton(Resources.MergeTemplate, "MergeTemplate", EvdezaCRMToolBar);
            helpButton = AddButton(Resources.Help, "Help", EvdezaCRMToolBar);
            aboutButton = AddButton(Resources.About, "About", EvdezaCRMToolBar);

            // AddButton returns null when it fails. The += on that button then throws, load stops
            // and OnStartupComplete logs the exception, so later handlers and the refresh do not
            // run.
            signinCommandButton.Click += new _CommandBarButtonEvents_ClickEventHandler(signin_Click);
            signoutCommandButton.Click += new _CommandBarButtonEvents_ClickEventHandler(signoutCommandButton_Click);
            createTemplateButton.Click += new _CommandBarButtonEvents_ClickEventHandler(createTemplateButton_Click);
            MergeTemplateButton.Click += new _CommandBarButtonEvents_ClickEventHandler(MergeTemplateButton_Click);
            helpButton.Click += new _CommandBarButtonEvents_ClickEventHandler(helpButton_Click);
            aboutButton.Click += new _CommandBarButtonEvents_ClickEventHandler(aboutButton_Click);

            // The bool result is not used here. What matters is the side effect on
            // CommonModule._IsLogin, which refereshToolBar reads next, so this order lets the
            // buttons show a restored session.
            checkSignedIn();
            refereshToolBar();
        }

        /// <summary>
        /// to check whether currect session is signed in
        /// </summary>
        /// <returns>boolean true only if user is signed in otherwise false</returns>
        public bool checkSignedIn() {
            CommonModule.LogTheMessage("Inside checkSignedIn","","info","");

            bool result = false;

            try {
                // The token is written into the shared static before any check, so it stays set
                // even when the license check later fails.
                CommonModule._EvdezaAccessTicket = CommonModule.getAuthToken();
                CommonModule.LogTheMessage("_EvdezaAccessTicket::" + (string.IsNullOrEmpty(CommonModule._EvdezaAccessTicket) ? "" : "********"), "", "info", "");

                // return false if the authentication token not found
                if (CommonModule._EvdezaAccessTicket.Equals(""))
                {
                    // Returns before any other state changes. A null token never gets here: the
                    // Equals call throws, the catch logs it and false is returned the same way.
                    return false;
                }

                //check the license
                bool licenseResult = false;
                licenseResult = AccessCRM.licenseCheck();

                CommonModule.LogTheMessage("licenseResult:" + licenseResult.ToString(), "ButtonSignIn_Click", "info", "");

                if (licenseResult)
                {
                    CommonModule._IsLogin = true;
                    CommonModule.LogTheMessage("_IsLogin:" + CommonModule._IsLogin.ToString(), "ButtonSignIn_Click", "info", "");
                    CommonModule.DeleteTempFiles();

                    // load modules and fields
                    CommonModule.moduleTable = ModuleUtil.getModules();
                    CommonModule.LogTheMessage("CommonModule.moduleTable.Keys.Count:" + CommonModule.moduleTable.Keys.Count.ToString(), "", "info", "");
                    // An empty module table counts as a failed sign-in. The session is logged out
                    // and the shared flags are reset, so the method returns false with _IsLogin
                    // false.
                    if (CommonModule.moduleTable.Keys.Count > 0)
                    {
                        CommonModule.LogTheMessage("CommonModule.moduleTable.Keys.Count > 0", "ButtonSignIn_Click", "info", "");
                        FieldUtil.getFields(CommonModule.moduleTable);
                        result = true;
                    }
                    else
                    {
                        AccessCRM.logout();
                        CommonModule._EvdezaAccessTicket = null;
                        CommonModule._IsLogin = false;
                    }
                }
            }
            catch (Exception ex) {
                // Any exception is logged and false is returned, but state set before the throw
                // stays. For example, if getModules throws, _IsLogin is already true while the
                // result is false.
                CommonModule.LogTheMessage(ex.ToString(),"","info","");
            }
            return result;
        }

        /// <summary>
        /// Add EvdezaCRM toolbar in the menu bar
        /// </summary>
        private CommandBarPopup addToolBar()
        {
            CommandBars ComBars;
            CommandBar EvdezaBar = null;

            try
            {
                // CommandBars is read late-bound by reflection on the COM object, so the host's
                // concrete type does not matter. If that read throws, the catch reads it from the
                // ActiveExplorer object instead; a throw there leaves addToolBar and load.
                ComBars = (CommandBars)Connect.applicationObject.GetType().InvokeMember("CommandBars", BindingFlags.GetProperty, null, Connect.applicationObject, null);
            }
            catch (Exception e)
            {
                object activeExplorer = Connect.applicationObject.GetType().InvokeMember("ActiveExplorer", BindingFlags.GetProperty, null, Connect.applicationObject, null);
                ComBars = (CommandBars)activeExplorer.GetType().InvokeMember("CommandBars", BindingFlags.GetProperty, null, activeExplorer, null);
                CommonModule.LogTheMessage(e.ToString(), "", "info", "");
            }
            try
            {
                // This is a find-or-create step. The indexer throws when no bar has this name, and
                // the catch then adds one at the top. The last argument marks it temporary, so the
                // host does not keep it between sessions.
                EvdezaBar = ComBars["EvdezaCRMToolBar"];
            }
            catch (Exception e)
            {
                EvdezaBar = ComBars.Add("EvdezaCRMToolBar", MsoBarPosition.msoBarTop, Type.Missing, true);
                CommonModule.LogTheMessage(e.ToString(), "", "info", "");
            }

            EvdezaBar.Name = "EvdezaCRM";
            EvdezaBar.Visible = true;

            try
            {
                // The popup uses the same find-or-create pattern. The cast also throws if the
                // control found by that name is not a popup, which likewise leads to a new popup
                // being added.
                EvdezaCRMToolBar = (CommandBarPopup)EvdezaBar.Controls["EvdezaCRMToolBar"];
            }
            catch (Exception e)
            {
                object missing = Type.Missing;
                EvdezaCRMToolBar = (CommandBarPopup)EvdezaBar.Controls.Add(MsoControlType.msoControlPopup, missing, missing, missing, true);
                CommonModule.LogTheMessage(e.ToString(), "", "info", "");
            }

            /* Release command bars */
            EvdezaCRMToolBar.Caption = Properties.Resources.EvdezaCRM;
            // refereshToolBar finds the popup by this exact Tag string, so the two must stay
            // equal.
            EvdezaCRMToolBar.Tag = "EvdezaCRMToolBar";
            EvdezaCRMToolBar.Visible = true;
            // Only the local references are cleared. The popup itself stays held in the
            // EvdezaCRMToolBar field.
            EvdezaBar = null;
            ComBars = null;

            return EvdezaCRMToolBar;
        }

        /// <summary>
        /// to add the sub toolbar buttons
        /// </summary>
        /// <param name="caption">the caption of the toolbar button</param>
        /// <param name="MenuBarOrDropDown">the menu bar or drop down the button is added to</param>
        private CommandBarButton AddButton(string caption,string Tag, Object MenuBarOrDropDown)
        {
            Missing Unavailable = Missing.Value;
            CommandBarButton button;

            try
            {
                // The parameter is typed object, so dynamic binds Controls at run time. Before is
                // left missing, so each button goes after the existing ones, and it is temporary
                // like the popup.
                button = (CommandBarButton)((dynamic)MenuBarOrDropDown).Controls.Add(Microsoft.Office.Core.MsoControlType.msoControlButton, Unavailable, Unavailable, Unavailable, true);
                button.Style = MsoButtonStyle.msoButtonIconAndCaption;
                // refereshToolBar indexes the popup's controls by this caption, so it must equal
                // the resource strings used there.
                button.Caption = caption;
                button.Tag = Tag;
            }
            catch (Exception e)
            {
                CommonModule.LogTheMessage(e.ToString(), "", "info", "");
                // Any failure returns null. If the failure came after Controls.Add, the partly set
                // button stays in the popup.
                return null;
            }
            return button;
        }

        /// <summary>
        /// method to open SignInForm on user click
        /// </summary>
        private void signin_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            try
            {
                SignInForm signInForm = new SignInForm();
                signInForm.ShowDialog();

                refereshToolBar();
            }
            catch (Exception ex)
            {
                CommonModule.LogTheMessage(ex.ToString(), "signinCommondButton_click", "error", "");
            }
        }

        /// <summary>
        /// to logout from the user account from the addin
        /// </summary>
        private void signoutCommandButton_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            // Only a successful logout clears the token and flag; on false nothing changes and no
            // message appears. The buttons are refreshed before the message box blocks.
            if (AccessCRM.logout())
            {
                CommonModule._EvdezaAccessTicket = null;
                CommonModule._IsLogin = false;
                refereshToolBar();
                MessageBox.Show(Properties.Resources.loggedOut,Properties.Resources.EvdezaCRM);
            }
        }

        /// <summary>
        /// it will call about form when user click on about button
        /// </summary>
        private void aboutButton_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            About about = new About();
            about.ShowDialog();
        }

        /// <summary>
        /// url to redirect Help button click
        /// </summary>
        private void helpButton_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            Process.Start(Properties.Resources.HelpLink);
        }

        /// <summary>
        /// it will call CreateTemplate form when user click on create template button
        /// </summary>
        private void createTemplateButton_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            CreateTemplate createTemplate = new CreateTemplate();
            // Show is non-modal and returns at once, so each click opens another form instance;
            // the merge handler below behaves the same way.
            createTemplate.Show();
        }

        /// <summary>
        /// it will call MergeTemplate form when user click on mergetemplate menu
        /// </summary>
        private void MergeTemplateButton_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            MergeTemplate mergeTemplate = new MergeTemplate();
            mergeTemplate.Show();
        }

        /// <summary>
        /// Static, so any class can call it after a sign-in change; it finds the popup again by Tag
        /// through FindControl. It uses only the application's own CommandBars, without
        /// addToolBar's ActiveExplorer fallback. Any failure is logged, and assignments made before
        /// it stay applied.
        /// </summary>
        public static void refereshToolBar() {
            try
            {
                CommandBars commandBars=null;
                CommandBarPopup EvdezaCRMToolBar = null;

                commandBars = (CommandBars)Connect.applicationObject.GetType().InvokeMember("CommandBars", BindingFlags.GetProperty, null, Connect.applicationObject, null);
                EvdezaCRMToolBar = (CommandBarPopup)commandBars.FindControl(Type.Missing, Type.Missing, "EvdezaCRMToolBar", Type.Missing);

                bool isLogin = true;
                bool isLogout = false;

                CommonModule.LogTheMessage("isLogin:" + isLogin.ToString(), "refereshToolBar", "info", "");
                CommonModule.LogTheMessage("isLogout:" + isLogout.ToString(), "refereshToolBar", "info", "");

                // For example, _IsLogin true enables SignOut, CreateTemplate and MergeTemplate and
                // disables SignIn; false gives the reverse. Help and About are never touched, so
                // they stay enabled.
                if (CommonModule._IsLogin)
                {
                    isLogin = true;
                    isLogout = false;
                }
                else
                {
                    isLogin = false;
                    isLogout = true;
                }

                EvdezaCRMToolBar.Controls[Resources.SignOut].Enabled = isLogin;
                EvdezaCRMToolBar.Controls[Resources.SignIn].Enabled = isLogout;
                EvdezaCRMToolBar.Controls[Resources.CreateTemplate].Enabled = isLogin;
                EvdezaCRMToolBar.Controls[Resources.MergeTemplate].Enabled = isLogin;
                commandBars = null;
                EvdezaCRMToolBar = null;
            }
            catch (Exception ex) {
                CommonModule.LogTheMessage(ex.ToString(), "RefreshToolbar", "info", "");
            }
        }

    }
}
