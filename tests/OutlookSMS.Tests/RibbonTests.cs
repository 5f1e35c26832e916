/*
 * Checks the ribbon's Load. With a saved user it logs in and picks up the seeded account's credit
 * and originators. Without one, a button behind the login check shows error 98 and opens no
 * window.
 */
using Code;
using Code.api;
using Xunit;

namespace OutlookSMS.Tests
{
    public class RibbonTests
    {
        [Fact]
        public void LoadReadsSavedUserBackAndLogsIn()
        {
            using (Env env = new Env())
            {
                env.LoadWithSavedUser();
                Assert.True(Globals.SMSUser.isLogin);
                Assert.Equal("demo", Globals.SMSUser.username);
                Assert.Equal(100, Globals.SMSUser.credit);
                Assert.Equal(new[] { "OBVETO", "RENTANOR" }, Globals.SMSUser.originators);
                Assert.True(Globals.RememberMe);
            }
        }

        [Fact]
        public void WithoutSavedUserAButtonBehindCheckLoginShowsError98AndOpensNothing()
        {
            using (Env env = new Env())
            {
                env.Ribbon.PerformLoad();
                UI ui = new UI();
                bool opened = false;
                // The flag turns true only if sendsms opens, which the login check must prevent.
                ui.On<wins.sendsms>(f => { opened = true; f.Close(); });
                ui.Run(() => env.Button("_sendsms").PerformClick());
                Assert.False(opened);
                // The error text comes from Language, so the expected text follows the language
                // file.
                Assert.Contains(new Language(null).getError(98, ""), ui.Messages);
                Assert.Null(Globals.Token);
            }
        }
    }
}
