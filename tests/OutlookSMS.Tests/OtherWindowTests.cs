/*
 * Covers the remaining windows. The request form refuses missing fields and then posts to the
 * server. The about box shows product, company and version. The help button shows the window's
 * help text. Building sendsms regenerates its node in the language file.
 */
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace OutlookSMS.Tests
{
    public class OtherWindowTests
    {
        [Fact]
        public void RequestFormRefusesMissingRequiredFieldsThenSendsAndShowsTheReference()
        {
            using (Env env = new Env())
            {
                env.Ribbon.PerformLoad();
                UI ui = new UI();
                // The first click has no GSM number and must be refused. The second click, after
                // the number is filled in, sends the request.
                ui.On<wins.request_form>(f =>
                {
                    UI.Find<TextBox>(f, "_companyname").Text = "Yılmaz & Oğulları";
                    UI.Find<TextBox>(f, "_contactname").Text = "Ayşe";
                    UI.Find<TextBox>(f, "_contactsurname").Text = "Yılmaz";
                    UI.Find<TextBox>(f, "_taxnumber").Text = "1234567890";
                    UI.Find<Button>(f, "_send").PerformClick();
                    UI.Find<TextBox>(f, "_gsmphone").Text = "0532 111 22 33";
                    UI.Find<Button>(f, "_send").PerformClick();
                }).Run(() => env.Button("_request").PerformClick());

                // The reference number 5001 is the one the server hands out for this request.
                Assert.Equal(new[] { "Firma adı, ad, soyad ve GSM telefonu zorunludur.", "Başvurunuz alındı. Referans numaranız: 5001" }, ui.Messages);
                System.Xml.XmlDocument request = new System.Xml.XmlDocument();
                // Single proves the refused click posted nothing; only one request reached the
                // server.
                request.LoadXml(Env.Server.requests.Single());
                // The ampersand and the Turkish letters must survive the round trip through XML.
                Assert.Equal("Yılmaz & Oğulları", request.SelectSingleNode("//companyname").InnerText);
                Assert.Equal("1234567890", request.SelectSingleNode("//taxnumber").InnerText);
            }
        }

        [Fact]
        public void AboutShowsProductCompanyAndVersion()
        {
            using (Env env = new Env())
            {
                env.Ribbon.PerformLoad();
                string[] shown = null;
                new UI().On<wins.about>(f =>
                {
                    shown = new[] { "_product", "_company", "_version" }.Select(n => UI.Find<Label>(f, n).Text).ToArray();
                    f.Close();
                }).Run(() => env.Button("_about").PerformClick());
                Assert.Equal(new[] { "OutlookSMS", "RentaNor Software", "1.0.0.5" }, shown);
            }
        }

        [Fact]
        public void HelpButtonShowsTheWindowsHelpText()
        {
            using (Env env = new Env())
            {
                env.LoadWithSavedUser();
                string help = null;
                new UI().On<wins.sendsms>(f =>
                {
                    // OnHelpButtonClicked is protected, so it is called by reflection to act as a
                    // click on the title bar's help button.
                    typeof(Form).GetMethod("OnHelpButtonClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { new CancelEventArgs() });
                    // The help window must already be open when that call returns.
                    Form shown = Application.OpenForms.OfType<wins.help_form>().Single();
                    help = UI.Find<TextBox>(shown, "_helpText").Text;
                    shown.Close();
                    f.Close();
                }).Run(() => env.Button("_sendsms").PerformClick());
                Assert.StartsWith("SMS İşlemleri: alıcıları seçin", help);
            }
        }

        [Fact]
        public void LanguageFileKeepsOneNodePerControlAndTheTranslatorsText()
        {
            string file = System.IO.Path.Combine(Env.Dir, "languages", "tr.xml");
            // The file's bytes are kept so the finally can restore it exactly, whatever the
            // asserts do.
            byte[] saved = System.IO.File.ReadAllBytes(file);
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                XmlNode form = doc.SelectSingleNode("//Forms/sendsms");
                // Removing the sendsms node makes the next construction write it afresh.
                if (form != null) form.ParentNode.RemoveChild(form);
                doc.Save(file);

                // Constructing the form is enough to write its controls into the language file;
                // the form is never shown.
                new wins.sendsms().Dispose();
                doc.Load(file);
                form = doc.SelectSingleNode("//Forms/sendsms");
                int count = form.ChildNodes.Count;
                // These edits stand in for a translator's work, which the second construction must
                // neither overwrite nor duplicate.
                form.SelectSingleNode("_btnNext").InnerText = "İleri >>";
                form.SelectSingleNode("tabPage4").InnerText = "Ön İzleme";
                doc.Save(file);

                new wins.sendsms().Dispose();
                doc.Load(file);
                form = doc.SelectSingleNode("//Forms/sendsms");
                // The same node count proves no control got a second node.
                Assert.Equal(count, form.ChildNodes.Count);
                Assert.Equal("İleri >>", form.SelectSingleNode("_btnNext").InnerText);
                Assert.Equal("Ön İzleme", form.SelectSingleNode("tabPage4").InnerText);
            }
            finally
            {
                System.IO.File.WriteAllBytes(file, saved);
            }
        }
    }
}
