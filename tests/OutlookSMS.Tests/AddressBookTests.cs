/*
 * Two tests drive the group and contact windows. Each starts an Env with a saved user, hands UI.On
 * a handler for the window's type, and lets Run click the ribbon button that opens it. The handler
 * types, presses buttons, counts grid rows and closes the form. Then the test checks the account's
 * groups or contacts, the messages UI gathered and, for contacts, the Outlook store.
 */
using System.Linq;
using System.Windows.Forms;
using Code.api;
using Newtonsoft.Json.Linq;
using Xunit;

namespace OutlookSMS.Tests
{
    public class AddressBookTests
    {
        private static void Type(Form form, string box, string text)
        {
            UI.Find<TextBox>(form, box).Text = text;
        }

        private static void Select(DataGridView grid, int row)
        {
            grid.CurrentCell = grid.Rows[row].Cells[0];
        }

        [Fact]
        public void GroupsAreAddedListedAndDeletedAfterConfirmation()
        {
            using (Env env = new Env())
            {
                env.LoadWithSavedUser();
                UI ui = new UI();
                int rows = 0;
                ui.On<wins.group>(f =>
                {
                    UI.Pump();
                    foreach (string name in new[] { "Müşteriler", "Bayiler" })
                    {
                        Type(f, "_name", name);
                        UI.Find<Button>(f, "_add").PerformClick();
                    }
                    DataGridView grid = UI.Find<DataGridView>(f, "_groupGrid");
                    // Row 1 is the second group added, Bayiler, which is why the confirmation
                    // prompt asserted below names it.
                    Select(grid, 1);
                    UI.Find<Button>(f, "_delete").PerformClick();
                    rows = grid.Rows.Count;
                    // A name of one space is refused as empty, and that refusal must be the last
                    // message, coming after the deletion prompt.
                    Type(f, "_name", " ");
                    UI.Find<Button>(f, "_add").PerformClick();
                    f.Close();
                }).Run(() => env.Button("_groups").PerformClick());

                Assert.Equal(new[] { "Müşteriler" }, env.Account.groups.Select(g => (string)g["name"]));
                Assert.Equal(1, rows);
                Assert.Contains("\"Bayiler\" grubu silinsin mi?", ui.Messages);
                Assert.Equal("Grup adı boş olamaz.", ui.Messages.Last());
            }
        }

        [Fact]
        public void ContactsAreAddedToAGroupReadBackDeletedAndCopiedIntoOutlookOnce()
        {
            using (Env env = new Env())
            {
                env.LoadWithSavedUser();
                // The group is put straight into the account so the combo box has an entry to
                // select at index 0.
                env.Account.groups.Add(new JObject { ["groupId"] = 1, ["name"] = "Müşteriler", ["description"] = "", ["recordcount"] = 0 });
                UI ui = new UI();
                int rows = 0;
                ui.On<wins.contacts>(f =>
                {
                    UI.Pump();
                    UI.Find<ComboBox>(f, "_groups").SelectedIndex = 0;
                    // The 0212 landline reduces to ten digits that don't start with 5. So only two
                    // of the three rows are expected, along with the invalid-number message.
                    foreach (string[] c in new[] { new[] { "0532 111 22 33", "Ali", "Veli" }, new[] { "0535 999 88 77", "Ece", "Su" }, new[] { "0212 555 66 77", "Sabit", "Hat" } })
                    {
                        Type(f, "_gsmno", c[0]);
                        Type(f, "_firstname", c[1]);
                        Type(f, "_lastname", c[2]);
                        UI.Find<Button>(f, "_add").PerformClick();
                    }
                    DataGridView grid = UI.Find<DataGridView>(f, "_contactGrid");
                    rows = grid.Rows.Count;
                    // Pressed twice on purpose: the Outlook folder must still end up with one item
                    // per contact, Ali and Ece.
                    UI.Find<Button>(f, "_toOutlook").PerformClick();
                    UI.Find<Button>(f, "_toOutlook").PerformClick();
                    // Row 0 is Ali's, so deleting it leaves only 5359998877 in the account, while
                    // his Outlook copy stays, as the last assertion checks.
                    Select(grid, 0);
                    UI.Find<Button>(f, "_delete").PerformClick();
                    f.Close();
                }).Run(() => env.Button("_contacts").PerformClick());

                Assert.Equal(2, rows);
                Assert.Contains("Hatalı veya geçersiz gsm numarası", ui.Messages);
                Assert.Equal(new[] { "5359998877" }, env.Account.contacts.Select(c => (string)c["gsmno"]));
                var copied = env.StoreItems("Obveto Kişiler");
                Assert.Equal(new[] { "Ali", "Ece" }, copied.Select(c => (string)c.Attribute("FirstName")).OrderBy(n => n));
                // The stored number is the last ten digits of 0532 111 22 33.
                Assert.Contains(copied, c => (string)c.Attribute("MobileTelephoneNumber") == "5321112233");
            }
        }
    }
}
