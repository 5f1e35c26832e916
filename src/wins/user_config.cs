/*
 * Logs the user in to the SMS gateway through SMSHelper.login and, on success, makes that user the
 * current one in Globals. The constructor fills the boxes from the SMSUserInfo it is given, when
 * there is one, and sets the remember box from Globals.RememberMe. Saving first rejects empty
 * fields. After a good login it stores the remember choice and, if the box is checked, writes the
 * text SMSHelper.userXml builds through FileHelper.saveUserInfo.
 */
namespace wins
{
    using Code;
    using OutlookSMS;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Logs the user in to the gateway and, when asked, remembers the user for the next start.
    /// </summary>
    public class user_config : Form
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox _username;
        private TextBox _vendorcode;
        private TextBox _password;
        private CheckBox _rememberMe;
        private Button _save;
        private Code.Language languageCnt;

        /// <summary>
        /// userInfo may be null; the boxes then start empty.
        /// </summary>
        public user_config(SMSUserInfo userInfo)
        {
            this.InitializeComponent();
            this.languageCnt = new Language(this);
            Code.style.changer.labelchanger(this);
            Code.style.changer.button(this._save);
            if (userInfo != null)
            {
                this._username.Text = userInfo.username;
                this._vendorcode.Text = userInfo.vendorcode;
                this._password.Text = userInfo.password;
            }
            this._rememberMe.Checked = Globals.RememberMe;
        }

        /// <summary>
        /// On a good login the user becomes Globals.SMSUser and the cached token is dropped, so that
        /// the next CheckLogin asks a token for this user. Nothing is saved on a failed login.
        /// </summary>
        private void _save_Click(object sender, EventArgs e)
        {
            // The user name and vendor code are trimmed both for this check and for the login, but
            // the password is not. Spaces in it therefore count, and a password made only of
            // spaces passes this check.
            if (this._username.Text.Trim().Length == 0 || this._vendorcode.Text.Trim().Length == 0 || this._password.Text.Length == 0)
            {
                MessageBox.Show(this.languageCnt.getValue("Lütfen tüm alanları doldurunuz."));
                return;
            }
            SMSUserInfo user = SMSHelper.login(this._username.Text.Trim(), this._vendorcode.Text.Trim(), this._password.Text);
            if (!user.isLogin)
            {
                MessageBox.Show(this.languageCnt.getValue("Kullanıcı adı, bayi kodu veya şifre hatalı."));
                return;
            }
            Globals.SMSUser = user;
            Globals.Token = null;
            // The flag is stored even when the box is unchecked. This method writes nothing in
            // that case, so it does not remove a file saved earlier.
            Globals.RememberMe = this._rememberMe.Checked;
            if (this._rememberMe.Checked)
            {
                // The saved values come from the login result, not from the text boxes.
                FileHelper.saveUserInfo(SMSHelper.userXml(user.username, user.vendorcode, user.password));
            }
            MessageBox.Show(this.languageCnt.getValue("Giriş başarılı. Kullanıcı bilgileriniz kaydedildi."));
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
            this.label3 = new Label();
            this._username = new TextBox();
            this._vendorcode = new TextBox();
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
            this.label2.Text = "Bayi Kodu";
            this.label3.Location = new Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Size = new Size(100, 20);
            this.label3.Text = "Şifre";
            this._username.Location = new Point(120, 12);
            this._username.Name = "_username";
            this._username.Size = new Size(180, 20);
            this._username.TabIndex = 0;
            this._vendorcode.Location = new Point(120, 42);
            this._vendorcode.Name = "_vendorcode";
            this._vendorcode.Size = new Size(180, 20);
            this._vendorcode.TabIndex = 1;
            this._password.Location = new Point(120, 72);
            this._password.Name = "_password";
            this._password.PasswordChar = '*';
            this._password.Size = new Size(180, 20);
            this._password.TabIndex = 2;
            this._rememberMe.Location = new Point(120, 100);
            this._rememberMe.Name = "_rememberMe";
            this._rememberMe.Size = new Size(180, 20);
            this._rememberMe.TabIndex = 3;
            this._rememberMe.Text = "Beni hatırla";
            this._save.Location = new Point(200, 130);
            this._save.Name = "_save";
            this._save.Size = new Size(100, 25);
            this._save.TabIndex = 4;
            this._save.Text = "Kaydet";
            this._save.Click += new EventHandler(this._save_Click);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xef, 0xee, 0xea);
            this.ClientSize = new Size(320, 170);
            base.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this._username, this._vendorcode, this._password, this._rememberMe, this._save });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "user_config";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Obveto - OutlookSMS Kullanıcı Girişi";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
