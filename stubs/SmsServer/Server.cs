// Stand-in for the SMS gateway's services on this machine: the SMS gateway (login and packet send),
// the web API (token, groups, contacts, blacklist, packet reports), the InteraktifSMS API and the
// application form. State is kept in memory, seeded from seed.json; every answer is computed from
// that state and the request.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SmsServer
{
    public class Account
    {
        public string username, vendorcode, password;
        public int credit;
        public List<string> originators = new List<string>();
        public List<JObject> groups = new List<JObject>();
        /// <summary>Contacts as the web API sends them, each with the ids of its groups in "groupIds".</summary>
        public List<JObject> contacts = new List<JObject>();
        public List<string> blacklist = new List<string>();
    }

    public class SmcMessage
    {
        public string gsmno, msgbody;
        public DateTime msgdate;
        public bool read;
    }

    public class SmcUser
    {
        public string username, password;
        public List<SmcMessage> messages = new List<SmcMessage>();
    }

    public class Packet
    {
        public int id;
        public Account account;
        public string originator;
        public DateTime senddate;
        public List<KeyValuePair<string, string>> messages = new List<KeyValuePair<string, string>>();
    }

    public class Server
    {
        public List<Account> users = new List<Account>();
        public List<SmcUser> smcusers = new List<SmcUser>();
        public List<Packet> packets = new List<Packet>();
        public List<string> requests = new List<string>();
        private readonly Dictionary<string, Account> tokens = new Dictionary<string, Account>();
        private readonly HttpListener listener = new HttpListener();
        private int nextId;

        public Server(string prefix, string seedFile)
        {
            Load(seedFile);
            listener.Prefixes.Add(prefix);
        }

        /// <summary>Starts the state afresh from the seed file.</summary>
        public void Load(string seedFile)
        {
            lock (this)
            {
                JObject seed = JObject.Parse(File.ReadAllText(seedFile));
                users = seed["users"].ToObject<List<Account>>();
                smcusers = seed["smcusers"].ToObject<List<SmcUser>>();
                packets.Clear();
                requests.Clear();
                tokens.Clear();
                // Ids go on from one run of the server to the next, as packet files outlive it.
                nextId = (int)(DateTime.UtcNow - new DateTime(2026, 1, 1)).TotalSeconds;
            }
        }

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8765/";
            string seed = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            new Server(prefix, seed).Start();
            Console.WriteLine("SmsServer listening on " + prefix);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            Thread thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch { return; }
                    Handle(context);
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private void Handle(HttpListenerContext context)
        {
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            string path = context.Request.Url.AbsolutePath.Trim('/');
            int status = 200;
            string answer;
            lock (this)
            {
                try
                {
                    if (path == "gateway") answer = Gateway(body);
                    else if (path == "xmlapi") answer = Interaktif(body);
                    else if (path == "request") answer = Request(body);
                    else if (path == "api/token") answer = Token(body);
                    else if (path.StartsWith("api/")) answer = Api(path.Substring(4), context.Request.QueryString, body);
                    else { status = 404; answer = "not found"; }
                }
                catch (Exception e)
                {
                    status = 500;
                    answer = e.Message;
                }
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private Account Find(string userName, string password)
        {
            return users.FirstOrDefault(u => u.username + "-" + u.vendorcode == userName && u.password == password);
        }

        /// <summary>The last ten digits of a number, or "" when it has fewer.</summary>
        public static string Gsm(string number)
        {
            string digits = new string((number ?? "").Where(char.IsDigit).ToArray());
            return digits.Length < 10 ? "" : digits.Substring(digits.Length - 10);
        }

        /// <summary>Credits a message costs, by its length, as the add-in's SMSList counts them.</summary>
        public static int Cost(string body)
        {
            return body.Length <= 160 ? 1 : body.Length <= 306 ? 2 : body.Length <= 459 ? 3 : 4;
        }

        private string Gateway(string body)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(body);
            Account account = Find(doc.SelectSingleNode("//UserName").InnerText, doc.SelectSingleNode("//PassWord").InnerText);
            if (doc.DocumentElement.Name == "MainReportRoot")
            {
                if (account == null) return "<Result><Code>20</Code></Result>";
                return "<Result><Code>0</Code><Credit>" + account.credit + "</Credit><Originators>"
                    + string.Concat(account.originators.Select(o => "<Originator>" + o + "</Originator>")) + "</Originators></Result>";
            }
            if (account == null) return "ERR:20";
            Packet packet = new Packet { account = account, originator = doc.SelectSingleNode("//Originator").InnerText };
            packet.senddate = DateTime.ParseExact(doc.SelectSingleNode("//SDate").InnerText, "ddMMyyyyHHmm", CultureInfo.InvariantCulture);
            foreach (XmlNode message in doc.SelectNodes("//Messages/Message"))
            {
                packet.messages.Add(new KeyValuePair<string, string>(message.SelectSingleNode("Number").InnerText, message.SelectSingleNode("Mesgbody").InnerText));
            }
            int cost = packet.messages.Sum(m => Cost(m.Value));
            if (packet.messages.Count == 0) return "ERR:10";
            if (cost > account.credit) return "ERR:97";
            account.credit -= cost;
            packet.id = nextId++;
            packets.Add(packet);
            return "ID:" + packet.id;
        }

        private string Interaktif(string body)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(body);
            SmcUser user = smcusers.FirstOrDefault(u => u.username == doc.SelectSingleNode("//UserName").InnerText && u.password == doc.SelectSingleNode("//PassWord").InnerText);
            if (user == null) return "err";
            string list = doc.SelectSingleNode("//List").InnerText;
            List<SmcMessage> found = user.messages.Where(m => list == "ALL" || (list == "REC READ") == m.read).ToList();
            if (found.Count == 0) return "ok";
            StringBuilder sb = new StringBuilder("<Messages>");
            foreach (SmcMessage m in found)
            {
                sb.Append("<Message><id>" + (user.messages.IndexOf(m) + 1) + "</id><gsmno>" + m.gsmno + "</gsmno><msgbody>" + System.Security.SecurityElement.Escape(m.msgbody)
                    + "</msgbody><msgdate>" + m.msgdate.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "</msgdate></Message>");
                m.read = true;
            }
            return sb.Append("</Messages>").ToString();
        }

        private string Request(string body)
        {
            XmlDocument doc = new XmlDocument();
            try { doc.LoadXml(body); }
            catch (XmlException) { return "ERR"; }
            if (doc.DocumentElement.Name != "register") return "ERR";
            requests.Add(body);
            return (5000 + requests.Count).ToString();
        }

        private string Token(string body)
        {
            JObject user = JObject.Parse(body);
            Account account = Find(user.Value<string>("Username") + "-" + user.Value<string>("Vendorcode"), user.Value<string>("Password"));
            if (account == null)
            {
                return Fail(20, "Kullanıcı adı veya şifre hatalı");
            }
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = account;
            return JsonConvert.SerializeObject(new { code = 0, token = token });
        }

        private static string Ok(object answer)
        {
            JObject o = answer == null ? new JObject() : JObject.FromObject(answer);
            o["Response"] = new JObject { ["code"] = 0 };
            o["code"] = 0;
            return o.ToString();
        }

        /// <summary>An error as both a Response and the Response member of a larger answer.</summary>
        private static string Fail(int code, string description)
        {
            JObject response = new JObject { ["code"] = code, ["description"] = description };
            return new JObject { ["Response"] = response, ["code"] = code, ["description"] = description }.ToString();
        }

        private string Api(string action, System.Collections.Specialized.NameValueCollection query, string body)
        {
            Account account;
            if (!tokens.TryGetValue(query["token"] ?? "", out account)) return Fail(98, "Geçersiz oturum");
            JToken data = string.IsNullOrEmpty(body) ? JValue.CreateNull() : JToken.Parse(body);
            switch (action)
            {
                case "checkgsm":
                    return Ok(new
                    {
                        GSMList = data.Select(n => (string)n).Select(n =>
                        {
                            JObject contact = account.contacts.FirstOrDefault(c => (string)c["gsmno"] == Gsm(n));
                            return new { gsmno = n, contactId = contact == null ? 0 : (int)contact["contactId"], exists = contact == null ? 0 : 1 };
                        })
                    });
                case "groups":
                    foreach (JObject g in account.groups)
                        g["recordcount"] = account.contacts.Count(c => c["groupIds"].Values<int>().Contains((int)g["groupId"]));
                    return Ok(new { Groups = account.groups });
                case "groups/add":
                    string name = ((string)data["name"] ?? "").Trim();
                    if (name == "") return Fail(10, "Grup adı boş olamaz");
                    if (account.groups.Any(g => (string)g["name"] == name)) return Fail(11, "Bu adla bir grup zaten var");
                    account.groups.Add(new JObject { ["groupId"] = nextId++, ["name"] = name, ["description"] = (string)data["description"] ?? "", ["recordcount"] = 0 });
                    return Ok(null);
                case "groups/delete":
                    JObject group = account.groups.FirstOrDefault(g => (int)g["groupId"] == (int)data["groupId"]);
                    if (group == null) return Fail(12, "Grup bulunamadı");
                    account.groups.Remove(group);
                    foreach (JObject c in account.contacts) ((JArray)c["groupIds"]).Where(i => (int)i == (int)group["groupId"]).ToList().ForEach(i => i.Remove());
                    return Ok(null);
                case "contacts":
                    List<JObject> members = account.contacts.Where(c => c["groupIds"].Values<int>().Contains(Convert.ToInt32(query["groupId"]))).ToList();
                    return Ok(new { Contacts = members, RecordCount = members.Count });
                case "contacts/sync":
                    int groupId = (int)data["GroupId"];
                    if (!account.groups.Any(g => (int)g["groupId"] == groupId)) return Fail(12, "Grup bulunamadı");
                    foreach (JObject sent in data["Contacts"])
                    {
                        string gsm = Gsm((string)sent["gsmno"]);
                        if (!gsm.StartsWith("5")) continue;
                        sent["gsmno"] = gsm;
                        JObject contact = account.contacts.FirstOrDefault(c => (string)c["gsmno"] == gsm);
                        if (contact == null)
                        {
                            contact = new JObject { ["contactId"] = nextId++, ["groupIds"] = new JArray() };
                            account.contacts.Add(contact);
                        }
                        foreach (JProperty p in sent.Properties().Where(p => p.Name != "contactId" && p.Name != "groups" && p.Name != "isExists"))
                            contact[p.Name] = p.Value;
                        if (!contact["groupIds"].Values<int>().Contains(groupId)) ((JArray)contact["groupIds"]).Add(groupId);
                    }
                    return Ok(null);
                case "contacts/delete":
                    JObject removed = account.contacts.FirstOrDefault(c => (string)c["contactId"] == query["contactId"]);
                    if (removed == null) return Fail(13, "Kayıt bulunamadı");
                    ((JArray)removed["groupIds"]).Where(i => (string)i == query["groupId"]).ToList().ForEach(i => i.Remove());
                    if (!removed["groupIds"].Any()) account.contacts.Remove(removed);
                    return Ok(null);
                case "blacklist":
                    return Ok(new { BlackList = account.blacklist.Select(n => new { gsmno = n }), GSMList = account.blacklist });
                case "blacklist/add":
                    foreach (string n in data["GSMList"].Values<string>())
                    {
                        if (!Gsm(n).StartsWith("5")) return Fail(14, "Hatalı GSM numarası: " + n);
                        if (account.blacklist.Contains(Gsm(n))) return Fail(15, "Numara zaten listede: " + n);
                        account.blacklist.Add(Gsm(n));
                    }
                    return Ok(null);
                case "blacklist/delete":
                    foreach (string n in data["GSMList"].Values<string>()) account.blacklist.Remove(Gsm(n));
                    return Ok(null);
                case "packet":
                    Packet packet = packets.FirstOrDefault(p => p.id.ToString() == query["id"] && p.account == account);
                    if (packet == null) return Fail(30, "Paket bulunamadı");
                    var messages = packet.messages.Select(m =>
                    {
                        JObject contact = account.contacts.FirstOrDefault(c => (string)c["gsmno"] == Gsm(m.Key));
                        int status = account.blacklist.Contains(Gsm(m.Key)) ? 1 : packet.senddate > DateTime.Now ? 2 : 0;
                        return new { status = status, senddate = packet.senddate, gsmno = m.Key, msgbody = m.Value, firstname = contact == null ? "" : (string)contact["firstname"], lastname = contact == null ? "" : (string)contact["lastname"] };
                    }).ToList();
                    return Ok(new
                    {
                        Report = new
                        {
                            total = messages.Count,
                            delivered = messages.Count(m => m.status == 0),
                            undelivered = messages.Count(m => m.status == 1),
                            pending = messages.Count(m => m.status == 2),
                            Messages = messages
                        }
                    });
            }
            return Fail(99, "Bilinmeyen işlem: " + action);
        }
    }
}
