/*
 * Fills three read-only labels from the executing assembly's product and company attributes and
 * its version, and offers one button that closes the window. The values are read once in the
 * constructor, after InitializeComponent has created the labels and after the language and style
 * helpers have run. Nothing is fetched from the network, so the window shows the same text each
 * time it opens.
 */
namespace wins
{
    using Code;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Product, company and version, as the add-in's assembly states them.
    /// </summary>
    public class about : Form
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label _product;
        private Label _company;
        private Label _version;
        private Button _ok;
        private Code.Language languageCnt;

        public about()
        {
            this.InitializeComponent();
            this.languageCnt = new Language(this);
            Code.style.changer.labelchanger(this);
            Code.style.changer.button(this._ok);
            // GetExecutingAssembly returns the assembly that holds this code, so the values are
            // the ones it was built with.
            Assembly assembly = Assembly.GetExecutingAssembly();
            // The attribute is looked up by type and cast, then its Product text is shown.
            this._product.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            this._company.Text = ((AssemblyCompanyAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCompanyAttribute))).Company;
            // Version.ToString gives all four parts, major.minor.build.revision.
            this._version.Text = assembly.GetName().Version.ToString();
        }

        private void _ok_Click(object sender, EventArgs e)
        {
            // Closing a form shown without ShowDialog also disposes it.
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
            this._product = new Label();
            this._company = new Label();
            this._version = new Label();
            this._ok = new Button();
            base.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 20);
            this.label1.Text = "Ürün";
            this.label2.Location = new Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Size = new Size(80, 20);
            this.label2.Text = "Firma";
            this.label3.Location = new Point(12, 65);
            this.label3.Name = "label3";
            this.label3.Size = new Size(80, 20);
            this.label3.Text = "Sürüm";
            this._product.Enabled = false;
            this._product.Location = new Point(100, 15);
            this._product.Name = "_product";
            this._product.Size = new Size(200, 20);
            this._company.Enabled = false;
            this._company.Location = new Point(100, 40);
            this._company.Name = "_company";
            this._company.Size = new Size(200, 20);
            this._version.Enabled = false;
            this._version.Location = new Point(100, 65);
            this._version.Name = "_version";
            this._version.Size = new Size(200, 20);
            this._ok.Location = new Point(200, 95);
            this._ok.Name = "_ok";
            this._ok.Size = new Size(100, 25);
            this._ok.TabIndex = 0;
            this._ok.Text = "Tamam";
            this._ok.Click += new EventHandler(this._ok_Click);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xef, 0xee, 0xea);
            this.ClientSize = new Size(320, 135);
            base.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this._product, this._company, this._version, this._ok });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "about";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Obveto - OutlookSMS Hakkında";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
