/*
 * Logs the user in to InteraktifSMS with a user name and password, using a listing of unread
 * received messages as the login check. The constructor fills the boxes from Globals.SELLEZOUser,
 * when it is set, and the remember box from Globals.RememberSELLEZO. On save, a SELLEZOHelper
 * built from the boxes lists REC_UNREAD messages and reports through loginok whether the login
 * worked. Only after a good login does the user become Globals.SELLEZOUser and, when remembered,
 * get saved. The number of listed messages is shown before the form closes.
 */
namespace wins
{
    using Code;
    using Code.sellezo;
    using OutlookSMS;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Logs in to InteraktifSMS; the login also brings the unread incoming SMS into "Obveto Inbox".
    /// </summary>
    public class user_smcconfig : Form
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private TextBox _username;
        private TextBox _password;
        private CheckBox _rememberMe;
        private Button _save;
        private Code.Language languageCnt;

        public user_smcconfig()
        {
            this.InitializeComponent();
            this.languageCnt = new Language(this);
            Code.style.changer.labelchanger(this);
            Code.style.changer.button(this._save);
            if (Globals.SELLEZOUser != null)
            {
                this._username.Text = Globals.SELLEZOUser.Username;
                this._password.Text = Globals.SELLEZOUser.Password;
            }
            this._rememberMe.Checked = Globals.RememberSELLEZO;
        }

        private void _save_Click(object sender, EventArgs e)
        {
            // As in the gateway login, the user name is trimmed but the password is used exactly
            // as typed.
            if (this._username.Text.Trim().Length == 0 || this._password.Text.Length == 0)
            {
                MessageBox.Show(this.languageCnt.getValue("Lütfen tüm alanları doldurunuz."));
                return;
            }
            bool loginok;
            SELLEZOHelper helper = new SELLEZOHelper(this._username.Text.Trim(), this._password.Text);
            List<SELLEZOHelper.MessageInfo> messages;
            // Any exception from the listing, of whatever kind, ends in this one message and
            // leaves Globals unchanged.
            try
            {
                messages = helper.List(SELLEZOHelper.ListType.REC_UNREAD, out loginok);
            }
            catch
            {
                MessageBox.Show(this.languageCnt.getValue("InteraktifSMS mesajları alınamadı."));
                return;
            }
            // A listing that returns without throwing can still report a failed login. In that
            // case the messages are not used and nothing is stored.
            if (!loginok)
            {
                MessageBox.Show(this.languageCnt.getValue("InteraktifSMS kullanıcı adı veya şifre hatalı."));
                return;
            }
            // Built from the helper's own username and password, the values that were used for the
            // listing.
            Globals.SELLEZOUser = new SELLEZOUser(helper.username, helper.password);
            Globals.RememberSELLEZO = this._rememberMe.Checked;
            if (this._rememberMe.Checked)
            {
                // The name and password are saved as one string joined by "-": user "user1" with
                // password "pw" is saved as "user1-pw".
                FileHelper.saveSELLEZOUserInfo(helper.username + "-" + helper.password);
            }
            // The format text must hold {0}, which receives the count of listed messages; three
            // unread messages give 3.
            MessageBox.Show(string.Format(this.languageCnt.getValue("Giriş başarılı. {0} yeni mesaj Obveto Inbox klasörüne aktarıldı."), messages.Count));
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this._username = new TextBox();
            this._password = new TextBox();
            this._rememberMe = new CheckBox();
            this._save = new Button();
            base.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(100, 20);
            this.label1.Text = "Kullanıcı Adı";
            this.label2.Location = new Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new Size(100, 20);
            this.label2.Text = "Şifre";
            this._username.Location = new Point(120, 12);
            this._username.Name = "_username";
            this._username.Size = new Size(180, 20);
            this._username.TabIndex = 0;
            this._password.Location = new Point(120, 42);
            this._password.Name = "_password";
            this._password.PasswordChar = '*';
            this._password.Size = new Size(180, 20);
            this._password.TabIndex = 1;
            this._rememberMe.Location = new Point(120, 70);
            this._rememberMe.Name = "_rememberMe";
            this._rememberMe.Size = new Size(180, 20);
            this._rememberMe.TabIndex = 2;
            this._rememberMe.Text = "Beni hatırla";
            this._save.Location = new Point(200, 100);
            this._save.Name = "_save";
            this._save.Size = new Size(100, 25);
            this._save.TabIndex = 3;
            this._save.Text = "Kaydet";
            this._save.Click += new EventHandler(this._save_Click);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xef, 0xee, 0xea);
            this.ClientSize = new Size(320, 140);
            base.Controls.AddRange(new Control[] { this.label1, this.label2, this._username, this._password, this._rememberMe, this._save });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "user_smcconfig";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Obveto - OutlookSMS InteraktifSMS Kullanıcı Girişi";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
