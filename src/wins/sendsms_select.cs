/*
 * Lets the user move contacts from an Outlook contact folder into a send list. The constructor
 * seeds the send list from the list it is given and fills the folder dropdown from
 * Folder().getContactFolders(). Choosing a folder reloads the left list through
 * Contacts.ListForSelect, with the progress bar shown during the load. Add and Add All both go
 * through addItems. Remove deletes the selected send-list entries. FormClosing copies the send
 * list into addedList, so the caller reads the result after the window has closed.
 */
namespace wins
{
    using Code;
    using Code.outlook;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Picks the SMS window's recipients from Outlook's contact folders. The send list starts as the
    /// list it is given, and addedList is the send list once the window closes.
    /// </summary>
    public class sendsms_select : Form
    {
        /// <summary>
        /// Holds the caller's own list until the form closes, then a new list. The items added here
        /// go only into _selectedList, so the list passed in is left unchanged.
        /// </summary>
        public List<ListItem> addedList;
        private IContainer components;
        private Label label1;
        private ComboBox _folders;
        private ListBox _contactList;
        private ListBox _selectedList;
        private Button _add;
        private Button _addAll;
        private Button _remove;
        private Button _ok;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar _tp;
        private ToolStripStatusLabel _ts;
        private Code.Language languageCnt;

        public sendsms_select(List<ListItem> list)
        {
            this.InitializeComponent();
            this.languageCnt = new Language(this);
            Code.style.changer.labelchanger(this);
            Code.style.changer.buttonBlue(this._add);
            Code.style.changer.buttonBlue(this._addAll);
            Code.style.changer.buttonBlue(this._remove);
            Code.style.changer.button(this._ok);
            this.addedList = list;
            foreach (ListItem item in list)
            {
                this._selectedList.Items.Add(item);
            }
            foreach (ListItem folder in new Folder().getContactFolders())
            {
                this._folders.Items.Add(folder);
            }
        }

        private void _folders_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._contactList.Items.Clear();
            this._tp.Visible = true;
            // The dropdown holds only ListItem objects, so SelectedItem casts safely. Its Value
            // selects the folder, and the progress bar, status label, form and Language object are
            // passed along so the load can report its progress.
            foreach (ListItem item in new Contacts().ListForSelect(((ListItem)this._folders.SelectedItem).Value, this._tp, this._ts, this, this.languageCnt))
            {
                this._contactList.Items.Add(item);
            }
            this._tp.Visible = false;
        }

        /// <summary>
        /// A number already on the send list is not added twice.
        /// </summary>
        private void addItems(IEnumerable<ListItem> items)
        {
            // The check goes by Value, not by displayed text, and also covers the incoming batch
            // itself. If the send list holds x and the batch is x, y, y, only the first y is
            // added, because HashSet.Add returns false for x and for the second y.
            HashSet<string> numbers = new HashSet<string>();
            foreach (ListItem item in this._selectedList.Items)
            {
                numbers.Add(item.Value);
            }
            foreach (ListItem item in items)
            {
                if (numbers.Add(item.Value))
                {
                    this._selectedList.Items.Add(item);
                }
            }
        }

        private void _add_Click(object sender, EventArgs e)
        {
            this.addItems(this._contactList.SelectedItems.Cast<ListItem>().ToList());
        }

        private void _addAll_Click(object sender, EventArgs e)
        {
            this.addItems(this._contactList.Items.Cast<ListItem>().ToList());
        }

        private void _remove_Click(object sender, EventArgs e)
        {
            // The selection is copied first, because removing entries from Items changes
            // SelectedItems while it is being walked.
            foreach (ListItem item in this._selectedList.SelectedItems.Cast<ListItem>().ToList())
            {
                this._selectedList.Items.Remove(item);
            }
        }

        private void _ok_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which is where addedList gets filled.
            base.Close();
        }

        private void sendsms_select_FormClosing(object sender, FormClosingEventArgs e)
        {
            // FormClosing runs however the window closes, the title-bar close box included, so
            // edits to the send list are kept even without pressing OK.
            this.addedList = this._selectedList.Items.Cast<ListItem>().ToList();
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
        /// Both lists use MultiExtended selection, so Shift and Ctrl can pick several entries. _tp
        /// stays hidden until a folder load shows it.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this._folders = new ComboBox();
            this._contactList = new ListBox();
            this._selectedList = new ListBox();
            this._add = new Button();
            this._addAll = new Button();
            this._remove = new Button();
            this._ok = new Button();
            this.statusStrip1 = new StatusStrip();
            this._tp = new ToolStripProgressBar();
            this._ts = new ToolStripStatusLabel();
            base.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(100, 20);
            this.label1.Text = "Kişi Klasörü";
            this._folders.DropDownStyle = ComboBoxStyle.DropDownList;
            this._folders.Location = new Point(120, 12);
            this._folders.Name = "_folders";
            this._folders.Size = new Size(250, 21);
            this._folders.TabIndex = 0;
            this._folders.SelectedIndexChanged += new EventHandler(this._folders_SelectedIndexChanged);
            this._contactList.Location = new Point(12, 45);
            this._contactList.Name = "_contactList";
            this._contactList.SelectionMode = SelectionMode.MultiExtended;
            this._contactList.Size = new Size(300, 300);
            this._contactList.TabIndex = 1;
            this._add.Location = new Point(320, 100);
            this._add.Name = "_add";
            this._add.Size = new Size(110, 25);
            this._add.TabIndex = 2;
            this._add.Text = "Ekle >";
            this._add.Click += new EventHandler(this._add_Click);
            this._addAll.Location = new Point(320, 135);
            this._addAll.Name = "_addAll";
            this._addAll.Size = new Size(110, 25);
            this._addAll.TabIndex = 3;
            this._addAll.Text = "Tümünü Ekle >>";
            this._addAll.Click += new EventHandler(this._addAll_Click);
            this._remove.Location = new Point(320, 170);
            this._remove.Name = "_remove";
            this._remove.Size = new Size(110, 25);
            this._remove.TabIndex = 4;
            this._remove.Text = "< Listeden Çıkar";
            this._remove.Click += new EventHandler(this._remove_Click);
            this._selectedList.Location = new Point(438, 45);
            this._selectedList.Name = "_selectedList";
            this._selectedList.SelectionMode = SelectionMode.MultiExtended;
            this._selectedList.Size = new Size(300, 300);
            this._selectedList.TabIndex = 5;
            this._ok.Location = new Point(638, 355);
            this._ok.Name = "_ok";
            this._ok.Size = new Size(100, 25);
            this._ok.TabIndex = 6;
            this._ok.Text = "Tamam";
            this._ok.Click += new EventHandler(this._ok_Click);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this._tp, this._ts });
            this.statusStrip1.Name = "statusStrip1";
            this._tp.Name = "_tp";
            this._tp.Visible = false;
            this._ts.Name = "_ts";
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xef, 0xee, 0xea);
            this.ClientSize = new Size(750, 410);
            base.Controls.AddRange(new Control[] { this.label1, this._folders, this._contactList, this._add, this._addAll, this._remove, this._selectedList, this._ok, this.statusStrip1 });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "sendsms_select";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Obveto - OutlookSMS Alıcı Seçimi";
            base.FormClosing += new FormClosingEventHandler(this.sendsms_select_FormClosing);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
