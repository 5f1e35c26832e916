/*
 * A wizard-style form for sending SMS messages, with a recipient-and-message page, a preview page
 * and a result page. The user builds a recipient list, either by typing numbers or through the
 * sendsms_select dialog, and writes a message that may contain {field} placeholders. Moving to the
 * preview page validates the input and runs doPreview. doPreview fills the grid and rebuilds
 * smslist, which the send button later saves into packets and pushes through SMSHelper.sendSMS.
 * Globals.SMSUser is replaced by a fresh SMSHelper.login call at load, at preview and at send, so
 * the displayed credit and the credit check use current values.
 */
namespace wins
{
    using Code;
    using Code.api;
    using Code.controls;
    using Code.sms;
    using Outlook2010.code.controls;
    using OutlookSMS;
    using OutlookSMS.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class sendsms : Form
    {
        private TabPage resultPage;
        private IContainer components;
        private Button _btnNext;
        private Button _btnPrev;
        private TabPage tabPage4;
        private Panel panel12;
        private Panel panel13;
        private Label _repeated;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label8;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label _2credit;
        private Label _2record;
        private Label _2originator;
        private Label _2senddate;
        private Button _sendSMS;
        private Label label18;
        private Label _2sendType;
        private DataGridView _dtPreview;
        private Panel panel14;
        private Label label21;
        private TabPage tabPage3;
        private TabPage tabPage1;
        private Panel panel3;
        private Panel panel5;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private ComboBox _originator;
        private Label _credit;
        private ExDateTimePicker _senddate;
        private ExSendType _sendType;
        private ExSMSBox exSMSBox1;
        private Label label3;
        private Panel panel6;
        private Label label2;
        private Panel panel4;
        private Panel panel1;
        private Button _addNewGSM;
        private MaskedTextBox _gsmno;
        private Label label1;
        private Button _openselectform;
        private ListBox listBox1;
        private Panel panel2;
        private Label label31;
        private TabControl tabControl1;
        private DataTable dt = new DataTable();
        private StatusStrip statusStrip1;
        private ToolStripProgressBar _tp;
        private ToolStripStatusLabel _ts;
        /// <summary>
        /// Holds the numbers and expanded messages to send. doPreview replaces it with a new list
        /// each time it runs, so the send button always works on the recipients from the latest
        /// preview.
        /// </summary>
        private SMSList smslist = new SMSList();
        private MaskedTextBox maskedTextBox1;
        private Button button1;
        private Button button2;
        private ComboBox comboBox1;
        private Panel panel15;
        private Panel panel16;
        private CheckBox checkBox3;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private Panel panel17;
        private Label label22;
        private Label _recordCount;
        private Label label9;
        private Code.Language languageCnt;
        /// <summary>
        /// Holds the designer text of _repeated, which contains a {0} slot. It is captured in the
        /// constructor before anything overwrites the label, so each preview can format a new
        /// duplicate count into the same template.
        /// </summary>
        private string repeatedFormat;

        /// <summary>
        /// Logs in again with the stored credentials and replaces Globals.SMSUser with the result.
        /// On success it fills the credit label and the originator list. On failure it shows error
        /// 98 and closes the form.
        /// </summary>
        private void LoadUserInfo()
        {
            Globals.SMSUser = SMSHelper.login(Globals.SMSUser.username, Globals.SMSUser.vendorcode, Globals.SMSUser.password);
            if (Globals.SMSUser.isLogin)
            {
                this._credit.Text = string.Format(this.languageCnt.NumericFormat, Globals.SMSUser.credit);
                this._originator.Items.Clear();
                foreach (string originator in Globals.SMSUser.originators)
                {
                    this._originator.Items.Add(originator);
                }
                // Assumes the login returned at least one originator; with an empty list, setting
                // SelectedIndex to 0 on the ComboBox throws.
                this._originator.SelectedIndex = 0;
                // Overwrites the fixed date set in InitializeComponent, so the picker starts at
                // the current time.
                this._senddate.Value = DateTime.Now;
            }
            else
            {
                MessageBox.Show(this.languageCnt.getError(98, ""));
                base.Close();
            }
        }

        public sendsms()
        {
            // InitializeComponent must run first, because Language, the style changers and the tab
            // removal below all act on controls it creates.
            this.InitializeComponent();
            this.languageCnt = new Language(this);
            Code.style.changer.buttonBlue(this._openselectform);
            Code.style.changer.buttonBlue(this._addNewGSM);
            Code.style.changer.buttonBlue(this.button1);
            Code.style.changer.buttonBlue(this.button2);
            Code.style.changer.labelchanger(this);
            Code.style.changer.button(this._btnNext);
            Code.style.changer.button(this._btnPrev);
            Code.style.changer.button(this._sendSMS);
            Code.style.changer.dataGridView(this._dtPreview);
            // The last tab page (the send result page) is detached here and kept in resultPage, so
            // Next and Prev can only move between the list page and the preview page. It is re-added
            // only after the user confirms sending.
            this.resultPage = this.tabControl1.TabPages[this.tabControl1.TabPages.Count - 1];
            this.tabControl1.TabPages.RemoveAt(this.tabControl1.TabPages.Count - 1);
            this.loadFilterContent();
            this.repeatedFormat = this._repeated.Text;
        }

        /// <summary>
        /// Each item pairs a localized display text with a field key. button2_Click wraps the
        /// selected key in braces to insert a placeholder, and parseMsg replaces exactly these
        /// eleven keys, so a key added here also needs a replacement there.
        /// </summary>
        private void loadFilterContent()
        {
            this.comboBox1.Items.Clear();
            this.comboBox1.Items.Add(new ListItem(this.languageCnt.getKeyword("Ad"), "firstname"));
            this.comboBox1.Items.Add(new ListItem(this.languageCnt.getKeyword("Soyad"), "lastname"));
            this.comboBox1.Items.Add(new ListItem(this.languageCnt.getKeyword("Email"), "email"));
            this.comboBox1.Items.Add(new ListItem(this.languageCnt.getKeyword("Telefon"), "phone"));
            this.comboBox1.Items.Add(new ListItem(this.languageCnt.getKeyword("Faks"), "fax"));
            this.comboBox1.Items.Add(new ListItem(this.languageCnt.getKeyword("Doğum Tarihi"), "birthday"));
            this.comboBox1.Items.Add(new ListItem(this.languageCnt.getKeyword("Evlilik Yıl Dönümü"), "anniversary"));
            this.comboBox1.Items.Add(new ListItem(this.languageCnt.getKeyword("Adres"), "address"));
            this.comboBox1.Items.Add(new ListItem(this.languageCnt.getKeyword("Web Sayfası"), "webpage"));
            this.comboBox1.Items.Add(new ListItem(this.languageCnt.getKeyword("Çalıştığı Firma"), "company"));
            this.comboBox1.Items.Add(new ListItem(this.languageCnt.getKeyword("Görev"), "jobtitle"));
        }

        private void sendsms_Load(object sender, EventArgs e)
        {
            // BeginInvoke queues LoadUserInfo to run after the Load handler has returned. This
            // lets its possible Close call happen outside the Load event.
            base.BeginInvoke(new MethodInvoker(this.LoadUserInfo));
        }

        private void _btnPrev_Click(object sender, EventArgs e)
        {
            // Button visibility is maintained by tabControl1_Selected, which hides Prev on the
            // first page and Next on the preview page.
            this.tabControl1.SelectedIndex--;
        }

        private void _btnNext_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedIndex++;
        }

