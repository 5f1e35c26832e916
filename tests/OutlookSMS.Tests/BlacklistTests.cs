/*
 * One test adds four numbers in the blacklist window and deletes the first grid row. It then
 * checks the account's blacklist, the row count and the messages shown.
 */
using System.Windows.Forms;
using Xunit;

namespace OutlookSMS.Tests
{
    public class BlacklistTests
    {
        [Fact]
        public void NumbersAreAddedListedAndRemovedAndBadOrRepeatedOnesRefused()
        {
            using (Env env = new Env())
            {
                env.LoadWithSavedUser();
                UI ui = new UI();
                int rows = 0;
                ui.On<wins.blacklist>(f =>
                {
                    UI.Pump();
                    // The first and third numbers share the last ten digits 5321112233, so the
                    // third is refused as a repeat, and 212 55 has too few digits.
                    foreach (string number in new[] { "0532 111 22 33", "0535 777 88 99", "+90 532 111 22 33", "212 55" })
                    {
                        UI.Find<TextBox>(f, "_gsmno").Text = number;
                        UI.Find<Button>(f, "_add").PerformClick();
                    }
                    DataGridView grid = UI.Find<DataGridView>(f, "_blackGrid");
                    // Row 0 holds 5321112233, so after the delete 5357778899 alone remains.
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    UI.Find<Button>(f, "_delete").PerformClick();
                    rows = grid.Rows.Count;
                    f.Close();
                }).Run(() => env.Button("_blacklist").PerformClick());

                Assert.Equal(new[] { "5357778899" }, env.Account.blacklist);
                Assert.Equal(1, rows);
                Assert.Contains("Bu numara zaten listede.", ui.Messages);
                Assert.Contains("Hatalı veya geçersiz gsm numarası", ui.Messages);
            }
        }
    }
}
