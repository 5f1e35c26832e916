/*
 * Shows the account's blacklist from the web API in a grid. The user can add a typed number or
 * remove the selected row. Every add or delete goes through send, which reloads the whole list on
 * success, so neither the grid nor the set of listed numbers is changed locally. The first load
 * happens when the form loads, not in the constructor. One Worker serves all calls.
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
    /// The account's blacklisted numbers: list, add and remove.
    /// </summary>
    public class blacklist : Form
    {
        private IContainer components;
        private DataGridView _blackGrid;
        private DataGridViewTextBoxColumn gsmno;
        private Label label1;
        private TextBox _gsmno;
        private Button _add;
        private Button _delete;
        private Code.Language languageCnt;
        private Worker worker = new Worker();
        /// <summary>
        /// Holds the numbers on the list and is replaced on each successful load. It refuses a
        /// duplicate before any call is made. Until the first load it is empty, so nothing counts
        /// as listed.
        /// </summary>
        private HashSet<string> listed = new HashSet<string>();

        public blacklist()
        {
            this.InitializeComponent();
            this.languageCnt = new Language(this);
            Code.style.changer.labelchanger(this);
            Code.style.changer.buttonBlue(this._add);
            Code.style.changer.button(this._delete);
            Code.style.changer.dataGridView(this._blackGrid);
        }

        private void blacklist_Load(object sender, EventArgs e)
        {
            this.loadBlackList();
        }

        private void loadBlackList()
        {
            ResponseBlackList response = this.worker.getBlackList();
            // A failed load leaves the previous grid and set as they were.
            if (response.Response.code != 0)
            {
                MessageBox.Show(this.languageCnt.getError(response.Response));
                return;
            }
            this.listed = response.GSMList;
            this._blackGrid.DataSource = response.BlackList;
        }

        private void _add_Click(object sender, EventArgs e)
        {
            // Keeps the last ten digits, so "0 532 123 45 67" gives "5321234567" and passes. "212
            // 123 45 67" gives "2121234567" and is refused, and fewer than ten digits give "",
            // which is also refused.
            string gsm = PortalSecurity.parseGSM(this._gsmno.Text, 10);
            if (!gsm.StartsWith("5"))
            {
                MessageBox.Show(this.languageCnt.getValue("Hatalı veya geçersiz gsm numarası"));
                return;
            }
            // The comparison uses the ten-digit form, so a duplicate is caught only when the API
            // lists numbers the same way.
            if (this.listed.Contains(gsm))
            {
                MessageBox.Show(this.languageCnt.getValue("Bu numara zaten listede."));
                return;
            }
            BlacklistSync sync = new BlacklistSync();
            sync.GSMList.Add(gsm);
            this.send(this.worker.addBlackList(sync));
            // The box is cleared whether or not the API took the number.
            this._gsmno.ResetText();
        }

        private void _delete_Click(object sender, EventArgs e)
        {
            // With no row selected, as in an empty grid, the click does nothing.
            if (this._blackGrid.CurrentRow == null)
            {
                return;
            }
            BlacklistSync sync = new BlacklistSync();
            // The row's bound item is a BlackList because the grid is bound to response.BlackList.
            sync.GSMList.Add(((BlackList)this._blackGrid.CurrentRow.DataBoundItem).gsmno);
            this.send(this.worker.deleteBlackList(sync));
        }

        private void send(Response response)
        {
            // On failure the list is not reloaded, so the grid keeps its old rows.
            if (response.code != 0)
            {
                MessageBox.Show(this.languageCnt.getError(response));
                return;
            }
            this.loadBlackList();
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
            this._blackGrid = new DataGridView();
            this.gsmno = new DataGridViewTextBoxColumn();
            this.label1 = new Label();
            this._gsmno = new TextBox();
            this._add = new Button();
            this._delete = new Button();
            ((ISupportInitialize)this._blackGrid).BeginInit();
            base.SuspendLayout();
            this.gsmno.DataPropertyName = "gsmno";
            this.gsmno.HeaderText = "GSM No";
            this.gsmno.Name = "gsmno";
            this.gsmno.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this._blackGrid.AutoGenerateColumns = false;
            this._blackGrid.Columns.Add(this.gsmno);
            this._blackGrid.Location = new Point(12, 12);
            this._blackGrid.Name = "_blackGrid";
            this._blackGrid.Size = new Size(360, 250);
            this._blackGrid.TabIndex = 0;
            this.label1.Location = new Point(12, 275);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 20);
            this.label1.Text = "GSM No";
            this._gsmno.Location = new Point(100, 272);
            this._gsmno.Name = "_gsmno";
            this._gsmno.Size = new Size(160, 20);
            this._gsmno.TabIndex = 1;
            this._add.Location = new Point(270, 270);
            this._add.Name = "_add";
            this._add.Size = new Size(100, 25);
            this._add.TabIndex = 2;
            this._add.Text = "Ekle";
            this._add.Click += new EventHandler(this._add_Click);
            this._delete.Location = new Point(270, 305);
            this._delete.Name = "_delete";
            this._delete.Size = new Size(100, 25);
            this._delete.TabIndex = 3;
            this._delete.Text = "Sil";
            this._delete.Click += new EventHandler(this._delete_Click);
            ((ISupportInitialize)this._blackGrid).EndInit();
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xef, 0xee, 0xea);
            this.ClientSize = new Size(384, 345);
            base.Controls.AddRange(new Control[] { this._blackGrid, this.label1, this._gsmno, this._add, this._delete });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "blacklist";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Obveto - OutlookSMS Blacklist";
            base.Load += new EventHandler(this.blacklist_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
