using System;
using Microsoft.Office.Tools.Ribbon;

namespace OutlookSMS
{
    partial class Ribbon1 : Microsoft.Office.Tools.Ribbon.OfficeRibbon
    {
        private System.ComponentModel.IContainer components = null;

        public Ribbon1()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tab1 = new Microsoft.Office.Tools.Ribbon.RibbonTab();
            this.group1 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this._addressBook = new Microsoft.Office.Tools.Ribbon.RibbonMenu();
            this._groups = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this._contacts = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this._outlooks = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this._blacklist = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this._messages = new Microsoft.Office.Tools.Ribbon.RibbonMenu();
            this._sendsms = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this._reports = new Microsoft.Office.Tools.Ribbon.RibbonMenu();
            this._smsreports = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this._config = new Microsoft.Office.Tools.Ribbon.RibbonMenu();
            this._userlogin = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this._loginInteraktive = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.menu1 = new Microsoft.Office.Tools.Ribbon.RibbonMenu();
            this._request = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this._about = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.tab1.SuspendLayout();
            this.group1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab1
            // 
            this.tab1.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.tab1.Groups.Add(this.group1);
            this.tab1.Label = "Obveto - OutlookSMS";
            this.tab1.Name = "tab1";
            // 
            // group1
            // 
            this.group1.Items.Add(this._addressBook);
            this.group1.Items.Add(this._messages);
            this.group1.Items.Add(this._reports);
            this.group1.Items.Add(this._config);
            this.group1.Items.Add(this.menu1);
            this.group1.Label = "Obveto - OutlookSMS";
            this.group1.Name = "group1";
            // 
            // _addressBook
            // 
            this._addressBook.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this._addressBook.Image = global::OutlookSMS.Properties.Resources.adres_defteri;
            this._addressBook.Items.Add(this._groups);
            this._addressBook.Items.Add(this._contacts);
            this._addressBook.Items.Add(this._outlooks);
            this._addressBook.Items.Add(this._blacklist);
            this._addressBook.Label = "Adres Defteri";
            this._addressBook.Name = "_addressBook";
            this._addressBook.ShowImage = true;
            // 
            // _groups
            // 
            this._groups.Image = global::OutlookSMS.Properties.Resources.groups;
            this._groups.Label = "Grup İşlemleri";
            this._groups.Name = "_groups";
            this._groups.ShowImage = true;
            this._groups.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this._groups_Click);
            // 
            // _contacts
            // 
            this._contacts.Image = global::OutlookSMS.Properties.Resources.contact1;
            this._contacts.Label = "Kayıtlar";
            this._contacts.Name = "_contacts";
            this._contacts.ShowImage = true;
            this._contacts.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this._contacts_Click);
            // 
            // _outlooks
            // 
            this._outlooks.Image = global::OutlookSMS.Properties.Resources.outlook;
            this._outlooks.Label = "Outlook Kayıtları";
            this._outlooks.Name = "_outlooks";
            this._outlooks.ShowImage = true;
            this._outlooks.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this._outlooks_Click);
            // 
            // _blacklist
            // 
            this._blacklist.Image = global::OutlookSMS.Properties.Resources.blacklist1;
            this._blacklist.Label = "Blacklist";
            this._blacklist.Name = "_blacklist";
            this._blacklist.ShowImage = true;
            this._blacklist.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this._blacklist_Click);
            // 
            // _messages
            // 
            this._messages.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this._messages.Image = global::OutlookSMS.Properties.Resources.messages;
            this._messages.Items.Add(this._sendsms);
            this._messages.Label = "Mesajlaşma";
            this._messages.Name = "_messages";
            this._messages.ShowImage = true;
            // 
            // _sendsms
            // 
            this._sendsms.Image = global::OutlookSMS.Properties.Resources.sendsms;
            this._sendsms.Label = "SMS İşlemleri";
            this._sendsms.Name = "_sendsms";
            this._sendsms.ShowImage = true;
            this._sendsms.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this._sendsms_Click);
            // 
            // _reports
            // 
            this._reports.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this._reports.Image = global::OutlookSMS.Properties.Resources.reports;
            this._reports.Items.Add(this._smsreports);
            this._reports.Label = "Raporlar";
            this._reports.Name = "_reports";
            this._reports.ShowImage = true;
            // 
            // _smsreports
            // 
            this._smsreports.Image = global::OutlookSMS.Properties.Resources.report_mini;
            this._smsreports.Label = "SMS Raporları";
            this._smsreports.Name = "_smsreports";
            this._smsreports.ShowImage = true;
            this._smsreports.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this._smsreports_Click);
            // 
            // _config
            // 
            this._config.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this._config.Image = global::OutlookSMS.Properties.Resources.config11;
            this._config.Items.Add(this._userlogin);
            this._config.Items.Add(this._loginInteraktive);
            this._config.Label = "Ayarlar";
            this._config.Name = "_config";
            this._config.ShowImage = true;
            // 
            // _userlogin
            // 
            this._userlogin.Image = global::OutlookSMS.Properties.Resources.login;
            this._userlogin.Label = "Kullanıcı Girişi";
            this._userlogin.Name = "_userlogin";
            this._userlogin.ShowImage = true;
            this._userlogin.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this._userlogin_Click);
            // 
            // _loginInteraktive
            // 
            this._loginInteraktive.Image = global::OutlookSMS.Properties.Resources.isms_login_16;
            this._loginInteraktive.Label = "InteraktifSMS Kullanıcı Girişi";
            this._loginInteraktive.Name = "_loginInteraktive";
            this._loginInteraktive.ShowImage = true;
            this._loginInteraktive.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this._loginInteraktive_Click);
            // 
            // menu1
            // 
            this.menu1.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.menu1.Image = global::OutlookSMS.Properties.Resources.diger_32;
            this.menu1.Items.Add(this._request);
            this.menu1.Items.Add(this._about);
            this.menu1.Label = "Diğer İşlemler";
            this.menu1.Name = "menu1";
            this.menu1.ShowImage = true;
            // 
            // _request
            // 
            this._request.Image = global::OutlookSMS.Properties.Resources.basvuru;
            this._request.Label = "Obveto Toplu SMS Başvuru Formu";
            this._request.Name = "_request";
            this._request.ShowImage = true;
            this._request.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this._request_Click);
            // 
            // _about
            // 
            this._about.Image = global::OutlookSMS.Properties.Resources.hakkinda;
            this._about.Label = "Hakkında";
            this._about.Name = "_about";
            this._about.ShowImage = true;
            this._about.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this._about_Click);
            // 
            // Ribbon1
            // 
            this.Name = "Ribbon1";
            this.RibbonType = "Microsoft.Outlook.Mail.Compose, Microsoft.Outlook.Mail.Read, Microsoft.Outlook.Post.Compose, Microsoft.Outlook.Response.CounterPropose";
            this.Tabs.Add(this.tab1);
            this.Load += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonUIEventArgs>(this.Ribbon1_Load);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        internal Microsoft.Office.Tools.Ribbon.RibbonTab tab1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu _addressBook;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu _messages;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu _reports;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu _config;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menu1;
        private Microsoft.Office.Tools.Ribbon.RibbonButton _groups;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton _contacts;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton _outlooks;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton _sendsms;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton _smsreports;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton _userlogin;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton _loginInteraktive;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton _request;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton _about;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton _blacklist;
    }
}
