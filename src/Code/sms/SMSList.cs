/*
 * Sorts messages into four lists by length, counts the credits they need, and turns each list into
 * XML request packets. add picks the list, and getTotalNeedCredit weights each list by its part
 * count. save calls send once per non-empty list. send splits the list into packets of
 * smsPerPacket messages and spaces their send times by packetPerMinute minutes. Credentials come
 * from the global SMS user.
 */
using Code;
using System;
using System.Collections.Generic;
using System.Security;
using System.Text;

namespace Code.sms
{
    public class SMSList
    {

        public List<SMSInfo> singleList = new List<SMSInfo>();
        public List<SMSInfo> concat2List = new List<SMSInfo>();
        public List<SMSInfo> concat3List = new List<SMSInfo>();
        public List<SMSInfo> concat4List = new List<SMSInfo>();

        public int getTotalNeedCredit()
        {
            // Each message costs one credit per part, so 3 single and 2 two-part messages need 3 +
            // 2×2 = 7.
            return singleList.Count + (concat2List.Count * 2) + (concat3List.Count * 3) + (concat4List.Count * 4);
        }

        public bool add(string gsmno, string messagebody)
        {            

            // A null message body throws here.
            int messageBodyLength = messagebody.Length;
            // The limits go up by 153 per extra part (306, 459, 612). A 200-character body goes to
            // concat2List, and anything over 612 is refused with false.
            if (messageBodyLength > 612) return false;

            if (messageBodyLength <= 160)
            {
                singleList.Add(new SMSInfo(gsmno, messagebody));
                return true;
            }
            else if (messageBodyLength > 160 && messageBodyLength <= 306)
            {
                concat2List.Add(new SMSInfo(gsmno, messagebody));
                return true;
            }
            else if (messageBodyLength > 306 && messageBodyLength <= 459)
            {
                concat3List.Add(new SMSInfo(gsmno, messagebody));
                return true;
            }
            else if (messageBodyLength > 459 && messageBodyLength <= 612)
            {
                concat4List.Add(new SMSInfo(gsmno, messagebody));
                return true;
            }
            return false;
        }

        public List<string> save(DateTime senddate, string originator, int sendType, int smsPerPacket, int packetPerMinute)
        {
            // sendType 0 sends everything at once, with up to 30000 messages per packet and no
            // delay between packets.
            if (sendType == 0)
            {
                smsPerPacket = 30000;
                packetPerMinute = 0;
            }

            List<string> xmlpacketList = new List<string>();

            if (singleList.Count > 0)
            {
                // Single messages use action 1, and every multi-part list uses 41. Each send call
                // starts again from the original senddate, because the delayed dates it computes
                // are not passed back.
                List<string> list = send(singleList, senddate, originator, smsPerPacket, packetPerMinute, 1);
                foreach (string item in list)
                {
                    xmlpacketList.Add(item);
                }
            }
            if (concat2List.Count > 0)
            {
                List<string> list = send(concat2List, senddate, originator, smsPerPacket, packetPerMinute, 41);
                foreach (string item in list)
                {
                    xmlpacketList.Add(item);
                }
            }
            if (concat3List.Count > 0)
            {
                List<string> list = send(concat3List, senddate, originator, smsPerPacket, packetPerMinute, 41);
                foreach (string item in list)
                {
                    xmlpacketList.Add(item);
                }
            }
            if (concat4List.Count > 0)
            {
                List<string> list = send(concat4List, senddate, originator, smsPerPacket, packetPerMinute, 41);
                foreach (string item in list)
                {
                    xmlpacketList.Add(item);
                }
            }

            return xmlpacketList;
        }

        /// <summary>
        /// Appends each SMSInfo's ToString text into the current packet and closes a packet every
        /// smsPerPacket messages, moving the send date on by packetPerminute minutes. With 2500
        /// messages, 1000 per packet and 5 minutes, this gives packets of 1000 at T, 1000 at T+5,
        /// and a final 500 at T+10. smsPerPacket must be above zero, because 0 makes the modulo
        /// throw.
        /// </summary>
        private List<string> send(List<SMSInfo> list, DateTime senddate, string originator, int smsPerPacket, int packetPerminute, int action)
        {
            List<string> rlist = new List<string>();
            var mainXMLString = "<MainmsgBody><UserName>{4}</UserName><PassWord>{5}</PassWord><Action>{0}</Action><Messages>{1}</Messages><Originator>{2}</Originator><SDate>{3}</SDate></MainmsgBody>";
            // The account name is the username and vendor code joined by a hyphen.
            string userName = SecurityElement.Escape(OutlookSMS.Globals.SMSUser.username + "-" + OutlookSMS.Globals.SMSUser.vendorcode);
            string passWord = SecurityElement.Escape(OutlookSMS.Globals.SMSUser.password);
            originator = SecurityElement.Escape(originator);
            int count = 0;
            StringBuilder sb = new StringBuilder();
            foreach (SMSInfo x in list)
            {
                sb.Append(x);
                if ((count + 1) % smsPerPacket == 0)
                {
                    // The date is written as 12 digits: day, month, year, hour, minute.
                    string xml = string.Format(mainXMLString, action, sb.ToString(), originator, senddate.ToString("ddMMyyyyHHmm"), userName, passWord);
                    rlist.Add(xml);
                    senddate = senddate.AddMinutes(packetPerminute);
                    //start a new packet
                    sb = new StringBuilder();
                }
                count++;
            }

            // Leftover messages form the last, smaller packet. When the count divides evenly, no
            // extra packet is made.
            if (sb.Length > 0)
            {
                string xml = string.Format(mainXMLString, action, sb.ToString(), originator, senddate.ToString("ddMMyyyyHHmm"), userName, passWord);
                rlist.Add(xml);
            }

            return rlist;
        }

    }
}
