/*
 * Handles the ribbon's load and button clicks. On load it restores saved user details into
 * Globals, and each click opens a modal window. Buttons that use the SMS service first pass
 * CheckLogin, which gets a token once and keeps it in Globals.Token for later clicks. The login,
 * request and about buttons open without that check.
 */
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;
using Office = Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;
using Code;
using Code.api;
using Code.sellezo;
namespace OutlookSMS
{
    public partial class Ribbon1
    {
        Language languageCnt;
       
        public SMSUserInfo userInfo;
        private void Ribbon1_Load(object sender, RibbonUIEventArgs e)
        {
            // CheckLogin reads its messages from this instance, so it relies on Load having run
            // first.
            this.languageCnt = new Language(null);

            //global user info
            userInfo = FileHelper.getUserInfo();
            // A null result leaves Globals.SMSUser and RememberMe as they were.
            if (userInfo != null)
            {
                Globals.SMSUser = userInfo;
                Globals.RememberMe = true;
            }
            Code.sellezo.SELLEZOUser smcinfo = FileHelper.getSELLEZOUserInfo();
            if (smcinfo != null)
            {
                Globals.SELLEZOUser = smcinfo;
                Globals.RememberSELLEZO = true;
            }
        }
        #region Functions
        private bool CheckLogin()
        {
            if (!Code.PortalSecurity.IsConnectedToInternet())
            {
              // Being offline only shows a message here; the token step below still runs.
              System.Windows.Forms.MessageBox.Show(languageCnt.getError(94, ""));
            }
            Worker apiWorker = new Worker();
            // A token already held is reused, so the service is asked only while Globals.Token is
            // null or empty.
            if (string.IsNullOrEmpty(Globals.Token))
            {
                try
                {
                    Response result = apiWorker.getToken(Globals.SMSUser.username, Globals.SMSUser.vendorcode, Globals.SMSUser.password);
                    // A response code of 0 counts as success; any other code clears the token. Any
                    // exception, including one from a null Globals.SMSUser, is swallowed and
                    // leaves the token unset.
                    Globals.Token = result.code == 0 ? result.token : null;
                }
                catch { }
            }
            // Whichever path led here, an empty token shows an error and returns false.
            if (string.IsNullOrEmpty(Globals.Token))
            {
                System.Windows.Forms.MessageBox.Show(languageCnt.getError(98, ""));
                return false;
            }
            return true;
        }
        #endregion

        #region Events
        private void _groups_Click(object sender, RibbonControlEventArgs e)
        {
            // ShowDialog blocks the ribbon until the window is closed.
            if (!CheckLogin()) return;
            wins.group win = new wins.group();
            win.ShowDialog();
        }
        private void _contacts_Click(object sender, RibbonControlEventArgs e)
        {
            if (!CheckLogin()) return;
            wins.contacts win = new wins.contacts();
            win.ShowDialog();
        }
        private void _outlooks_Click(object sender, RibbonControlEventArgs e)
        {
            if (!CheckLogin()) return;
            wins.contacts_outlook win = new wins.contacts_outlook();
            win.ShowDialog();
        }

        private void _sendsms_Click(object sender, RibbonControlEventArgs e)
        {
            if (!CheckLogin()) return;
            wins.sendsms win = new wins.sendsms();
            win.ShowDialog();
        }

        private void _userlogin_Click(object sender, RibbonControlEventArgs e)
        {                                              
            // Passes the userInfo read at load, which is null when nothing was saved.
            wins.user_config win = new wins.user_config(this.userInfo);
            win.ShowDialog();
        }

        private void _request_Click(object sender, RibbonControlEventArgs e)
        {
            wins.request_form win = new wins.request_form();
            win.ShowDialog();
        }

        private void _about_Click(object sender, RibbonControlEventArgs e)
        {
            wins.about win = new wins.about();
            win.ShowDialog();
        }

        private void _smsreports_Click(object sender, RibbonControlEventArgs e)
        {
            if (!CheckLogin()) return;
            wins.Report win = new wins.Report();
            win.ShowDialog();
        }

        private void _loginInteraktive_Click(object sender, RibbonControlEventArgs e)
        {
            // Like the user login, request and about buttons, this opens without a login check.
            wins.user_smcconfig win = new wins.user_smcconfig();
            win.ShowDialog();
        }
        private void _blacklist_Click(object sender, RibbonControlEventArgs e)
        {
            if (!CheckLogin()) return;
            wins.blacklist win = new wins.blacklist();
            win.ShowDialog();
        }
        #endregion
    }
}
