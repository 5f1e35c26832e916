using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Outlook2010.code.controls
{
    partial class ExSendType
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel3 = new System.Windows.Forms.Panel();
            this._sendTypeDetail = new System.Windows.Forms.Panel();
            this._packetPerMin = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this._smsPerPacket = new System.Windows.Forms.ComboBox();
            this._sendType = new System.Windows.Forms.ComboBox();
            this.panel3.SuspendLayout();
            this._sendTypeDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this._sendTypeDetail);
            this.panel3.Controls.Add(this._sendType);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(404, 36);
            this.panel3.TabIndex = 10;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // _sendTypeDetail
            // 
            this._sendTypeDetail.Controls.Add(this._packetPerMin);
            this._sendTypeDetail.Controls.Add(this.label17);
            this._sendTypeDetail.Controls.Add(this._smsPerPacket);
            this._sendTypeDetail.Location = new System.Drawing.Point(201, 0);
            this._sendTypeDetail.Name = "_sendTypeDetail";
            this._sendTypeDetail.Size = new System.Drawing.Size(201, 33);
            this._sendTypeDetail.TabIndex = 1;
            this._sendTypeDetail.Visible = false;
            // 
            // _packetPerMin
            // 
            this._packetPerMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._packetPerMin.FormattingEnabled = true;
            this._packetPerMin.Location = new System.Drawing.Point(124, 3);
            this._packetPerMin.Name = "_packetPerMin";
            this._packetPerMin.Size = new System.Drawing.Size(69, 21);
            this._packetPerMin.TabIndex = 2;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(106, 11);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(12, 13);
            this.label17.TabIndex = 1;
            this.label17.Text = "/";
            // 
            // _smsPerPacket
            // 
            this._smsPerPacket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._smsPerPacket.FormattingEnabled = true;
            this._smsPerPacket.Location = new System.Drawing.Point(3, 3);
            this._smsPerPacket.Name = "_smsPerPacket";
            this._smsPerPacket.Size = new System.Drawing.Size(97, 21);
            this._smsPerPacket.TabIndex = 0;
            // 
            // _sendType
            // 
            this._sendType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._sendType.FormattingEnabled = true;
            this._sendType.Items.AddRange(new object[] {
            "Toplu Gönder",
            "Parçalayarak Gönder"});
            this._sendType.Location = new System.Drawing.Point(3, 3);
            this._sendType.Name = "_sendType";
            this._sendType.Size = new System.Drawing.Size(192, 21);
            this._sendType.TabIndex = 0;
            this._sendType.SelectedIndexChanged += new System.EventHandler(this._sendType_SelectedIndexChanged);
            // 
            // ExSendType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Name = "ExSendType";
            this.Size = new System.Drawing.Size(404, 36);
            this.panel3.ResumeLayout(false);
            this._sendTypeDetail.ResumeLayout(false);
            this._sendTypeDetail.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel _sendTypeDetail;
        private System.Windows.Forms.ComboBox _packetPerMin;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox _smsPerPacket;
        private System.Windows.Forms.ComboBox _sendType;

      

    }
}