        /// <summary>
        /// Runs for every tab change, whether it comes from clicking a tab or from Next, Prev or
        /// code. Entering the preview page validates first. An empty recipient list or empty
        /// message sends the user back to page 0, which raises this handler again before the outer
        /// call finishes.
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            if (this.tabControl1.SelectedIndex == 1)
            {
                if (this.listBox1.Items.Count == 0)
                {
                    this.tabControl1.SelectedIndex = 0;
                    MessageBox.Show(this.languageCnt.getValue("Gönderim yapılacak kayıtlar seçilmemiş."));
                }
                else if (this.exSMSBox1.Value.Length == 0)
                {
                    this.tabControl1.SelectedIndex = 0;
                    MessageBox.Show(this.languageCnt.getValue("Mesaj ayarları yapılmamış"));
                }
                else
                {
                    this.doPreview();
                }
            }
            this._btnPrev.Visible = this.tabControl1.SelectedIndex != 0;
            this._btnNext.Visible = this.tabControl1.SelectedIndex != 1;
        }

        /// <summary>
        /// Builds one grid row and one smslist entry per list item whose number parses to a
        /// non-empty string; other items are skipped but still count toward progress. Duplicates
        /// are kept in the grid and in smslist and only counted. For example, the numbers A, B, A
        /// give three rows, three smslist entries and a repeated count of 1.
        /// </summary>
        private void doPreview()
        {
            this.smslist = new SMSList();
            this._ts.Text = this.languageCnt.getValue("Önizleme Hazırlanıyor");
            this._tp.Visible = true;
            // DoEvents lets the status strip repaint during this loop, which runs on the UI
            // thread.
            Application.DoEvents();
            DataTable dataSource = new DataTable();
            dataSource.Columns.Add(this.languageCnt.getKeyword("GSM No"));
            dataSource.Columns.Add(this.languageCnt.getKeyword("Mesaj Metni"));
            double processed = 0.0;
            HashSet<string> uniqueNumbers = new HashSet<string>();
            int repeatedCount = 0;
            foreach (ListItem item in this.listBox1.Items)
            {
                string gsm = PortalSecurity.parseGSM(item.Value, 10);
                if (gsm.Length > 0)
                {
                    DataRow row = dataSource.NewRow();
                    // Parsed numbers are stored with the "90" prefix, the same form
                    // _addNewGSM_Click builds, so the duplicate check and the sent numbers match.
                    row[0] = "90" + gsm;
                    string msg = this.parseMsg(item.ContactInfo, this.exSMSBox1.Value);
                    row[1] = msg;
                    dataSource.Rows.Add(row);
                    if (uniqueNumbers.Contains("90" + gsm))
                    {
                        repeatedCount++;
                    }
                    else
                    {
                        uniqueNumbers.Add("90" + gsm);
                    }
                    this.smslist.add("90" + gsm, msg);
                }
                processed += 1.0;
                // The item count is nonzero here because tabControl1_Selected only calls doPreview
                // for a non-empty list. With 4 items, the bar reads 25 after the first, 50 after
                // the second, and so on.
                this._tp.Value = Convert.ToInt32((processed / Convert.ToDouble(this.listBox1.Items.Count)) * 100.0);
                this._ts.Text = string.Format(this.languageCnt.getValue("Önizleme Hazırlanıyor - {0:p}"), processed / Convert.ToDouble(this.listBox1.Items.Count));
                Application.DoEvents();
            }
            if (repeatedCount > 0)
            {
                this._repeated.Text = string.Format(this.repeatedFormat, string.Format(this.languageCnt.NumericFormat, repeatedCount));
                this._repeated.Visible = true;
            }
            else
            {
                this._repeated.Visible = false;
            }
            this._dtPreview.DataSource = dataSource;
            this._dtPreview.Columns[0].Width = 100;
            this._dtPreview.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Logs in again so the preview shows the current credit, not the value from form load.
            Globals.SMSUser = SMSHelper.login(Globals.SMSUser.username, Globals.SMSUser.vendorcode, Globals.SMSUser.password);
            this._2credit.Text = string.Format(this.languageCnt.NumericFormat, Globals.SMSUser.credit);
            this._2originator.Text = Convert.ToString(this._originator.SelectedItem);
            // Shows the total credit smslist needs, which is the same figure the send button
            // checks against the balance.
            this._2record.Text = string.Format(this.languageCnt.NumericFormat, this.smslist.getTotalNeedCredit());
            this._2senddate.Text = this._senddate.Value.ToString(this.languageCnt.LongDateFormat);
            this._tp.Visible = false;
            this._ts.Text = this.languageCnt.getValue("Önizleme Hazırlandı");
            // Type 0 shows the bulk-send text. Any other type shows the selected SMS-per-packet
            // and packet-per-minute display keys joined by " / ".
            this._2sendType.Text = (this._sendType.SendType.Type == 0) ? this.languageCnt.getValue("Toplu Gönder") : (this._sendType.SendType.SMSPerPacket.Key + " / " + this._sendType.SendType.PacketPerMin.Key);
            Application.DoEvents();
        }

        /// <summary>
        /// Replaces every {key} placeholder from loadFilterContent with the contact's field. With
        /// no contact, all placeholders are removed, so "Hello {firstname}" becomes "Hello ". For
        /// string fields that are null, string.Replace with a null new value also removes the
        /// placeholder.
        /// </summary>
        private string parseMsg(ContactInfo contactInfo, string msg)
        {
            if (contactInfo == null)
            {
                msg = msg.Replace("{firstname}", "");
                msg = msg.Replace("{lastname}", "");
                msg = msg.Replace("{email}", "");
                msg = msg.Replace("{phone}", "");
                msg = msg.Replace("{fax}", "");
                msg = msg.Replace("{birthday}", "");
                msg = msg.Replace("{anniversary}", "");
                msg = msg.Replace("{address}", "");
                msg = msg.Replace("{webpage}", "");
                msg = msg.Replace("{company}", "");
                msg = msg.Replace("{jobtitle}", "");
                return msg;
            }
            msg = msg.Replace("{firstname}", contactInfo.firstname);
            msg = msg.Replace("{lastname}", contactInfo.lastname);
            msg = msg.Replace("{email}", contactInfo.email);
            msg = msg.Replace("{phone}", contactInfo.phone);
            msg = msg.Replace("{fax}", contactInfo.fax);
            if (!string.IsNullOrEmpty(contactInfo.birthday))
            {
                // Birthday and anniversary are stored as ddMMyyyy text and reformatted with the
                // language's DateFormat. An empty value removes the placeholder instead of
                // parsing.
                msg = msg.Replace("{birthday}", PortalSecurity.TryParse(contactInfo.birthday, "ddMMyyyy").ToString(this.languageCnt.DateFormat));
            }
            else
            {
                msg = msg.Replace("{birthday}", "");
            }
            if (!string.IsNullOrEmpty(contactInfo.anniversary))
            {
                msg = msg.Replace("{anniversary}", PortalSecurity.TryParse(contactInfo.anniversary, "ddMMyyyy").ToString(this.languageCnt.DateFormat));
            }
            else
            {
                msg = msg.Replace("{anniversary}", "");
            }
            msg = msg.Replace("{address}", contactInfo.address);
            msg = msg.Replace("{webpage}", contactInfo.webpage);
            msg = msg.Replace("{company}", contactInfo.company);
            msg = msg.Replace("{jobtitle}", contactInfo.jobtitle);
            return msg;
        }

        private void _sendSMS_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Adds a manually typed number as a list item whose key and value are both the prefixed
        /// number. The duplicate check runs before the format check. An unparseable entry becomes
        /// the bare "90", fails the "905" prefix test and shows the invalid-number message.
        /// </summary>
        private void _addNewGSM_Click(object sender, EventArgs e)
        {
            string text = "90" + PortalSecurity.parseGSM(this._gsmno.Text, 10);
            foreach (ListItem item in this.listBox1.Items)
            {
                if (item.Value == text)
                {
                    MessageBox.Show(this.languageCnt.getValue("GSM Numarası daha önce eklenmiş."));
                    this._gsmno.Focus();
                    return;
                }
            }
            if (!text.StartsWith("905"))
            {
                MessageBox.Show(this.languageCnt.getValue("Hatalı veya geçersiz gsm numarası"));
                this._gsmno.Focus();
            }
            else
            {
                ListItem newItem = new ListItem(text, text);
                this.listBox1.Items.Add(newItem);
                this._gsmno.ResetText();
                this._gsmno.Focus();
                // "{0:#,0}" groups thousands using the current culture, so 1234 shows as "1,234"
                // where the group separator is a comma.
                this._recordCount.Text = string.Format("{0:#,0}", this.listBox1.Items.Count);
            }
        }

        /// <summary>
        /// Removes every selected item from the list. The selection is copied to a separate list
        /// first, because removing items while enumerating SelectedItems would change the
        /// collection being enumerated.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            List<ListItem> selected = new List<ListItem>();
            foreach (ListItem item in this.listBox1.SelectedItems)
            {
                try
                {
                    selected.Add(item);
                }
                catch
                {
                }
            }
            foreach (ListItem selectedItem in selected)
            {
                this.listBox1.Items.Remove(selectedItem);
            }
            this._recordCount.Text = string.Format("{0:#,0}", this.listBox1.Items.Count);
        }

        /// <summary>
        /// Hands a copy of the current recipients to the selection dialog, then replaces the whole
        /// list with the dialog's addedList. The dialog's result is therefore the complete new
        /// recipient list, not an addition. addedList is read before Dispose is called.
        /// </summary>
        private void _openselectform_Click(object sender, EventArgs e)
        {
            List<ListItem> exList = new List<ListItem>();
            foreach (ListItem item in this.listBox1.Items)
            {
                exList.Add(item);
            }
            sendsms_select select = new sendsms_select(exList);
            select.ShowDialog();
            exList = select.addedList;
            select.Dispose();
            this.listBox1.Items.Clear();
            foreach (ListItem addedItem in exList)
            {
                this.listBox1.Items.Add(addedItem);
            }
            this._recordCount.Text = string.Format("{0:#,0}", this.listBox1.Items.Count);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (this.comboBox1.SelectedItem == null)
            {
                return;
            }
            // Inserts the selected field key as a "{key}" placeholder at the message box's current
            // selection. Nothing happens if no field is chosen.
            this.exSMSBox1.AddTextSelection("{" + ((ListItem)this.comboBox1.SelectedItem).Value + "}");
        }

        /// <summary>
        /// Sends the previewed smslist. It logs in again, returns silently if the login fails, and
        /// refuses with error 97 when credit is below the total the list needs. After the user
        /// confirms, it shows the result page and walks through the three check boxes as stages
        /// complete.
        /// </summary>
        private void _sendSMS_Click_1(object sender, EventArgs e)
        {
            Globals.SMSUser = SMSHelper.login(Globals.SMSUser.username, Globals.SMSUser.vendorcode, Globals.SMSUser.password);
            if (!Globals.SMSUser.isLogin)
            {
                return;
            }
            if (Globals.SMSUser.credit < this.smslist.getTotalNeedCredit())
            {
                MessageBox.Show(this.languageCnt.getError(97, ""));
                return;
            }
            // RowCount counts preview rows, including duplicates, because the grid disallows added
            // rows and so has no empty new-row line.
            string msg = string.Format(this.languageCnt.getValue("confirmsms", "Toplam {0:#,0} kişiye {1:#,0} sms göndereceksiniz, İşleme devam etmek istediğinize emin misiniz ? "), this._dtPreview.RowCount, this.smslist.getTotalNeedCredit());
            if (MessageBox.Show(msg, this.languageCnt.getValue("SMS Gönderim Onayı"), MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // Re-attaching the detached result page and selecting it raises
                // tabControl1_Selected with index 2, which skips validation and preview.
                this.tabControl1.TabPages.Add(this.resultPage);
                this.tabControl1.SelectedIndex = this.tabControl1.TabPages.Count - 1;
                // Hiding the button prevents a second send from this form.
                this._sendSMS.Visible = false;
                // These parse the selected packet settings as integers; with the designer defaults
                // they are 1000 SMS per packet and 5 for the per-minute setting.
                int packetMessage = Convert.ToInt32(this._sendType.SendType.SelectedSMSPacketPer);
                int minuteWait = Convert.ToInt32(this._sendType.SendType.SelectedPacketPermin);
                this.checkBox1.Font = new Font(new FontFamily("Arial"), 8f, FontStyle.Bold);
                Application.DoEvents();
                // save uses the preview's originator label text, not the combo box, so the values
                // shown on the preview page are the ones sent.
                List<string> packets = this.smslist.save(this._senddate.Value, this._2originator.Text, this._sendType.SendType.Type, packetMessage, minuteWait);
                this.checkBox1.Checked = true;
                Application.DoEvents();
                this.checkBox2.Font = new Font(new FontFamily("Arial"), 8f, FontStyle.Bold);
                Application.DoEvents();
                bool allSent = true;
                foreach (string packet in packets)
                {
                    // Each packet is tried until sendSMS succeeds, up to five calls in all.
                    // Attempt 4 failing marks the send as failed and triggers the break. The loop
                    // then moves on to the next packet either way.
                    for (int attempt = 0; !SMSHelper.sendSMS(packet); attempt++)
                    {
                        if (attempt > 3)
                        {
                            allSent = false;
                            break;
                        }
                    }
                }
                // On failure the method returns early, leaving the second and third check boxes
                // unchecked.
                if (!allSent)
                {
                    MessageBox.Show(this.languageCnt.getValue("Paketleriniz Gateway'e gönderilemedi."));
                    return;
                }
                this.checkBox2.Checked = true;
                Application.DoEvents();
                this.checkBox3.Font = new Font(new FontFamily("Arial"), 8f, FontStyle.Bold);
                Application.DoEvents();
                this.checkBox3.Checked = true;
                Application.DoEvents();
            }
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
        /// Lays out the three tab pages in the order list, preview, result. The constructor relies
        /// on this order, because it detaches the last page as the result page. The send-type
        /// control starts with Type 0 and selected values "1000" and "5". The text of _repeated
        /// here contains the {0} slot captured as repeatedFormat.
        /// </summary>
        private void InitializeComponent()
        {
            this._btnNext = new Button();
            this._btnPrev = new Button();
            this.tabPage4 = new TabPage();
            this.panel12 = new Panel();
            this.panel13 = new Panel();
            this._repeated = new Label();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.label8 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this._2credit = new Label();
            this._2record = new Label();
            this._2originator = new Label();
            this._2senddate = new Label();
            this._sendSMS = new Button();
            this.label18 = new Label();
            this._2sendType = new Label();
            this._dtPreview = new DataGridView();
            this.panel14 = new Panel();
            this.label21 = new Label();
            this.tabPage3 = new TabPage();
            this.panel15 = new Panel();
            this.panel16 = new Panel();
            this.checkBox3 = new CheckBox();
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.panel17 = new Panel();
            this.label22 = new Label();
            this.tabPage1 = new TabPage();
            this.panel3 = new Panel();
            this.panel5 = new Panel();
            this.button2 = new Button();
            this.comboBox1 = new ComboBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this._originator = new ComboBox();
            this._credit = new Label();
            this._senddate = new ExDateTimePicker();
            this._sendType = new ExSendType();
            this.exSMSBox1 = new ExSMSBox();
            this.label3 = new Label();
            this.panel6 = new Panel();
            this.label2 = new Label();
            this.panel4 = new Panel();
            this.panel1 = new Panel();
            this._recordCount = new Label();
            this.label9 = new Label();
            this.button1 = new Button();
            this._addNewGSM = new Button();
            this._gsmno = new MaskedTextBox();
            this.label1 = new Label();
            this._openselectform = new Button();
            this.listBox1 = new ListBox();
            this.panel2 = new Panel();
            this.label31 = new Label();
            this.tabControl1 = new TabControl();
            this.statusStrip1 = new StatusStrip();
            this._tp = new ToolStripProgressBar();
            this._ts = new ToolStripStatusLabel();
            this.maskedTextBox1 = new MaskedTextBox();
            this.tabPage4.SuspendLayout();
            this.panel13.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((ISupportInitialize)this._dtPreview).BeginInit();
            this.panel14.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel17.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            base.SuspendLayout();
            this._btnNext.Location = new Point(750, 570);
            this._btnNext.Name = "_btnNext";
            this._btnNext.Size = new Size(158, 0x17);
            this._btnNext.TabIndex = 1;
            this._btnNext.Text = "Sonraki Adım >>";
            this._btnNext.UseVisualStyleBackColor = true;
            this._btnNext.Click += new EventHandler(this._btnNext_Click);
            this._btnPrev.Location = new Point(12, 570);
            this._btnPrev.Name = "_btnPrev";
            this._btnPrev.Size = new Size(0xab, 0x17);
            this._btnPrev.TabIndex = 2;
            this._btnPrev.Text = "Önceki Adım ";
            this._btnPrev.UseVisualStyleBackColor = true;
            this._btnPrev.Click += new EventHandler(this._btnPrev_Click);
            this.tabPage4.BackColor = Color.FromArgb(0xef, 0xee, 0xea);
            this.tabPage4.Controls.Add(this.panel12);
            this.tabPage4.Controls.Add(this.panel13);
            this.tabPage4.Controls.Add(this.panel14);
            this.tabPage4.Location = new Point(4, 0x16);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new Size(0x37c, 0x20e);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Önizleme";
            this.panel12.BackColor = Color.FromArgb(0xcc, 0x4e, 0);
            this.panel12.Location = new Point(3, 0x1f6);
            this.panel12.Name = "panel12";
            this.panel12.Size = new Size(0x376, 2);
            this.panel12.TabIndex = 0x12;
            this.panel13.BackColor = Color.FromArgb(0xe8, 0xe4, 0xd9);
            this.panel13.Controls.Add(this._repeated);
            this.panel13.Controls.Add(this.tableLayoutPanel4);
            this.panel13.Controls.Add(this._dtPreview);
            this.panel13.Location = new Point(3, 0x19);
            this.panel13.Name = "panel13";
            this.panel13.Size = new Size(0x376, 0x1df);
            this.panel13.TabIndex = 0x11;
            this._repeated.AutoSize = true;
            this._repeated.Font = new Font("Calibri", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this._repeated.ForeColor = Color.DarkRed;
            this._repeated.Location = new Point(0x1a5, 0x19d);
            this._repeated.Name = "_repeated";
            this._repeated.Size = new Size(350, 30);
            this._repeated.TabIndex = 5;
            this._repeated.Text = "Gönderim Listenizde Toplam {0} mükerrer kayıt bulunmaktadır.\r\nMesaj metinleriniz farklı ise bu uyarıyı dikkate almayınız";
            this._repeated.Visible = false;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150f));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel4.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label13, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.label14, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.label15, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this._2credit, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this._2record, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this._2originator, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this._2senddate, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this._sendSMS, 1, 6);
            this.tableLayoutPanel4.Controls.Add(this.label18, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this._2sendType, 1, 5);
            this.tableLayoutPanel4.Location = new Point(0, 0xf3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 7;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 29f));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 8f));
            this.tableLayoutPanel4.Size = new Size(0x19f, 0xd5);
            this.tableLayoutPanel4.TabIndex = 2;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(3, 20);
            this.label8.Name = "label8";
            this.label8.Size = new Size(70, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Mevcut Kredi";
            this.label13.AutoSize = true;
            this.label13.Location = new Point(3, 50);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x62, 13);
            this.label13.TabIndex = 1;
            this.label13.Text = "Toplam Kayıt Sayısı";
            this.label14.AutoSize = true;
            this.label14.Location = new Point(3, 80);
            this.label14.Name = "label14";
            this.label14.Size = new Size(0x56, 13);
            this.label14.TabIndex = 2;
            this.label14.Text = "Gönderen Kimliği";
            this.label15.AutoSize = true;
            this.label15.Location = new Point(3, 110);
            this.label15.Name = "label15";
            this.label15.Size = new Size(0x51, 13);
            this.label15.TabIndex = 3;
            this.label15.Text = "Gönderim Tarihi";
            this._2credit.AutoSize = true;
            this._2credit.Enabled = false;
            this._2credit.Location = new Point(0x99, 20);
            this._2credit.Name = "_2credit";
            this._2credit.Size = new Size(13, 13);
            this._2credit.TabIndex = 4;
            this._2credit.Text = "0";
            this._2record.AutoSize = true;
            this._2record.Enabled = false;
            this._2record.Location = new Point(0x99, 50);
            this._2record.Name = "_2record";
            this._2record.Size = new Size(13, 13);
            this._2record.TabIndex = 5;
            this._2record.Text = "0";
            this._2originator.AutoSize = true;
            this._2originator.Enabled = false;
            this._2originator.Location = new Point(0x99, 80);
            this._2originator.Name = "_2originator";
            this._2originator.Size = new Size(0x3a, 13);
            this._2originator.TabIndex = 6;
            this._2originator.Text = "_gönderen";
            this._2senddate.AutoSize = true;
            this._2senddate.Enabled = false;
            this._2senddate.Location = new Point(0x99, 110);
            this._2senddate.Name = "_2senddate";
            this._2senddate.Size = new Size(0x21, 13);
            this._2senddate.TabIndex = 7;
            this._2senddate.Text = "_tarih";
            this._sendSMS.Location = new Point(0x99, 170);
            this._sendSMS.Name = "_sendSMS";
            this._sendSMS.Size = new Size(0x98, 0x17);
            this._sendSMS.TabIndex = 8;
            this._sendSMS.Text = "Gönderime Başla";
            this._sendSMS.UseVisualStyleBackColor = true;
            this._sendSMS.Click += new EventHandler(this._sendSMS_Click_1);
            this.label18.AutoSize = true;
            this.label18.Location = new Point(3, 0x8a);
            this.label18.Name = "label18";
            this.label18.Size = new Size(0x5d, 13);
            this.label18.TabIndex = 9;
            this.label18.Text = "Gönderim Yöntemi";
            this._2sendType.AutoSize = true;
            this._2sendType.Enabled = false;
            this._2sendType.Location = new Point(0x99, 0x8a);
            this._2sendType.Name = "_2sendType";
            this._2sendType.Size = new Size(0x38, 13);
            this._2sendType.TabIndex = 10;
            this._2sendType.Text = "_sendtype";
            this._dtPreview.AllowUserToAddRows = false;
            this._dtPreview.AllowUserToDeleteRows = false;
            this._dtPreview.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dtPreview.Dock = DockStyle.Top;
            this._dtPreview.Location = new Point(0, 0);
            this._dtPreview.Name = "_dtPreview";
            this._dtPreview.ReadOnly = true;
            this._dtPreview.Size = new Size(0x376, 0xed);
            this._dtPreview.TabIndex = 2;
            this.panel14.BackColor = Color.FromArgb(0xe8, 0xe4, 0xd9);
            this.panel14.BackgroundImage = Resources.header1;
            this.panel14.Controls.Add(this.label21);
            this.panel14.Location = new Point(3, 5);
            this.panel14.Name = "panel14";
            this.panel14.Size = new Size(0x376, 20);
            this.panel14.TabIndex = 0x10;
            this.label21.AutoSize = true;
            this.label21.BackColor = Color.Transparent;
            this.label21.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label21.ForeColor = Color.FromArgb(0xfd, 0xe3, 0xd3);
            this.label21.Location = new Point(12, 2);
            this.label21.Name = "label21";
            this.label21.Size = new Size(0x3a, 13);
            this.label21.TabIndex = 0;
            this.label21.Text = "Önizleme";
            this.tabPage3.BackColor = Color.FromArgb(0xef, 0xee, 0xea);
            this.tabPage3.Controls.Add(this.panel15);
            this.tabPage3.Controls.Add(this.panel16);
            this.tabPage3.Controls.Add(this.panel17);
            this.tabPage3.Location = new Point(4, 0x16);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(0x37c, 0x20e);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Gönderim Sonucu";
            this.panel15.BackColor = Color.FromArgb(0xcc, 0x4e, 0);
            this.panel15.ForeColor = Color.FromArgb(0xcc, 0x4e, 0);
            this.panel15.Location = new Point(0x16, 160);
            this.panel15.Name = "panel15";
            this.panel15.Size = new Size(0x328, 2);
            this.panel15.TabIndex = 0x15;
            this.panel16.BackColor = Color.FromArgb(0xe8, 0xe4, 0xd9);
            this.panel16.Controls.Add(this.checkBox3);
            this.panel16.Controls.Add(this.checkBox1);
            this.panel16.Controls.Add(this.checkBox2);
            this.panel16.Location = new Point(0x16, 0x24);
            this.panel16.Name = "panel16";
            this.panel16.Size = new Size(0x328, 0x7d);
            this.panel16.TabIndex = 20;
            this.checkBox3.AutoSize = true;
            this.checkBox3.Enabled = false;
            this.checkBox3.Location = new Point(0x19, 0x54);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(0x83, 17);
            this.checkBox3.TabIndex = 3;
            this.checkBox3.Text = "Gönderim Tamamlandı";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox1.AutoSize = true;
            this.checkBox1.Enabled = false;
            this.checkBox1.Location = new Point(0x19, 0x11);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(0xe5, 17);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "SMS Gönderimi için paketleriniz hazırlanıyor";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox2.AutoSize = true;
            this.checkBox2.Enabled = false;
            this.checkBox2.Location = new Point(0x19, 0x33);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(0xbf, 17);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Text = "Paketleriniz Gateway'e Gönderiliyor";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.panel17.BackColor = Color.FromArgb(0xe8, 0xe4, 0xd9);
            this.panel17.BackgroundImage = Resources.header1;
            this.panel17.Controls.Add(this.label22);
            this.panel17.Location = new Point(0x16, 0x10);
            this.panel17.Name = "panel17";
            this.panel17.Size = new Size(0x328, 20);
            this.panel17.TabIndex = 0x13;
            this.label22.AutoSize = true;
            this.label22.BackColor = Color.Transparent;
            this.label22.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label22.ForeColor = Color.FromArgb(0xfd, 0xe3, 0xd3);
            this.label22.Location = new Point(12, 2);
            this.label22.Name = "label22";
            this.label22.Size = new Size(0x6b, 13);
            this.label22.TabIndex = 0;
            this.label22.Text = "Gönderim Sonucu";
            this.tabPage1.BackColor = Color.FromArgb(0xef, 0xee, 0xea);
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Controls.Add(this.panel5);
            this.tabPage1.Controls.Add(this.panel6);
            this.tabPage1.Controls.Add(this.panel4);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Location = new Point(4, 0x16);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(0x37c, 0x20e);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Gönderim Listesi Oluştur";
            this.panel3.BackColor = Color.FromArgb(0xcc, 0x4e, 0);
            this.panel3.Location = new Point(0x10b, 0x206);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0x26b, 2);
            this.panel3.TabIndex = 0x18;
            this.panel5.BackColor = Color.FromArgb(0xd9, 210, 0xbf);
            this.panel5.Controls.Add(this.button2);
            this.panel5.Controls.Add(this.comboBox1);
            this.panel5.Controls.Add(this.tableLayoutPanel1);
            this.panel5.Controls.Add(this.exSMSBox1);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Location = new Point(0x10b, 26);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new Padding(3);
            this.panel5.Size = new Size(0x26b, 0x1ee);
            this.panel5.TabIndex = 0x17;
            this.button2.Location = new Point(0x1fc, 0x10);
            this.button2.Name = "button2";
            this.button2.Size = new Size(0x4b, 0x17);
            this.button2.TabIndex = 4;
            this.button2.Text = "Alan Ekle";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(0x17d, 0x12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(0x79, 0x15);
            this.comboBox1.TabIndex = 3;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.88797f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 76.11203f));
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this._originator, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this._credit, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this._senddate, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this._sendType, 1, 3);
            this.tableLayoutPanel1.Location = new Point(6, 0xb8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tableLayoutPanel1.Size = new Size(0x25f, 0x7e);
            this.tableLayoutPanel1.TabIndex = 2;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x36, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Gönderen";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(3, 30);
            this.label5.Name = "label5";
            this.label5.Size = new Size(70, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Mevcut Kredi";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(3, 60);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x51, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Gönderim Tarihi";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(3, 90);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x5d, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Gönderim Yöntemi";
            this._originator.DropDownStyle = ComboBoxStyle.DropDownList;
            this._originator.FormattingEnabled = true;
            this._originator.Location = new Point(0x93, 3);
            this._originator.Name = "_originator";
            this._originator.Size = new Size(0x79, 0x15);
            this._originator.TabIndex = 4;
            this._credit.AutoSize = true;
            this._credit.Location = new Point(0x93, 30);
            this._credit.Name = "_credit";
            this._credit.Size = new Size(13, 13);
            this._credit.TabIndex = 5;
            this._credit.Text = "0";
            this._senddate.Location = new Point(0x93, 0x3f);
            this._senddate.Name = "_senddate";
            this._senddate.Size = new Size(0x13f, 0x18);
            this._senddate.TabIndex = 6;
            this._senddate.Value = new DateTime(0x7dd, 1, 0x15, 13, 0x11, 0, 0);
            this._sendType.Location = new Point(0x93, 0x5d);
            this._sendType.Name = "_sendType";
            SendType st = new SendType();
            ListItem packetPerMinItem = new ListItem();
            ListItem smsPerPacketItem = new ListItem();
            packetPerMinItem.ContactInfo = null;
            packetPerMinItem.Key = "1.000";
            packetPerMinItem.Value = "1000";
            st.PacketPerMin = packetPerMinItem;
            st.SelectedPacketPermin = "5";
            st.SelectedSMSPacketPer = "1000";
            smsPerPacketItem.ContactInfo = null;
            smsPerPacketItem.Key = "5 DK";
            smsPerPacketItem.Value = "5";
            st.SMSPerPacket = smsPerPacketItem;
            st.Type = 0;
            this._sendType.SendType = st;
            this._sendType.Size = new Size(0x1af, 30);
            this._sendType.TabIndex = 7;
            this.exSMSBox1.BackColor = Color.Transparent;
            this.exSMSBox1.Location = new Point(6, 0x30);
            this.exSMSBox1.Name = "exSMSBox1";
            this.exSMSBox1.Size = new Size(0x25f, 0x8e);
            this.exSMSBox1.TabIndex = 1;
            this.exSMSBox1.Value = "";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(6, 20);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x40, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Mesaj Metni";
            this.panel6.BackColor = Color.FromArgb(0xe8, 0xe4, 0xd9);
            this.panel6.BackgroundImage = Resources.header1;
            this.panel6.Controls.Add(this.label2);
            this.panel6.Location = new Point(0x10b, 6);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(0x26b, 20);
            this.panel6.TabIndex = 0x16;
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.ForeColor = Color.FromArgb(0xfd, 0xe3, 0xd3);
            this.label2.Location = new Point(12, 2);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x6a, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Gönderim Ayarları";
            this.panel4.BackColor = Color.FromArgb(0xcc, 0x4e, 0);
            this.panel4.Location = new Point(6, 0x206);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(0xff, 2);
            this.panel4.TabIndex = 0x15;
            this.panel1.BackColor = Color.FromArgb(0xd9, 210, 0xbf);
            this.panel1.Controls.Add(this._recordCount);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this._addNewGSM);
            this.panel1.Controls.Add(this._gsmno);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this._openselectform);
            this.panel1.Controls.Add(this.listBox1);
            this.panel1.Location = new Point(6, 26);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(3);
            this.panel1.Size = new Size(0xff, 0x1ee);
            this.panel1.TabIndex = 20;
            this._recordCount.AutoSize = true;
            this._recordCount.Location = new Point(0x8a, 0x197);
            this._recordCount.Name = "_recordCount";
            this._recordCount.Size = new Size(13, 13);
            this._recordCount.TabIndex = 7;
            this._recordCount.Text = "0";
            this.label9.AutoSize = true;
            this.label9.Location = new Point(7, 0x197);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x62, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "Toplam Kayıt Sayısı";
            this.button1.Location = new Point(10, 0x174);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0xef, 0x17);
            this.button1.TabIndex = 5;
            this.button1.Text = "Listeden Çıkar";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this._addNewGSM.Location = new Point(0x76, 0x1ce);
            this._addNewGSM.Name = "_addNewGSM";
            this._addNewGSM.Size = new Size(0x83, 0x17);
            this._addNewGSM.TabIndex = 4;
            this._addNewGSM.Text = "Ekle";
            this._addNewGSM.UseVisualStyleBackColor = true;
            this._addNewGSM.Click += new EventHandler(this._addNewGSM_Click);
            this._gsmno.Location = new Point(10, 0x1ce);
            this._gsmno.Mask = "(999) 000 00 00";
            this._gsmno.Name = "_gsmno";
            this._gsmno.Size = new Size(0x66, 20);
            this._gsmno.TabIndex = 3;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(7, 446);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x4e, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "GSM Numarası";
            this._openselectform.Location = new Point(4, 7);
            this._openselectform.Name = "_openselectform";
            this._openselectform.Size = new Size(0x57, 0x17);
            this._openselectform.TabIndex = 1;
            this._openselectform.Text = "Kime : ";
            this._openselectform.UseVisualStyleBackColor = true;
            this._openselectform.Click += new EventHandler(this._openselectform_Click);
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new Point(10, 0x24);
            this.listBox1.Name = "listBox1";
            this.listBox1.SelectionMode = SelectionMode.MultiSimple;
            this.listBox1.Size = new Size(0xef, 0x149);
            this.listBox1.TabIndex = 0;
            this.panel2.BackColor = Color.FromArgb(0xe8, 0xe4, 0xd9);
            this.panel2.BackgroundImage = Resources.header1;
            this.panel2.Controls.Add(this.label31);
            this.panel2.Location = new Point(6, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0xff, 20);
            this.panel2.TabIndex = 0x13;
            this.label31.AutoSize = true;
            this.label31.BackColor = Color.Transparent;
            this.label31.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label31.ForeColor = Color.FromArgb(0xfd, 0xe3, 0xd3);
            this.label31.Location = new Point(12, 2);
            this.label31.Name = "label31";
            this.label31.Size = new Size(100, 13);
            this.label31.TabIndex = 0;
            this.label31.Text = "Gönderim Listesi";
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(900, 0x228);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Selected += new TabControlEventHandler(this.tabControl1_Selected);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this._tp, this._ts });
            this.statusStrip1.Location = new Point(0, 0x25f);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(0x39c, 0x16);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            this._tp.Name = "_tp";
            this._tp.Size = new Size(100, 0x10);
            this._tp.Visible = false;
            this._ts.Name = "_ts";
            this._ts.Size = new Size(0, 0x11);
            this.maskedTextBox1.Location = new Point(10, 0x187);
            this.maskedTextBox1.Mask = "(999) 000 00 00";
            this.maskedTextBox1.Name = "maskedTextBox1";
            this.maskedTextBox1.Size = new Size(0x66, 20);
            this.maskedTextBox1.TabIndex = 3;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xef, 0xee, 0xea);
            this.ClientSize = new Size(0x39c, 0x275);
            base.Controls.Add(this.statusStrip1);
            base.Controls.Add(this._btnPrev);
            base.Controls.Add(this._btnNext);
            base.Controls.Add(this.tabControl1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "sendsms";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Obveto - OutlookSMS SMS Gönder";
            base.Load += new EventHandler(this.sendsms_Load);
            this.tabPage4.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((ISupportInitialize)this._dtPreview).EndInit();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
