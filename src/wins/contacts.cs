/*
 * Shows the contacts of one web group and lets the user add, delete and export them. Load fills
 * the group combo from worker.getGroups. Choosing a group calls loadContacts, which binds that
 * group's contacts to the grid and keeps them in contactList. Add and delete each make one worker
 * call and then reload, so the grid always reflects the server and not a local edit. Export to
 * Outlook sends contactList, the last loaded list. Any nonzero response code shows the message
 * from languageCnt.getError and stops that action.
 */
namespace wins
{
    using Code;
    using Code.api;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A web group's contacts: list, add, delete, and copy them into Outlook's "Obveto Kişiler".
    /// </summary>
    public class contacts : Form
    {
        private IContainer components;
        private Label label1;
        private ComboBox _groups;
        private DataGridView _contactGrid;
        private DataGridViewTextBoxColumn gsmno;
        private DataGridViewTextBoxColumn firstname;
        private DataGridViewTextBoxColumn lastname;
        private DataGridViewTextBoxColumn email;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox _gsmno;
        private TextBox _firstname;
        private TextBox _lastname;
        private TextBox _email;
        private Button _add;
        private Button _delete;
        private Button _toOutlook;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar _tp;
        private ToolStripStatusLabel _ts;
        private Code.Language languageCnt;
        private Worker worker = new Worker();
        /// <summary>
        /// Replaced on each successful load. It starts empty, so exporting before a group is chosen
        /// passes an empty list.
        /// </summary>
        private List<ContactInfo> contactList = new List<ContactInfo>();

        public contacts()
        {
            this.InitializeComponent();
            this.languageCnt = new Language(this);
            Code.style.changer.labelchanger(this);
            Code.style.changer.buttonBlue(this._add);
            Code.style.changer.button(this._delete);
            Code.style.changer.buttonBlue(this._toOutlook);
            Code.style.changer.dataGridView(this._contactGrid);
        }

        private void contacts_Load(object sender, EventArgs e)
        {
            // If this fails, the combo stays empty and no group can be chosen.
            ResponseGroup response = this.worker.getGroups();
            if (response.Response.code != 0)
            {
                MessageBox.Show(this.languageCnt.getError(response.Response));
                return;
            }
            foreach (Group item in response.Groups)
            {
                this._groups.Items.Add(item);
            }
        }

        private void loadContacts()
        {
            // The cast assumes a group is selected. That holds here because this is only reached
            // from the combo's selection change and after add or delete succeed.
            ResponseContact response = this.worker.getContacts(((Group)this._groups.SelectedItem).groupId);
            if (response.Response.code != 0)
            {
                MessageBox.Show(this.languageCnt.getError(response.Response));
                return;
            }
            // The list and the grid change together only on success. A failed reload leaves the
            // previous group's contacts on screen and in contactList.
            this.contactList = response.Contacts;
            this._contactGrid.DataSource = this.contactList;
        }

        private void _groups_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.loadContacts();
        }

        private void _add_Click(object sender, EventArgs e)
        {
            // Checked first because the group id is read from the combo further down.
            if (this._groups.SelectedItem == null)
            {
                MessageBox.Show(this.languageCnt.getValue("Lütfen bir grup seçiniz."));
                return;
            }
            // The parsed value is accepted only when it starts with "5". Any other result is
            // rejected before a request is made.
            string gsm = PortalSecurity.parseGSM(this._gsmno.Text, 10);
            if (!gsm.StartsWith("5"))
            {
                MessageBox.Show(this.languageCnt.getValue("Hatalı veya geçersiz gsm numarası"));
                return;
            }
            ContactInfo contact = new ContactInfo();
            contact.gsmno = gsm;
            contact.firstname = this._firstname.Text.Trim();
            contact.lastname = this._lastname.Text.Trim();
            contact.email = this._email.Text.Trim();
            // The same ContactSync request carries a single contact here and whole folders in
            // contacts_outlook.
            ContactSync sync = new ContactSync();
            sync.GroupId = ((Group)this._groups.SelectedItem).groupId;
            sync.Contacts.Add(contact);
            Response response = this.worker.syncContacts(sync);
            if (response.code != 0)
            {
                MessageBox.Show(this.languageCnt.getError(response));
                return;
            }
            // The inputs are cleared only after the server accepts the contact, so a rejected
            // entry stays in place to be corrected.
            this._gsmno.ResetText();
            this._firstname.ResetText();
            this._lastname.ResetText();
            this._email.ResetText();
            this.loadContacts();
        }

        private void _delete_Click(object sender, EventArgs e)
        {
            if (this._contactGrid.CurrentRow == null)
            {
                return;
            }
            // The cast works because the grid's DataSource is the List<ContactInfo> set in
            // loadContacts.
            ContactInfo selected = (ContactInfo)this._contactGrid.CurrentRow.DataBoundItem;
            // Deletion is keyed by the group in the combo plus the row's contactId.
            Response response = this.worker.deleteContact(((Group)this._groups.SelectedItem).groupId, selected.contactId);
            if (response.code != 0)
            {
                MessageBox.Show(this.languageCnt.getError(response));
                return;
            }
            this.loadContacts();
        }

