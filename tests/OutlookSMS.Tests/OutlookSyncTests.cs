/*
 * Opens the contacts_outlook window, checks the chosen Outlook folders, syncs them, and reads back
 * the grid. The test then checks the seeded account's groups and contacts on the server. Ali and a
 * non-contact item are added to Contacts first, so the sync meets a number held only in the
 * primary phone field and an item it must skip.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Code.api;
using Microsoft.Office.Interop.Outlook;
using Newtonsoft.Json.Linq;
using Xunit;

namespace OutlookSMS.Tests
{
    public class OutlookSyncTests
    {
        /// <summary>
        /// Every folder not named is unchecked. With no folders the sync is not clicked, so the
        /// grid shows only what the window loaded on opening.
        /// </summary>
        private static List<ContactInfo> Open(Env env, UI ui, params string[] folders)
        {
            List<ContactInfo> shown = null;
            ui.On<wins.contacts_outlook>(f =>
            {
                // The window fills its folder list in deferred work, which has to run before the
                // list is read.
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
                // A contact whose mobile number is only in the primary phone field, and an item
                // that is not a contact (as a distribution list) in the same folder.
                ContactItem ali = (ContactItem)env.Outlook.CreateItem(OlItemType.olContactItem);
                ali.FirstName = "Ali"; ali.PrimaryTelephoneNumber = "0536 000 11 22";
                ali.Save();
                MailItem list = (MailItem)env.Outlook.CreateItem(OlItemType.olMailItem);
                list.Save();
                list.Move(env.Outlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderContacts));
                UI ui = new UI();
                // Before any sync, no contact is marked as existing on the web.
                Assert.All(Open(env, ui), c => Assert.False(c.isExists));
                List<ContactInfo> after = Open(env, ui, "Contacts", "Bayiler");

                // Ali's "0536 000 11 22" becomes 5360001122, with the leading zero and spaces
                // dropped. The non-contact item adds no row.
                Assert.Equal(new[] { "5321112233", "5334445566", "5360001122" }, after.Select(c => c.gsmno).OrderBy(n => n));
                Assert.All(after, c => Assert.True(c.isExists));
                // Maps each group name to its id, so membership can be checked by name.
                Dictionary<string, int> groups = env.Account.groups.ToDictionary(g => (string)g["name"], g => (int)g["groupId"]);
                IEnumerable<string> Members(string group) =>
                    env.Account.contacts.Where(c => c["groupIds"].Values<int>().Contains(groups[group])).Select(c => (string)c["gsmno"]).OrderBy(n => n);
                Assert.Equal(new[] { "5321112233", "5334445566", "5360001122" }, Members("Contacts"));
                // Bayiler yields two members, one of whom (5321112233) is also in Contacts.
                Assert.Equal(new[] { "5321112233", "5357778899" }, Members("Bayiler"));
                JObject ayse = env.Account.contacts.Single(c => (string)c["gsmno"] == "5321112233");
                Assert.Equal("ayse@example.com", (string)ayse["email"]);
                Assert.Equal("Yılmaz Ticaret", (string)ayse["company"]);
                // Zeynep and Can have no e-mail and are not the same person: Can's phone stays his.
                Assert.Equal("", (string)env.Account.contacts.Single(c => (string)c["gsmno"] == "5357778899")["phone"]);
            }
        }
    }
}
