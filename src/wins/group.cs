/*
 * Lists the user's web groups and lets the user add or delete one. loadGroups binds the groups,
 * with name, description and record count, straight to the grid. It runs on Load and after each
 * successful add or delete, so the grid is always refreshed from the server. A nonzero response
 * code shows the error and leaves the grid as it was.
 */
namespace wins
{
    using Code;
    using Code.api;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The user's web groups: list, add and delete.
    /// </summary>
    public class group : Form
    {
        private IContainer components;
        private DataGridView _groupGrid;
        private DataGridViewTextBoxColumn name;
        private DataGridViewTextBoxColumn description;
        private DataGridViewTextBoxColumn recordcount;
        private Label label1;
        private Label label2;
        private TextBox _name;
        private TextBox _description;
        private Button _add;
        private Button _delete;
        private Code.Language languageCnt;
        private Worker worker = new Worker();

        public group()
        {
            this.InitializeComponent();
            this.languageCnt = new Language(this);
            Code.style.changer.labelchanger(this);
            Code.style.changer.buttonBlue(this._add);
            Code.style.changer.button(this._delete);
            Code.style.changer.dataGridView(this._groupGrid);
        }

        private void group_Load(object sender, EventArgs e)
        {
            this.loadGroups();
        }

        private void loadGroups()
        {
            ResponseGroup response = this.worker.getGroups();
            if (response.Response.code != 0)
            {
                MessageBox.Show(this.languageCnt.getError(response.Response));
                return;
            }
            // The grid rows are bound to these Group objects, and _delete_Click reads them back
            // through DataBoundItem.
            this._groupGrid.DataSource = response.Groups;
        }

        private void _add_Click(object sender, EventArgs e)
        {
            // A name that is only whitespace counts as empty. The description may be empty.
            if (this._name.Text.Trim().Length == 0)
            {
                MessageBox.Show(this.languageCnt.getValue("Grup adı boş olamaz."));
                return;
            }
            Group newGroup = new Group();
            newGroup.name = this._name.Text.Trim();
            newGroup.description = this._description.Text.Trim();
            Response response = this.worker.addGroup(newGroup);
            if (response.code != 0)
            {
                MessageBox.Show(this.languageCnt.getError(response));
                return;
            }
            // Cleared only on success, so rejected input stays for correction.
            this._name.ResetText();
            this._description.ResetText();
            this.loadGroups();
        }

        private void _delete_Click(object sender, EventArgs e)
        {
            if (this._groupGrid.CurrentRow == null)
            {
                return;
            }
            Group selected = (Group)this._groupGrid.CurrentRow.DataBoundItem;
            // A keyed lookup with a default text whose {0} is filled with the group name, for
            // example "Friends" produces "Friends" in quotes in the prompt.
            string msg = string.Format(this.languageCnt.getValue("deletegroup", "\"{0}\" grubu silinsin mi?"), selected.name);
            // Anything except OK, including closing the box, cancels the delete.
            if (MessageBox.Show(msg, this.languageCnt.getValue("Grup Silme Onayı"), MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            // The whole Group object is passed, not just an id.
            Response response = this.worker.deleteGroup(selected);
            if (response.code != 0)
            {
                MessageBox.Show(this.languageCnt.getError(response));
                return;
            }
            this.loadGroups();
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
            this._groupGrid = new DataGridView();
            this.name = new DataGridViewTextBoxColumn();
            this.description = new DataGridViewTextBoxColumn();
            this.recordcount = new DataGridViewTextBoxColumn();
            this.label1 = new Label();
            this.label2 = new Label();
            this._name = new TextBox();
            this._description = new TextBox();
            this._add = new Button();
            this._delete = new Button();
            ((ISupportInitialize)this._groupGrid).BeginInit();
            base.SuspendLayout();
            this.name.DataPropertyName = "name";
            this.name.HeaderText = "Grup Adı";
            this.name.Name = "name";
            this.name.Width = 200;
            this.description.DataPropertyName = "description";
            this.description.HeaderText = "Açıklama";
            this.description.Name = "description";
            this.description.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.recordcount.DataPropertyName = "recordcount";
            this.recordcount.HeaderText = "Kayıt Sayısı";
            this.recordcount.Name = "recordcount";
            this._groupGrid.AutoGenerateColumns = false;
            this._groupGrid.Columns.AddRange(new DataGridViewColumn[] { this.name, this.description, this.recordcount });
            this._groupGrid.Location = new Point(12, 12);
            this._groupGrid.Name = "_groupGrid";
            this._groupGrid.Size = new Size(560, 260);
            this._groupGrid.TabIndex = 0;
            this.label1.Location = new Point(12, 285);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 20);
            this.label1.Text = "Grup Adı";
            this.label2.Location = new Point(12, 315);
            this.label2.Name = "label2";
            this.label2.Size = new Size(80, 20);
            this.label2.Text = "Açıklama";
            this._name.Location = new Point(100, 282);
            this._name.Name = "_name";
            this._name.Size = new Size(250, 20);
            this._name.TabIndex = 1;
            this._description.Location = new Point(100, 312);
            this._description.Name = "_description";
            this._description.Size = new Size(250, 20);
            this._description.TabIndex = 2;
            this._add.Location = new Point(360, 310);
            this._add.Name = "_add";
            this._add.Size = new Size(100, 25);
            this._add.TabIndex = 3;
            this._add.Text = "Ekle";
            this._add.Click += new EventHandler(this._add_Click);
            this._delete.Location = new Point(472, 310);
            this._delete.Name = "_delete";
            this._delete.Size = new Size(100, 25);
            this._delete.TabIndex = 4;
            this._delete.Text = "Sil";
            this._delete.Click += new EventHandler(this._delete_Click);
            ((ISupportInitialize)this._groupGrid).EndInit();
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xef, 0xee, 0xea);
            this.ClientSize = new Size(584, 350);
            base.Controls.AddRange(new Control[] { this._groupGrid, this.label1, this.label2, this._name, this._description, this._add, this._delete });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "group";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Obveto - OutlookSMS Grup İşlemleri";
            base.Load += new EventHandler(this.group_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
