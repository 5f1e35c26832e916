/*
 * Drives the sendsms window end to end. Prepare adds a typed number and every contact of a folder
 * through sendsms_select, writes "Merhaba " plus the firstname field, and moves on to the preview.
 * The tests then check the sent packets and the credit taken, the stop on too little credit, a
 * gateway that refuses every try, and how SMSList.save splits packets by count and time.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Code;
using Code.controls;
using Code.sms;
using Xunit;

namespace OutlookSMS.Tests
{
    public class SendTests
    {
        /// <summary>Adds a typed number and the contacts of a seeded folder, writes a message with a field, and previews.</summary>
        private static void Prepare(UI ui, wins.sendsms f, string typed, string folder)
        {
            // Lets sendsms finish its deferred loading before its controls are used.
            UI.Pump();
            UI.Find<MaskedTextBox>(f, "_gsmno").Text = typed;
            UI.Find<Button>(f, "_addNewGSM").PerformClick();
            ui.On<wins.sendsms_select>(s =>
            {
                ComboBox folders = UI.Find<ComboBox>(s, "_folders");
                folders.SelectedItem = folders.Items.Cast<ListItem>().Single(i => i.Key == folder);
                UI.Find<Button>(s, "_addAll").PerformClick();
                s.Close();
            });
            UI.Find<Button>(f, "_openselectform").PerformClick();
            UI.Find<ExSMSBox>(f, "exSMSBox1").Value = "Merhaba ";
            ComboBox fields = UI.Find<ComboBox>(f, "comboBox1");
            fields.SelectedItem = fields.Items.Cast<ListItem>().Single(i => i.Value == "firstname");
            // button2 inserts the field chosen in comboBox1 into the message.
            UI.Find<Button>(f, "button2").PerformClick();
            UI.Find<Button>(f, "_btnNext").PerformClick();
        }

        [Fact]
        public void SendsmsSendsTypedAndFolderRecipientsThroughTheGateway()
        {
            using (Env env = new Env())
            {
                env.LoadWithSavedUser();
                UI ui = new UI();
                string needed = null;
                ui.On<wins.sendsms>(f =>
                {
                    Prepare(ui, f, "5321234567", "Bayiler");
                    needed = UI.Find<Label>(f, "_2record").Text;
                    UI.Find<Button>(f, "_sendSMS").PerformClick();
                    f.Close();
                }).Run(() => env.Button("_sendsms").PerformClick());

                // Three recipients, the typed number plus the two Bayiler contacts, at one credit
                // each.
                Assert.Equal("3", needed);
                Assert.Equal(97, env.Account.credit);
                var messages = Env.Server.packets.SelectMany(p => p.messages).ToList();
                // The typed number comes first and gets the 90 prefix.
                Assert.Equal("905321234567 905321112233 905357778899", string.Join(" ", messages.Select(m => m.Key)));
                // The typed number has no contact, so its firstname field is empty and the text
                // stays "Merhaba ".
                Assert.Equal("Merhaba |Merhaba Ayşe|Merhaba Zeynep", string.Join("|", messages.Select(m => m.Value)));
                Assert.True(System.IO.File.Exists(System.IO.Path.Combine(Env.Dir, "data", "send", Env.Server.packets[0].id + ".xml")));
            }
        }

        [Fact]
        public void TooLittleCreditStopsBeforeAnythingIsSent()
        {
            using (Env env = new Env())
            {
                env.LoadWithSavedUser();
                // Two credits are fewer than the three needed, so the check must stop before
                // anything is sent.
                env.Account.credit = 2;
                UI ui = new UI();
                ui.On<wins.sendsms>(f =>
                {
                    Prepare(ui, f, "5321234567", "Bayiler");
                    UI.Find<Button>(f, "_sendSMS").PerformClick();
                    f.Close();
                }).Run(() => env.Button("_sendsms").PerformClick());

                Assert.Contains(new Language(null).getError(97, ""), ui.Messages);
                Assert.Empty(Env.Server.packets);
                // Credit is unchanged and no packet reached the server.
                Assert.Equal(2, env.Account.credit);
            }
        }

        [Fact]
        public void AFieldNeedsAChoiceAndAGatewayThatRefusesEveryTryIsReportedNotCompleted()
        {
            using (Env env = new Env())
            {
                env.LoadWithSavedUser();
                UI ui = new UI();
                // The credit is spent elsewhere while the confirmation is open.
                ui.OnMessage = m => { if (m.StartsWith("Toplam")) env.Account.credit = 0; };
                string text = null;
                bool completed = true;
                ui.On<wins.sendsms>(f =>
                {
                    UI.Pump();
                    // Clicking button2 with no field chosen must leave the message empty.
                    UI.Find<Button>(f, "button2").PerformClick();
                    text = UI.Find<ExSMSBox>(f, "exSMSBox1").Value;
                    Prepare(ui, f, "5321234567", "Bayiler");
                    UI.Find<Button>(f, "_sendSMS").PerformClick();
                    // checkBox3 shows whether sending completed; it stays clear when every try
                    // fails.
                    completed = UI.Find<CheckBox>(f, "checkBox3").Checked;
                    f.Close();
                }).Run(() => env.Button("_sendsms").PerformClick());

                Assert.Equal("", text);
                Assert.Equal("Paketleriniz Gateway'e gönderilemedi.", ui.Messages.Last());
                Assert.False(completed);
                Assert.Empty(Env.Server.packets);
            }
        }

        [Fact]
        public void PacketsCloseAtSmsPerPacketMessages()
        {
            using (Env env = new Env())
            {
                env.LoadWithSavedUser();
                SMSList list = new SMSList();
                for (int i = 0; i < 5; i++) list.add("90532000000" + i, "Mesaj");
                // With these arguments, packets close at two messages and each starts five minutes
                // after the one before. Five messages therefore give 2, 2 and 1.
                var packets = list.save(new DateTime(2026, 12, 13, 10, 0, 0), "OBVETO", 1, 2, 5);
                Assert.Equal(new[] { 2, 2, 1 }, packets.Select(p => p.Split(new[] { "<Message>" }, StringSplitOptions.None).Length - 1));
                // Seven skips past "<SDate>", and the twelve characters read are day, month, year,
                // hour and minute: 10:00, 10:05 and 10:10 on 13 December 2026.
                Assert.Equal(new[] { "131220261000", "131220261005", "131220261010" }, packets.Select(p => p.Substring(p.IndexOf("<SDate>") + 7, 12)));
            }
        }
    }
}
