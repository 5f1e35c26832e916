using System;
using System.Security;
using System.Xml;
using OutlookSMS.Properties;

namespace Code
{
    /// <summary>
    /// Talks to the SMS gateway: the user's credit and originators, and the sending of packets.
    /// </summary>
    public class SMSHelper
    {
        /// <summary>
        /// The user as the gateway's login asks for it and as FileHelper.getUserInfo reads it back.
        /// </summary>
        public static string userXml(string username, string vendorcode, string password)
        {
            return "<MainReportRoot><UserName>" + SecurityElement.Escape(username + "-" + vendorcode) + "</UserName><PassWord>" + SecurityElement.Escape(password) + "</PassWord></MainReportRoot>";
        }

        /// <summary>
        /// Asks the gateway for the user's credit and originators. The user comes back with its
        /// credentials set; isLogin is false when the gateway refuses it or cannot be reached.
        /// </summary>
        public static SMSUserInfo login(string username, string vendorcode, string password)
        {
            SMSUserInfo user = new SMSUserInfo();
            user.username = username;
            user.vendorcode = vendorcode;
            user.password = password;
            try
            {
                XmlDocument answer = new XmlDocument();
                answer.LoadXml(HTTPPoster.sendXMLUTF8(Settings.Default.SMSGatewayURL, userXml(username, vendorcode, password)));
                if (answer.SelectSingleNode("//Code").InnerText != "0") return user;
                user.credit = Convert.ToInt32(answer.SelectSingleNode("//Credit").InnerText);
                foreach (XmlNode originator in answer.SelectNodes("//Originator"))
                {
                    user.originators.Add(originator.InnerText);
                }
                user.isLogin = true;
            }
            catch
            {
            }
            return user;
        }

        /// <summary>
        /// Keeps the packet in data\sms, posts it to the gateway and, once the gateway answers the
        /// packet's id, moves it to data\send\&lt;id&gt;.xml. Returns false when the gateway does not
        /// take it.
        /// </summary>
        public static bool sendSMS(string packet)
        {
            string file = FileHelper.saveSMSInfo(packet, Guid.NewGuid().ToString());
            try
            {
                string answer = HTTPPoster.sendXMLUTF8(Settings.Default.SMSGatewayURL, packet);
                if (!answer.StartsWith("ID:")) return false;
                FileHelper.moveSended(file, answer.Substring(3).Trim());
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