        private void _toOutlook_Click(object sender, EventArgs e)
        {
            // No group check is made here. Whatever list was last loaded, possibly empty, is
            // passed along with the status bar controls for progress.
            new Code.outlook.Contacts().addObvetoContacts(this.contactList, this._tp, this._ts);
            MessageBox.Show(this.languageCnt.getValue("Kayıtlar Outlook'a aktarıldı."));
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
            this._groups = new ComboBox();
            this._contactGrid = new DataGridView();
            this.gsmno = new DataGridViewTextBoxColumn();
            this.firstname = new DataGridViewTextBoxColumn();
            this.lastname = new DataGridViewTextBoxColumn();
            this.email = new DataGridViewTextBoxColumn();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this._gsmno = new TextBox();
            this._firstname = new TextBox();
            this._lastname = new TextBox();
            this._email = new TextBox();
            this._add = new Button();
            this._delete = new Button();
            this._toOutlook = new Button();
            this.statusStrip1 = new StatusStrip();
            this._tp = new ToolStripProgressBar();
            this._ts = new ToolStripStatusLabel();
            ((ISupportInitialize)this._contactGrid).BeginInit();
            base.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 20);
            this.label1.Text = "Grup";
            this._groups.DropDownStyle = ComboBoxStyle.DropDownList;
            this._groups.Location = new Point(100, 12);
            this._groups.Name = "_groups";
            this._groups.Size = new Size(250, 21);
            this._groups.TabIndex = 0;
            this._groups.SelectedIndexChanged += new EventHandler(this._groups_SelectedIndexChanged);
            this.gsmno.DataPropertyName = "gsmno";
            this.gsmno.HeaderText = "GSM No";
            this.gsmno.Name = "gsmno";
            this.firstname.DataPropertyName = "firstname";
            this.firstname.HeaderText = "Ad";
            this.firstname.Name = "firstname";
            this.lastname.DataPropertyName = "lastname";
            this.lastname.HeaderText = "Soyad";
            this.lastname.Name = "lastname";
            this.email.DataPropertyName = "email";
            this.email.HeaderText = "E-posta";
            this.email.Name = "email";
            this.email.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this._contactGrid.AutoGenerateColumns = false;
            this._contactGrid.Columns.AddRange(new DataGridViewColumn[] { this.gsmno, this.firstname, this.lastname, this.email });
            this._contactGrid.Location = new Point(12, 45);
            this._contactGrid.Name = "_contactGrid";
            this._contactGrid.Size = new Size(560, 250);
            this._contactGrid.TabIndex = 1;
            this.label2.Location = new Point(12, 308);
            this.label2.Name = "label2";
            this.label2.Size = new Size(80, 20);
            this.label2.Text = "GSM No";
            this.label3.Location = new Point(12, 338);
            this.label3.Name = "label3";
            this.label3.Size = new Size(80, 20);
            this.label3.Text = "Ad";
            this.label4.Location = new Point(290, 308);
            this.label4.Name = "label4";
            this.label4.Size = new Size(80, 20);
            this.label4.Text = "Soyad";
            this.label5.Location = new Point(290, 338);
            this.label5.Name = "label5";
            this.label5.Size = new Size(80, 20);
            this.label5.Text = "E-posta";
            this._gsmno.Location = new Point(100, 305);
            this._gsmno.Name = "_gsmno";
            this._gsmno.Size = new Size(170, 20);
            this._gsmno.TabIndex = 2;
            this._firstname.Location = new Point(100, 335);
            this._firstname.Name = "_firstname";
            this._firstname.Size = new Size(170, 20);
            this._firstname.TabIndex = 3;
            this._lastname.Location = new Point(380, 305);
            this._lastname.Name = "_lastname";
            this._lastname.Size = new Size(190, 20);
            this._lastname.TabIndex = 4;
            this._email.Location = new Point(380, 335);
            this._email.Name = "_email";
            this._email.Size = new Size(190, 20);
            this._email.TabIndex = 5;
            this._add.Location = new Point(12, 370);
            this._add.Name = "_add";
            this._add.Size = new Size(100, 25);
            this._add.TabIndex = 6;
            this._add.Text = "Ekle";
            this._add.Click += new EventHandler(this._add_Click);
            this._delete.Location = new Point(120, 370);
            this._delete.Name = "_delete";
            this._delete.Size = new Size(100, 25);
            this._delete.TabIndex = 7;
            this._delete.Text = "Sil";
            this._delete.Click += new EventHandler(this._delete_Click);
            this._toOutlook.Location = new Point(440, 370);
            this._toOutlook.Name = "_toOutlook";
            this._toOutlook.Size = new Size(130, 25);
            this._toOutlook.TabIndex = 8;
            this._toOutlook.Text = "Outlook'a Aktar";
            this._toOutlook.Click += new EventHandler(this._toOutlook_Click);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this._tp, this._ts });
            this.statusStrip1.Name = "statusStrip1";
            this._tp.Name = "_tp";
            this._tp.Visible = false;
            this._ts.Name = "_ts";
            ((ISupportInitialize)this._contactGrid).EndInit();
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xef, 0xee, 0xea);
            this.ClientSize = new Size(584, 430);
            base.Controls.AddRange(new Control[] { this.label1, this._groups, this._contactGrid, this.label2, this.label3, this.label4, this.label5, this._gsmno, this._firstname, this._lastname, this._email, this._add, this._delete, this._toOutlook, this.statusStrip1 });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "contacts";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Obveto - OutlookSMS Kayıtlar";
            base.Load += new EventHandler(this.contacts_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
