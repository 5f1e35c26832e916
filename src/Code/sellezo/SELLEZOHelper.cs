/*
 * Fetches received SMS messages from a service whose address comes from application settings and
 * hands each one to Folder.AddMessageToInbox as HTML. List builds an XML request with the stored
 * credentials and list kind, then posts it through HttpPoster. It either stops on an "ok" or "err"
 * reply or parses the XML into MessageInfo objects, matching id, gsmno, msgbody and msgdate nodes
 * by position. Each parsed message is rendered from an HTML template before the list is returned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace Code.sellezo
{
    public class SELLEZOHelper
    {
        private static readonly string SMCURL = OutlookSMS.Properties.Settings.Default.SMCURL;
        private string _username;
        private string _password;

        public string username { get { return _username; } set { _username = value; } }
        public string password { get { return _password; } set { _password = value; } }

        public SELLEZOHelper(SELLEZOUser user)
        {
            username = user.Username;
            password = user.Password;
        }

        public SELLEZOHelper(String UserName, String PassWord)
        {
            username = UserName;
            password = PassWord;
        }

        public List<MessageInfo> List(ListType type, out bool loginok)
        {
            loginok = true;
            List<MessageInfo> infoList = new List<MessageInfo>();
            MessageInfo info;
            
            string xmlMessage = GetXMLMessage(type);
            
            // A reply starting with "ok" yields an empty list with loginok left true, and one
            // starting with "err" clears loginok. Anything else, including the empty string
            // HttpPoster returns on failure, goes on to LoadXml, which throws on text that is not
            // XML.
            if (xmlMessage.StartsWith("ok"))
                return infoList;
            else if (xmlMessage.StartsWith("err"))
            {
                loginok = false;
                return infoList;
            }
            
            try
            {
                XmlNodeList idlist, datelist, bodylist, gsmnolist;
            
                XmlDocument doc = new XmlDocument();
                
                doc.LoadXml(xmlMessage);
                idlist = doc.SelectNodes("//id");
                bodylist = doc.SelectNodes("//msgbody");
                datelist = doc.SelectNodes("//msgdate");
                gsmnolist = doc.SelectNodes("//gsmno");
                int iCounter;
                // The four node lists are matched by index, so the reply needs one id, gsmno,
                // msgbody and msgdate per message in the same order. Extra ids beyond the other
                // lists make the indexer return null, and the loop then throws.
                for (iCounter = 0; iCounter < idlist.Count; iCounter++)
                {
                    info = new MessageInfo();
                    info.ID = idlist[iCounter].InnerText;
                    info.GSMNo = gsmnolist[iCounter].InnerText;
                    info.MessageBody = bodylist[iCounter].InnerText;                    
                    // Convert.ToDateTime parses with the current culture, so the reply's date text
                    // must match the machine's date format.
                    info.MessageDate = Convert.ToDateTime(datelist[iCounter].InnerText);

                    infoList.Add(info);
                }

                //Send as email
                foreach (MessageInfo messageInfo in infoList)
                {
                    // The template is read again for each message and decoded with the system
                    // default code page.
                    string html = System.IO.File.ReadAllText(FileHelper.GetApplicationPath() + "/languages/mail-format.html", Encoding.Default);
                    html = html.Replace("{getdate}", System.DateTime.Now.ToString("dd MMMM yyyy HH:mm"));
                    // The number and body are escaped before insertion, so markup in an incoming
                    // message shows as text.
                    html = html.Replace("{gsmphone}", System.Security.SecurityElement.Escape(messageInfo.GSMNo));
                    html = html.Replace("{messagebody}", System.Security.SecurityElement.Escape(messageInfo.MessageBody));
                    html = html.Replace("{messagedate}", messageInfo.MessageDate.ToString("dd MMMM yyyy HH:mm:ss"));

                    Code.outlook.Folder folder = new Code.outlook.Folder();

                    // Inbox insertion happens before the list is returned. If one insertion
                    // throws, earlier messages are already added and the exception reaches the
                    // caller.
                    folder.AddMessageToInbox(messageInfo.GSMNo + " Numarasından yeni mesajınız var", html);
                }
            }
            catch { throw; }
            return infoList;
        }       

        private string GetXMLMessage(ListType type)
        {
            string listText = "";
            // An enum value not listed here leaves listText empty, which gives an empty List
            // element.
            switch (type)
            {
                case ListType.REC_READ:
                    listText = "REC READ";
                    break;
                case ListType.REC_UNREAD:
                    listText = "REC UNREAD";
                    break;
                case ListType.ALL:
                    listText = "ALL";
                    break;
            }

            // Username and password are XML-escaped, so characters such as & or < keep the request
            // well formed.
            string xmlMessage = "<LorroDorMain><UserName>" + System.Security.SecurityElement.Escape(username) + "</UserName><PassWord>" + System.Security.SecurityElement.Escape(password) + "</PassWord><Action>0</Action><List>" + listText + "</List></LorroDorMain>";
            return HttpPoster(SMCURL, xmlMessage);
        }

        private string HttpPoster(string url, string data)
        {
            string ReturnString = "";
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(data);
                // ContentLength must be the byte count, not the string length, because each
                // non-ASCII letter takes two or more UTF-8 bytes.
                int datalength = bytes.Length;

                HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(url);
                webrequest.Method = "POST";
                // 1800000 ms is a 30-minute timeout.
                webrequest.Timeout = 1800000;
                webrequest.ContentLength = datalength;

                Stream requestResponse = webrequest.GetRequestStream();
                requestResponse.Write(bytes, 0, datalength);
                requestResponse.Close();

                HttpWebResponse WebResponse = (HttpWebResponse)webrequest.GetResponse();

                StreamReader sr = new StreamReader(WebResponse.GetResponseStream(), Encoding.UTF8);

                ReturnString = sr.ReadToEnd();
                WebResponse.Close();

            }
            catch { ReturnString = ""; }
            // Any failure, from connecting to reading, yields an empty string instead of an
            // exception.
            return ReturnString;
        }

        public class MessageInfo
        {
            public DateTime MessageDate { get; set; }
            public string MessageBody { get; set; }
            public string GSMNo { get; set; }
            public string ID { get; set; }

            public override string ToString()
            {
                // Fields are tab-separated in the order ID, number, date, body.
                return ID + "\t" + GSMNo + "\t" + MessageDate.ToString() + "\t" + MessageBody;
            }
        }

        public enum ListType
        {
            REC_READ,
            REC_UNREAD,
            ALL
        }

    }
}
