/*
 * Shows the Outlook default contacts with a "Web'de" column and pushes checked Outlook contact
 * folders into web groups that have the same names. The constructor lists the contact folders;
 * Load fills the grid. Sync asks Contacts.getSyncList for each checked folder's contacts. It maps
 * each folder to a group through findGroup, which creates the group when it is missing, then sends
 * the contacts with one syncContacts call per folder. The first failure ends the run; folders
 * already sent stay sent.
 */
namespace wins
{
    using Code;
    using Code.api;
    using Code.outlook;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Outlook's contacts with their web status, and Outlook's contact folders sent into the web
    /// groups of the same names.
    /// </summary>
    public class contacts_outlook : Form
    {
        private IContainer components;
        private DataGridView _outlookGrid;
        private DataGridViewTextBoxColumn gsmno;
        private DataGridViewTextBoxColumn firstname;
        private DataGridViewTextBoxColumn lastname;
        private DataGridViewCheckBoxColumn isExists;
        private Label label1;
        private CheckedListBox _folderList;
        private Button _sync;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar _tp;
        private ToolStripStatusLabel _ts;
        private Code.Language languageCnt;
        private Worker worker = new Worker();

        public contacts_outlook()
        {
            this.InitializeComponent();
            this.languageCnt = new Language(this);
            Code.style.changer.labelchanger(this);
            Code.style.changer.button(this._sync);
            Code.style.changer.dataGridView(this._outlookGrid);
            // Folders are read once, when the form is built. Folders added in Outlook later need
            // the form to be reopened.
            foreach (ListItem folder in new Folder().getContactFolders())
            {
                this._folderList.Items.Add(folder);
            }
        }

        private void contacts_outlook_Load(object sender, EventArgs e)
        {
            this.loadContacts();
        }

        private void loadContacts()
        {
            // The whole grid is rebound on each call, so the web-status column is refreshed after
            // a sync.
            this._outlookGrid.DataSource = new Contacts().List(ContactType.DefaultContacts, this._tp, this._ts, this, true);
        }

        /// <summary>
        /// The web group of that name, added where there is none; null when the web API refuses.
        /// </summary>
        private Group findGroup(string name)
        {
            // Two passes let a newly added group be read back with its groupId. Example: "Work" is
            // missing, so pass 0 adds it and pass 1 finds and returns it. If pass 1 still does not
            // find it, it adds again, the loop ends, and null is returned.
            for (int attempt = 0; attempt < 2; attempt++)
            {
                ResponseGroup groups = this.worker.getGroups();
                if (groups.Response.code != 0)
                {
                    MessageBox.Show(this.languageCnt.getError(groups.Response));
                    return null;
                }
                // An exact, case-sensitive match on name, and the first match wins.
                Group found = groups.Groups.Find(g => g.name == name);
                if (found != null)
                {
                    return found;
                }
                Group newGroup = new Group();
                newGroup.name = name;
                newGroup.description = "";
                Response added = this.worker.addGroup(newGroup);
                if (added.code != 0)
                {
                    MessageBox.Show(this.languageCnt.getError(added));
                    return null;
                }
            }
            return null;
        }

        private void _sync_Click(object sender, EventArgs e)
        {
            // The user's checked folders. An empty selection stops before any Outlook or web work
            // is done.
            List<ListItem> folders = this._folderList.CheckedItems.Cast<ListItem>().ToList();
            if (folders.Count == 0)
            {
                MessageBox.Show(this.languageCnt.getValue("Lütfen aktarılacak klasörleri seçiniz."));
                return;
            }
            // The progress bar is visible only while the folders are read from Outlook.
            this._tp.Visible = true;
            Dictionary<ListItem, List<ContactInfo>> syncList = new Contacts().getSyncList(this._tp, this._ts, folders);
            this._tp.Visible = false;
            foreach (KeyValuePair<ListItem, List<ContactInfo>> folder in syncList)
            {
                // The folder's ListItem Key serves as the web group name.
                Group target = this.findGroup(folder.Key.Key);
                if (target == null)
                {
                    // Stops without reloading the grid or showing the completion message.
                    // findGroup has already shown the error.
                    return;
                }
                ContactSync sync = new ContactSync();
                sync.GroupId = target.groupId;
                sync.Contacts.AddRange(folder.Value);
                Response response = this.worker.syncContacts(sync);
                if (response.code != 0)
                {
                    MessageBox.Show(this.languageCnt.getError(response));
                    return;
                }
            }
            // Reached only when every folder was sent without error.
            this.loadContacts();
            MessageBox.Show(this.languageCnt.getValue("Aktarım tamamlandı."));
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
            this._outlookGrid = new DataGridView();
            this.gsmno = new DataGridViewTextBoxColumn();
            this.firstname = new DataGridViewTextBoxColumn();
            this.lastname = new DataGridViewTextBoxColumn();
            this.isExists = new DataGridViewCheckBoxColumn();
            this.label1 = new Label();
            this._folderList = new CheckedListBox();
            this._sync = new Button();
            this.statusStrip1 = new StatusStrip();
            this._tp = new ToolStripProgressBar();
            this._ts = new ToolStripStatusLabel();
            ((ISupportInitialize)this._outlookGrid).BeginInit();
            base.SuspendLayout();
            this.gsmno.DataPropertyName = "gsmno";
            this.gsmno.HeaderText = "GSM No";
            this.gsmno.Name = "gsmno";
            this.firstname.DataPropertyName = "firstname";
            this.firstname.HeaderText = "Ad";
            this.firstname.Name = "firstname";
            this.lastname.DataPropertyName = "lastname";
            this.lastname.HeaderText = "Soyad";
            this.lastname.Name = "lastname";
            this.lastname.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.isExists.DataPropertyName = "isExists";
            this.isExists.HeaderText = "Web'de";
            this.isExists.Name = "isExists";
            this._outlookGrid.AutoGenerateColumns = false;
            this._outlookGrid.Columns.AddRange(new DataGridViewColumn[] { this.gsmno, this.firstname, this.lastname, this.isExists });
            this._outlookGrid.Location = new Point(12, 12);
            this._outlookGrid.Name = "_outlookGrid";
            this._outlookGrid.Size = new Size(460, 330);
            this._outlookGrid.TabIndex = 0;
            this.label1.Location = new Point(485, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(200, 20);
            this.label1.Text = "Web'e aktarılacak klasörler";
            this._folderList.CheckOnClick = true;
            this._folderList.Location = new Point(485, 35);
            this._folderList.Name = "_folderList";
            this._folderList.Size = new Size(200, 270);
            this._folderList.TabIndex = 1;
            this._sync.Location = new Point(585, 315);
            this._sync.Name = "_sync";
            this._sync.Size = new Size(100, 25);
            this._sync.TabIndex = 2;
            this._sync.Text = "Aktar";
            this._sync.Click += new EventHandler(this._sync_Click);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this._tp, this._ts });
            this.statusStrip1.Name = "statusStrip1";
            this._tp.Name = "_tp";
            this._tp.Visible = false;
            this._ts.Name = "_ts";
            ((ISupportInitialize)this._outlookGrid).EndInit();
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xef, 0xee, 0xea);
            this.ClientSize = new Size(700, 380);
            base.Controls.AddRange(new Control[] { this._outlookGrid, this.label1, this._folderList, this._sync, this.statusStrip1 });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "contacts_outlook";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Obveto - OutlookSMS Outlook Kayıtları";
            base.Load += new EventHandler(this.contacts_outlook_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
