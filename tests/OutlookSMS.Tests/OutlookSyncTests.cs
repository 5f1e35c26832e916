using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Code.api;
using Newtonsoft.Json.Linq;
using Xunit;

namespace OutlookSMS.Tests
{
    public class OutlookSyncTests
    {
        private static List<ContactInfo> Open(Env env, UI ui, params string[] folders)
        {
            List<ContactInfo> shown = null;
            ui.On<wins.contacts_outlook>(f =>
            {
                UI.Pump();
                CheckedListBox list = UI.Find<CheckedListBox>(f, "_folderList");
                for (int i = 0; i < list.Items.Count; i++)
                    list.SetItemChecked(i, folders.Contains(list.Items[i].ToString()));
                if (folders.Length > 0) UI.Find<Button>(f, "_sync").PerformClick();
                shown = ((List<ContactInfo>)UI.Find<DataGridView>(f, "_outlookGrid").DataSource).ToList();
                f.Close();
            }).Run(() => env.Button("_outlooks").PerformClick());
            return shown;
        }

        [Fact]
        public void SyncingTwoFoldersFillsTheirGroupsAndTheGridThenShowsThemOnTheWeb()
        {
            using (Env env = new Env())
            {
                env.LoadWithSavedUser();
                UI ui = new UI();
                Assert.All(Open(env, ui), c => Assert.False(c.isExists));
                List<ContactInfo> after = Open(env, ui, "Contacts", "Bayiler");

                Assert.Equal(new[] { "5321112233", "5334445566" }, after.Select(c => c.gsmno).OrderBy(n => n));
                Assert.All(after, c => Assert.True(c.isExists));
                Dictionary<string, int> groups = env.Account.groups.ToDictionary(g => (string)g["name"], g => (int)g["groupId"]);
                IEnumerable<string> Members(string group) =>
                    env.Account.contacts.Where(c => c["groupIds"].Values<int>().Contains(groups[group])).Select(c => (string)c["gsmno"]).OrderBy(n => n);
                Assert.Equal(new[] { "5321112233", "5334445566" }, Members("Contacts"));
                Assert.Equal(new[] { "5321112233", "5357778899" }, Members("Bayiler"));
                JObject ayse = env.Account.contacts.Single(c => (string)c["gsmno"] == "5321112233");
                Assert.Equal("ayse@example.com", (string)ayse["email"]);
                Assert.Equal("Yılmaz Ticaret", (string)ayse["company"]);
            }
        }
    }
}
