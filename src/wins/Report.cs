/*
 * Lists the packet files kept on disk and, when one is picked, fetches that packet's report from
 * the web API through Worker. The constructor fills the list once from the file names and write
 * times. The selection handler then shows the four counts and binds the returned messages to the
 * grid. Each list entry keeps the packet id as its value, and that id is what getPacketDetail
 * receives. Nothing is fetched until the user selects an entry.
 */
namespace wins
{
    using Code;
    using Code.api;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// The packets this add-in sent (data\send\&lt;id&gt;.xml), newest first, and the delivery report
    /// of the chosen one.
    /// </summary>
    public class Report : Form
    {
        private IContainer components;
        private Label label1;
        private ListBox _packets;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label _total;
        private Label _delivered;
        private Label _undelivered;
        private Label _pending;
        private DataGridView _messageGrid;
        private DataGridViewTextBoxColumn gsmno;
        private DataGridViewTextBoxColumn firstname;
        private DataGridViewTextBoxColumn lastname;
        private DataGridViewTextBoxColumn msgbody;
        private DataGridViewTextBoxColumn senddate;
        private DataGridViewTextBoxColumn statusString;
        private Code.Language languageCnt;

        public Report()
        {
            this.InitializeComponent();
            this.languageCnt = new Language(this);
            Code.style.changer.labelchanger(this);
            Code.style.changer.dataGridView(this._messageGrid);
            // If the folder does not exist, the list stays empty instead of throwing.
            string sendFolder = FileHelper.GetApplicationPath() + "\\data\\send\\";
            if (Directory.Exists(sendFolder))
            {
                foreach (FileInfo packet in new DirectoryInfo(sendFolder).GetFiles("*.xml").OrderByDescending(f => f.LastWriteTime))
                {
                    // The file name without .xml is the packet id the gateway answered when the
                    // packet was sent.
                    string id = Path.GetFileNameWithoutExtension(packet.Name);
                    // The shown text is the id followed by the write time in the language's long
                    // date format, while the value is the bare id.
                    this._packets.Items.Add(new ListItem(id + " - " + packet.LastWriteTime.ToString(this.languageCnt.LongDateFormat), id));
                }
            }
        }

        private void _packets_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast holds because the constructor adds only ListItem entries to _packets.
            ResponsePacketDetail response = new Worker().getPacketDetail(((ListItem)this._packets.SelectedItem).Value);
            // On an error the counts and grid keep showing the previously selected packet.
            if (response.Response.code != 0)
            {
                MessageBox.Show(this.languageCnt.getError(response.Response));
                return;
            }
            this._total.Text = string.Format(this.languageCnt.NumericFormat, response.Report.total);
            this._delivered.Text = string.Format(this.languageCnt.NumericFormat, response.Report.delivered);
            this._undelivered.Text = string.Format(this.languageCnt.NumericFormat, response.Report.undelivered);
            this._pending.Text = string.Format(this.languageCnt.NumericFormat, response.Report.pending);
            // Only the six columns bound by DataPropertyName appear, since AutoGenerateColumns is
            // turned off.
            this._messageGrid.DataSource = response.Report.Messages;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static void place(Label label, string name, string text, int x, int y)
        {
            label.Location = new Point(x, y);
            label.Name = name;
            // Every label placed this way gets the same fixed 110 by 20 size.
            label.Size = new Size(110, 20);
            label.Text = text;
        }

        private static void column(DataGridViewTextBoxColumn column, string name, string header)
        {
            // Using one string for both the column name and the bound property keeps each column
            // tied to the report message property of that name.
            column.DataPropertyName = name;
            column.HeaderText = header;
            column.Name = name;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this._packets = new ListBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this._total = new Label();
            this._delivered = new Label();
            this._undelivered = new Label();
            this._pending = new Label();
            this._messageGrid = new DataGridView();
            this.gsmno = new DataGridViewTextBoxColumn();
            this.firstname = new DataGridViewTextBoxColumn();
            this.lastname = new DataGridViewTextBoxColumn();
            this.msgbody = new DataGridViewTextBoxColumn();
            this.senddate = new DataGridViewTextBoxColumn();
            this.statusString = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)this._messageGrid).BeginInit();
            base.SuspendLayout();
            place(this.label1, "label1", "Gönderilen Paketler", 12, 12);
            this._packets.Location = new Point(12, 35);
            this._packets.Name = "_packets";
            this._packets.Size = new Size(220, 400);
            this._packets.TabIndex = 0;
            this._packets.SelectedIndexChanged += new EventHandler(this._packets_SelectedIndexChanged);
            place(this.label2, "label2", "Toplam", 245, 12);
            place(this.label3, "label3", "İletilen", 245, 35);
            place(this.label4, "label4", "İletilemeyen", 475, 12);
            place(this.label5, "label5", "Rapor Beklenen", 475, 35);
            place(this._total, "_total", "0", 360, 12);
            place(this._delivered, "_delivered", "0", 360, 35);
            place(this._undelivered, "_undelivered", "0", 590, 12);
            place(this._pending, "_pending", "0", 590, 35);
            column(this.gsmno, "gsmno", "GSM No");
            column(this.firstname, "firstname", "Ad");
            column(this.lastname, "lastname", "Soyad");
            column(this.msgbody, "msgbody", "Mesaj Metni");
            column(this.senddate, "senddate", "Gönderim Tarihi");
            column(this.statusString, "statusString", "Durum");
            this.msgbody.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this._messageGrid.AutoGenerateColumns = false;
            this._messageGrid.Columns.AddRange(new DataGridViewColumn[] { this.gsmno, this.firstname, this.lastname, this.msgbody, this.senddate, this.statusString });
            this._messageGrid.Location = new Point(245, 65);
            this._messageGrid.Name = "_messageGrid";
            this._messageGrid.Size = new Size(640, 370);
            this._messageGrid.TabIndex = 1;
            ((ISupportInitialize)this._messageGrid).EndInit();
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xef, 0xee, 0xea);
            this.ClientSize = new Size(900, 450);
            base.Controls.AddRange(new Control[] { this.label1, this._packets, this.label2, this.label3, this.label4, this.label5, this._total, this._delivered, this._undelivered, this._pending, this._messageGrid });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Report";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Obveto - OutlookSMS SMS Raporları";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
