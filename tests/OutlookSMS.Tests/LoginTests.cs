/*
 * Opens the two login windows from their ribbon buttons and fills them with Fill, which UI runs
 * once the window shows. The tests check what the message boxes say, what gets saved, and what the
 * next ribbon Load reads back. user_config takes a username, a vendor code and a password.
 * user_smcconfig takes no vendor code, and on success it also brings unread messages into the
 * Outlook store's Obveto Inbox.
 */
using System.Windows.Forms;
using Code;
using Xunit;

namespace OutlookSMS.Tests
{
    public class LoginTests
    {
        private static void Fill(Form form, string username, string vendorcode, string password)
        {
            UI.Find<TextBox>(form, "_username").Text = username;
            // A null vendor code skips the lookup, since Find throws unless exactly one control
            // has that name; the InteraktifSMS calls pass null.
            if (vendorcode != null) UI.Find<TextBox>(form, "_vendorcode").Text = vendorcode;
            UI.Find<TextBox>(form, "_password").Text = password;
            UI.Find<CheckBox>(form, "_rememberMe").Checked = true;
            UI.Find<Button>(form, "_save").PerformClick();
            // The window is closed even when saving was refused, so the blocking ribbon click
            // returns and Run can finish.
            form.Close();
        }

        [Fact]
        public void UserConfigSavesTheUserThatTheNextLoadReadsBack()
        {
            using (Env env = new Env())
            {
                env.Ribbon.PerformLoad();
                // A token set before saving shows that saving a user clears the cached token.
                Globals.Token = "old";
                new UI().On<wins.user_config>(f => Fill(f, "demo", "1001", "demo123")).Run(() => env.Button("_userlogin").PerformClick());
                Assert.Null(Globals.Token);

                // With SMSUser cleared, the login below can only come from the saved file, not
                // from memory.
                Globals.SMSUser = null;
                env.Ribbon.PerformLoad();
                Assert.True(Globals.SMSUser.isLogin);
                Assert.Equal("1001", Globals.SMSUser.vendorcode);
            }
        }

        [Fact]
        public void UserConfigRefusesAWrongPasswordAndEmptyBoxesAndSavesNothing()
        {
            using (Env env = new Env())
            {
                env.Ribbon.PerformLoad();
                Language language = new Language(null);
                UI ui = new UI();
                // One UI serves both runs, so its messages accumulate in order. The handler is
                // registered again each time because a handler is used up after one window.
                ui.On<wins.user_config>(f => Fill(f, "demo", "1001", "wrong")).Run(() => env.Button("_userlogin").PerformClick());
                ui.On<wins.user_config>(f => Fill(f, "demo", "", "demo123")).Run(() => env.Button("_userlogin").PerformClick());
                Assert.Equal(new[] { "Kullanıcı adı, bayi kodu veya şifre hatalı.", "Lütfen tüm alanları doldurunuz." }, ui.Messages);
                // No user file under data means neither refused attempt saved anything.
                Assert.False(System.IO.File.Exists(System.IO.Path.Combine(Env.Dir, "data", "u")));
            }
        }

        [Fact]
        public void InteraktifLoginBringsUnreadSMSIntoObvetoInboxOnceAndIsRemembered()
        {
            using (Env env = new Env())
            {
                env.Ribbon.PerformLoad();
                UI ui = new UI();
                // Logging in twice must not import the same unread messages twice, so the inbox
                // below still holds two items.
                ui.On<wins.user_smcconfig>(f => Fill(f, "isms", null, "isms123")).Run(() => env.Button("_loginInteraktive").PerformClick());
                ui.On<wins.user_smcconfig>(f => Fill(f, "isms", null, "isms123")).Run(() => env.Button("_loginInteraktive").PerformClick());

                var mails = env.StoreItems("Obveto Inbox");
                Assert.Equal(2, mails.Count);
                // The subject begins with the sender's number, and the body carries the message
                // text.
                Assert.Contains(mails, m => ((string)m.Attribute("Subject")).StartsWith("905321112233") && ((string)m.Attribute("HTMLBody")).Contains("siparişim"));
                Globals.SELLEZOUser = null;
                env.Ribbon.PerformLoad();
                Assert.Equal("isms123", Globals.SELLEZOUser.Password);
            }
        }

        [Fact]
        public void InteraktifLoginThatCannotBringTheMessagesSaysSoAndSavesNothing()
        {
            using (Env env = new Env())
            {
                env.Ribbon.PerformLoad();
                string template = System.IO.Path.Combine(Env.Dir, "languages", "mail-format.html");
                // With the mail template moved away the import fails. The finally puts the
                // template back even if Run's own assert fails.
                System.IO.File.Move(template, template + ".away");
                UI ui = new UI();
                try
                {
                    ui.On<wins.user_smcconfig>(f => Fill(f, "isms", null, "isms123")).Run(() => env.Button("_loginInteraktive").PerformClick());
                }
                finally
                {
                    System.IO.File.Move(template + ".away", template);
                }
                Assert.Equal(new[] { "InteraktifSMS mesajları alınamadı." }, ui.Messages);
                // A failed import also leaves the InteraktifSMS user unset, so nothing is
                // remembered.
                Assert.Null(Globals.SELLEZOUser);
            }
        }

        [Fact]
        public void InteraktifLoginWithAWrongPasswordSaysSoAndSavesNothing()
        {
            using (Env env = new Env())
            {
                env.Ribbon.PerformLoad();
                UI ui = new UI();
                ui.On<wins.user_smcconfig>(f => Fill(f, "isms", null, "wrong")).Run(() => env.Button("_loginInteraktive").PerformClick());
                Assert.Equal(new[] { "InteraktifSMS kullanıcı adı veya şifre hatalı." }, ui.Messages);
                Assert.Null(Globals.SELLEZOUser);
                // A refused login imports nothing into the store.
                Assert.Empty(env.StoreItems("Obveto Inbox"));
            }
        }
    }
}
