/*
 * Collects a bulk SMS application in thirteen text boxes, checks that four required ones are
 * filled, and posts the data as XML to Settings.Default.RequestURL. InitializeComponent builds
 * each label and box row in one loop over three parallel arrays (captions, boxes, names), so the
 * three must keep the same order and length. The send handler copies every box, trimmed, into a
 * RequestInfo. A WebException, or an answer that begins with "ERR", shows a message and leaves the
 * form open. Any other answer is shown as the reference number, and then the form closes.
 */
namespace wins
{
    using Code;
    using Code.request;
    using OutlookSMS.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Net;
    using System.Windows.Forms;

    /// <summary>
    /// The application form for the bulk SMS service: sends RequestInfo.getXML() and shows the answer.
    /// </summary>
    public class request_form : Form
    {
        private IContainer components;
        /// <summary>
        /// One label per text box, at the same index as the box it names in the layout loop.
        /// </summary>
        private Label[] labels;
        private TextBox _companyname;
        private TextBox _contactname;
        private TextBox _contactsurname;
        private TextBox _contacttitle;
        private TextBox _phone;
        private TextBox _gsmphone;
        private TextBox _fax;
        private TextBox _email;
        private TextBox _website;
        private TextBox _address;
        private TextBox _taxname;
        private TextBox _taxnumber;
        private TextBox _comment;
        private Button _send;
        private Code.Language languageCnt;

        public request_form()
        {
            // Runs first so that the controls exist before the form is handed to Language and to
            // the style changer.
            this.InitializeComponent();
            this.languageCnt = new Language(this);
            Code.style.changer.labelchanger(this);
            Code.style.changer.button(this._send);
        }

        private void _send_Click(object sender, EventArgs e)
        {
            // These are the four fields whose captions end in "*". Because of Trim, a box holding
            // only spaces counts as empty: " " trims to "", which has length 0.
            if (this._companyname.Text.Trim().Length == 0 || this._contactname.Text.Trim().Length == 0 || this._contactsurname.Text.Trim().Length == 0 || this._gsmphone.Text.Trim().Length == 0)
            {
                MessageBox.Show(this.languageCnt.getValue("Firma adı, ad, soyad ve GSM telefonu zorunludur."));
                return;
            }
            RequestInfo info = new RequestInfo();
            info.companyname = this._companyname.Text.Trim();
            info.contactname = this._contactname.Text.Trim();
            info.contactsurname = this._contactsurname.Text.Trim();
            info.contacttitle = this._contacttitle.Text.Trim();
            info.phone = this._phone.Text.Trim();
            info.gsmphone = this._gsmphone.Text.Trim();
            info.fax = this._fax.Text.Trim();
            info.email = this._email.Text.Trim();
            info.website = this._website.Text.Trim();
            info.address = this._address.Text.Trim();
            info.taxname = this._taxname.Text.Trim();
            info.taxnumber = this._taxnumber.Text.Trim();
            info.comment = this._comment.Text.Trim();
            string answer;
            try
            {
                // Only WebException is caught here; any other exception from the post leaves the
                // handler without a message.
                answer = HTTPPoster.sendXMLUTF8(Settings.Default.RequestURL, info.getXML());
            }
            catch (WebException)
            {
                MessageBox.Show(this.languageCnt.getError(94, ""));
                return;
            }
            // Every answer that does not start with "ERR", an empty one included, goes on as the
            // reference number.
            if (answer.StartsWith("ERR"))
            {
                MessageBox.Show(this.languageCnt.getValue("Başvurunuz gönderilemedi."));
                return;
            }
            // The text looked up for "requestsent" is used as a format string, and the server's
            // answer goes in at {0}.
            MessageBox.Show(string.Format(this.languageCnt.getValue("requestsent", "Başvurunuz alındı. Referans numaranız: {0}"), answer));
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

        /// <summary>
        /// Row i places its box at y = 12 + 28·i and its label 3 pixels lower. The last row, i =
        /// 12, puts its box at y 348 to 368, just above the send button at y 380. TabIndex follows
        /// the row order, and the button comes after the rows at 13.
        /// </summary>
        private void InitializeComponent()
        {
            string[] captions = { "Firma Adı *", "Ad *", "Soyad *", "Ünvan", "Telefon", "GSM Telefon *", "Faks", "E-posta", "Web Sitesi", "Adres", "Vergi Dairesi", "Vergi No", "Açıklama" };
            TextBox[] boxes = {
                this._companyname = new TextBox(), this._contactname = new TextBox(), this._contactsurname = new TextBox(), this._contacttitle = new TextBox(),
                this._phone = new TextBox(), this._gsmphone = new TextBox(), this._fax = new TextBox(), this._email = new TextBox(), this._website = new TextBox(),
                this._address = new TextBox(), this._taxname = new TextBox(), this._taxnumber = new TextBox(), this._comment = new TextBox() };
            string[] names = { "_companyname", "_contactname", "_contactsurname", "_contacttitle", "_phone", "_gsmphone", "_fax", "_email", "_website", "_address", "_taxname", "_taxnumber", "_comment" };
            this.labels = new Label[boxes.Length];
            this._send = new Button();
            base.SuspendLayout();
            for (int i = 0; i < boxes.Length; i++)
            {
                this.labels[i] = new Label();
                this.labels[i].Location = new Point(12, 15 + (i * 28));
                this.labels[i].Name = "label" + (i + 1);
                this.labels[i].Size = new Size(110, 20);
                this.labels[i].Text = captions[i];
                boxes[i].Location = new Point(130, 12 + (i * 28));
                boxes[i].Name = names[i];
                boxes[i].Size = new Size(260, 20);
                boxes[i].TabIndex = i;
                base.Controls.Add(this.labels[i]);
                base.Controls.Add(boxes[i]);
            }
            this._send.Location = new Point(290, 380);
            this._send.Name = "_send";
            this._send.Size = new Size(100, 25);
            this._send.TabIndex = boxes.Length;
            this._send.Text = "Gönder";
            this._send.Click += new EventHandler(this._send_Click);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xef, 0xee, 0xea);
            this.ClientSize = new Size(405, 420);
            base.Controls.Add(this._send);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "request_form";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Obveto Toplu SMS Başvuru Formu";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
