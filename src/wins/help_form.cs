/*
 * Shows a read-only, multiline text box filling a small tool window. Its text comes from
 * languageCnt.getKeyword, keyed by the word "Yardım" followed by the form name the caller passes.
 */
namespace wins
{
    using Code;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The help text of the window whose name it is given, kept in the language file.
    /// </summary>
    public class help_form : Form
    {
        private IContainer components;
        private TextBox _helpText;
        private Code.Language languageCnt;

        public help_form(string formName)
        {
            this.InitializeComponent();
            this.languageCnt = new Language(this);
            // The key is built as "Yardım " plus formName, so passing "group" looks up "Yardım
            // group".
            this._helpText.Text = this.languageCnt.getKeyword("Yardım " + formName);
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
            this._helpText = new TextBox();
            base.SuspendLayout();
            this._helpText.Dock = DockStyle.Fill;
            this._helpText.Multiline = true;
            this._helpText.Name = "_helpText";
            this._helpText.ReadOnly = true;
            this._helpText.TabIndex = 0;
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 160);
            base.Controls.Add(this._helpText);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "help_form";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Obveto - OutlookSMS Yardım";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
