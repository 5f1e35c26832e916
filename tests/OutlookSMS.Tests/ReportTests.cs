/*
 * Sends packets through SMSHelper, then opens the Report window. The test reads its packet list
 * and, for two selected packets, the count labels and the message grid's names and statuses. The
 * seeded blacklist, an added contact, a future send date and an empty file on disk give the
 * different outcomes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Code;
using Code.api;
using Code.sms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace OutlookSMS.Tests
{
    public class ReportTests
    {
        private static void Send(DateTime date, params string[] numbers)
        {
            SMSList list = new SMSList();
            foreach (string number in numbers) list.add(number, "Kampanya");
            // Single requires that each call produce exactly one packet.
            Assert.True(SMSHelper.sendSMS(list.save(date, "OBVETO", 0, 0, 0).Single()));
        }

        [Fact]
        public void ReportListsSentPacketsNewestFirstWithTheirDeliveryStatus()
        {
            using (Env env = new Env())
            {
                env.LoadWithSavedUser();
                // The blacklisted number comes back undelivered, and only the number with a
                // contact gets a first name in the grid.
                env.Account.blacklist.Add("5357778899");
                env.Account.contacts.Add(new JObject { ["contactId"] = 1, ["gsmno"] = "5321112233", ["firstname"] = "Ayşe", ["lastname"] = "Yılmaz", ["groupIds"] = new JArray() });
                Send(DateTime.Now.AddMinutes(-1), "905321112233", "905357778899");
                // A send date a day ahead leaves that packet's report pending.
                Send(DateTime.Now.AddDays(1), "905334445566");
                // An empty file with no matching packet on the server lists as 999, and selecting
                // it yields "Paket bulunamadı".
                File.WriteAllText(Path.Combine(Env.Dir, "data", "send", "999.xml"), "");

                UI ui = new UI();
                string[] packets = null, first = null, second = null;
                ui.On<wins.Report>(f =>
                {
                    ListBox list = UI.Find<ListBox>(f, "_packets");
                    packets = list.Items.Cast<ListItem>().Select(i => i.Value).ToArray();
                    Func<string[]> read = () => new[] { "_total", "_delivered", "_undelivered", "_pending" }.Select(n => UI.Find<Label>(f, n).Text)
                        .Concat(((System.Collections.Generic.List<MessageInfo>)UI.Find<DataGridView>(f, "_messageGrid").DataSource).Select(m => m.firstname + ":" + m.statusString)).ToArray();
                    // Index 2 is the first packet sent and index 1 the future one. Index 0 is 999,
                    // selected last so that its message comes after both reads.
                    list.SelectedIndex = 2;
                    first = read();
                    list.SelectedIndex = 1;
                    second = read();
                    list.SelectedIndex = 0;
                    f.Close();
                }).Run(() => env.Button("_smsreports").PerformClick());

                Assert.Equal(new[] { "999" }.Concat(Env.Server.packets.Select(p => p.id.ToString()).Reverse()), packets);
                // Total 2, delivered 1, undelivered 1, pending 0, then one grid row per number.
                Assert.Equal(new[] { "2", "1", "1", "0", "Ayşe:İletildi", ":İletilemedi" }, first);
                Assert.Equal(new[] { "1", "0", "0", "1", ":Rapor Beklemede" }, second);
                Assert.Contains("Paket bulunamadı", ui.Messages);
            }
        }
    }
}
