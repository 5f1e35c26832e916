using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Code;
using Microsoft.Office.Tools.Ribbon;
using OutlookSMS;
using Xunit;

namespace OutlookSMS.Tests
{
    /// <summary>
    /// One run of the add-in as the stand-in host starts it: a fresh stand-in server (app.config points
    /// the add-in at it), a copy of the seed store, ThisAddIn and its ribbon, and no saved data.
    /// </summary>
    public class Env : IDisposable
    {
        public static readonly string Dir = FileHelper.GetApplicationPath();
        /// <summary>One stand-in server for all tests; each Env starts its state afresh.</summary>
        public static readonly SmsServer.Server Server = new SmsServer.Server("http://127.0.0.1:8766/", Path.Combine(Dir, "seed.json"));
        public readonly string StoreFile = Path.GetTempFileName();
        public readonly Microsoft.Office.Interop.Outlook.Application Outlook;
        public readonly OfficeRibbon Ribbon;

        /// <summary>
        /// Mono's settings provider reads only the entry program's config, and the test host has none:
        /// the add-in's settings take their values from this test assembly's app.config here.
        /// </summary>
        static Env()
        {
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(FileHelper).Assembly.GetType("OutlookSMS.Properties.Settings").GetProperty("Default").GetValue(null);
            ClientSettingsSection section = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/OutlookSMS.Properties.Settings");
            foreach (SettingElement setting in section.Settings) settings[setting.Name] = setting.Value.ValueXml.InnerText;
            Server.Start();
        }

        public Env()
        {
            if (Directory.Exists(Path.Combine(Dir, "data"))) Directory.Delete(Path.Combine(Dir, "data"), true);
            Globals.SMSUser = null; Globals.Token = null; Globals.RememberMe = false;
            Globals.SELLEZOUser = null; Globals.RememberSELLEZO = false;
            Server.Load(Path.Combine(Dir, "seed.json"));
            File.Copy(Path.Combine(Dir, "store.xml"), StoreFile, true);
            Outlook = new Microsoft.Office.Interop.Outlook.Application(StoreFile);
            Ribbon = new ThisAddIn(Outlook).CreateRibbonObjects()[0];
        }

        /// <summary>Saves the seeded gateway user as user_config does, then raises the ribbon's Load.</summary>
        public void LoadWithSavedUser()
        {
            FileHelper.saveUserInfo("<MainReportRoot><UserName>demo-1001</UserName><PassWord>demo123</PassWord></MainReportRoot>");
            Ribbon.PerformLoad();
        }

        public RibbonButton Button(string name)
        {
            return Ribbon.Tabs.SelectMany(t => t.Groups).SelectMany(g => g.Items).OfType<RibbonMenu>()
                .SelectMany(m => m.Items).OfType<RibbonButton>().Single(b => b.Name == name);
        }

        /// <summary>The items of the store file's folder of that name, as the stand-in wrote them.</summary>
        public List<System.Xml.Linq.XElement> StoreItems(string folder)
        {
            return System.Xml.Linq.XDocument.Load(StoreFile).Descendants("Folder").Where(f => (string)f.Attribute("Name") == folder)
                .SelectMany(f => f.Elements().Where(e => e.Name != "Folder")).ToList();
        }

        public SmsServer.Account Account { get { return Server.users[0]; } }

        public void Dispose()
        {
            File.Delete(StoreFile);
        }
    }

    /// <summary>
    /// Answers the windows that a blocking call opens: each handler runs once for the first open
    /// window of its type, and every message box is recorded and answered (OK unless told otherwise).
    /// </summary>
    public class UI
    {
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        /// <summary>Runs with each message box's text before it is answered.</summary>
        public Action<string> OnMessage = delegate { };
        private readonly List<KeyValuePair<Type, Action<Form>>> handlers = new List<KeyValuePair<Type, Action<Form>>>();
        private readonly HashSet<Form> handled = new HashSet<Form>();

        public UI On<T>(Action<T> handler) where T : Form
        {
            handlers.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => handler((T)f)));
            return this;
        }

        public void Run(Action blocking)
        {
            Timer timer = new Timer { Interval = 50 };
            DateTime deadline = DateTime.Now.AddSeconds(60);
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !handled.Contains(f)).ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        handled.Add(form);
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        Messages.Add(text == null ? form.Text : (string)text.GetValue(form));
                        OnMessage(Messages.Last());
                        form.DialogResult = Answer;
                        continue;
                    }
                    int i = handlers.FindIndex(h => h.Key == form.GetType());
                    if (i < 0) continue;
                    Action<Form> handler = handlers[i].Value;
                    handlers.RemoveAt(i);
                    handled.Add(form);
                    // Mono fires no tick while one runs: the handler runs outside it, so that the
                    // windows it opens are answered too.
                    form.BeginInvoke((MethodInvoker)delegate
                    {
                        try { handler(form); }
                        catch (Exception e) { Messages.Add(e.ToString()); form.Close(); }
                    });
                }
                if (DateTime.Now > deadline)
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) { Messages.Add("left open: " + form.Name); form.Close(); }
                }
            };
            timer.Start();
            try { blocking(); }
            finally { timer.Stop(); timer.Dispose(); }
            Assert.True(DateTime.Now <= deadline, "a window was left open; messages: " + string.Join(" | ", Messages));
        }

        /// <summary>Lets a window's deferred work (BeginInvoke, DoEvents) run.</summary>
        public static void Pump()
        {
            for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
