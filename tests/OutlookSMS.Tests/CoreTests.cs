/*
 * Checks the non-window core: digit trimming by PortalSecurity.parseGSM, date parsing by
 * PortalSecurity.TryParse, and credit counting in SMSList. The last test takes one send from
 * SMSList.save through SMSHelper.sendSMS to the local SmsServer that Env starts, with the saved
 * demo user loaded first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Code;
using Code.sms;
using Xunit;

namespace OutlookSMS.Tests
{
    public class CoreTests
    {
        [Fact]
        public void ParseGSMKeepsTheLastDigitsOfAFullNumberOnly()
        {
            Assert.Equal("5321234567", PortalSecurity.parseGSM("0 (532) 123 45 67", 10));
            Assert.Equal("5321234567", PortalSecurity.parseGSM("+90 532 123 45 67", 10));
            // "532 123 45" holds only eight digits, fewer than the ten asked for, so the result is
            // empty rather than a partial number.
            Assert.Equal("", PortalSecurity.parseGSM("532 123 45", 10));
            Assert.Equal("", PortalSecurity.parseGSM(null, 10));
        }

        [Fact]
        public void TryParseReadsTheFormatAndGivesMinValueOtherwise()
        {
            Assert.Equal(new DateTime(1990, 3, 5), PortalSecurity.TryParse("05031990", "ddMMyyyy"));
            Assert.Equal(DateTime.MinValue, PortalSecurity.TryParse("1990-03-05", "ddMMyyyy"));
        }

        [Fact]
        public void SMSListCountsCreditsByLengthClass()
        {
            SMSList list = new SMSList();
            // Credits by length: 160 gives 1; 161 and 306 give 2; 307 and 459 give 3; 460 and 612
            // give 4. That totals 19, and 613 characters is refused.
            foreach (int length in new[] { 160, 161, 306, 307, 459, 460, 612 })
                Assert.True(list.add("905321234567", new string('a', length)));
            Assert.False(list.add("905321234567", new string('a', 613)));
            Assert.Equal(1 + 2 + 2 + 3 + 3 + 4 + 4, list.getTotalNeedCredit());
        }

        [Fact]
        public void SendingAPacketChargesTheGatewayAndKeepsItUnderItsId()
        {
            using (Env env = new Env())
            {
                env.LoadWithSavedUser();
                SMSList list = new SMSList();
                list.add("905321112233", "Merhaba");
                list.add("905334445566", new string('b', 200));
                // Each Single lookup below needs exactly one packet that contains that number.
                List<string> packets = list.save(DateTime.Now, "OBVETO", 0, 0, 0);

                Assert.True(SMSHelper.sendSMS(packets.Single(p => p.Contains("905321112233"))));
                Assert.True(SMSHelper.sendSMS(packets.Single(p => p.Contains("905334445566"))));

                // The seeded account starts at 100 credits. "Merhaba" costs 1 and the
                // 200-character text costs 2, so 97 should remain.
                Assert.Equal(100 - list.getTotalNeedCredit(), env.Account.credit);
                foreach (SmsServer.Packet packet in Env.Server.packets)
                    Assert.True(File.Exists(Path.Combine(Env.Dir, "data", "send", packet.id + ".xml")));
                Assert.Equal("OBVETO", Env.Server.packets[0].originator);
                // Once the packets are sent, nothing may be left in data/sms.
                Assert.Empty(Directory.GetFiles(Path.Combine(Env.Dir, "data", "sms")));
            }
        }
    }
}
