using Code.sellezo;
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Security.Cryptography;
using System.Xml;
using Code.api;
using Newtonsoft.Json;
namespace Code
{
    public class FileHelper
    {
        /// <summary>
        /// Converts the executing assembly's CodeBase URI into a local file path and returns its
        /// folder. It is recomputed on each call, so every data path is relative to the program's
        /// install folder.
        /// </summary>
        public static string GetApplicationPath()
        {
            string uriPath = new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath;
            return Path.GetDirectoryName(uriPath);
        }
        /// <summary>
        /// Appends rather than overwrites, so two calls with the same guid leave both XML fragments
        /// in one file. Returns the full path of that file.
        /// </summary>
        public static String saveSMSInfo(String xmlData, String guid)
        {
            if (!Directory.Exists(FileHelper.GetApplicationPath() + "\\data")) { Directory.CreateDirectory(FileHelper.GetApplicationPath() + "\\data"); }
            if (!Directory.Exists(FileHelper.GetApplicationPath() + "\\data\\sms\\")) { Directory.CreateDirectory(FileHelper.GetApplicationPath() + "\\data\\sms\\"); }

            if ((File.Exists(FileHelper.GetApplicationPath() + "\\data\\sms\\" + guid + ".xml")) == false) { File.WriteAllText(FileHelper.GetApplicationPath() + "\\data\\sms\\" + guid + ".xml", ""); }
            File.AppendAllText(FileHelper.GetApplicationPath() + "\\data\\sms\\" + guid + ".xml", xmlData, System.Text.Encoding.UTF8);

            return FileHelper.GetApplicationPath() + "\\data\\sms\\" + guid + ".xml";
        }
        /// <summary>
        /// The source path is used as given, while the target is always data\send\&lt;id&gt;.xml.
        /// File.Move throws if the source is missing or the target already exists.
        /// </summary>
        public static void moveSended(String xmlfile, String id)
        {
            if (!Directory.Exists(FileHelper.GetApplicationPath() + "\\data")) { Directory.CreateDirectory(FileHelper.GetApplicationPath() + "\\data"); }
            if (!Directory.Exists(FileHelper.GetApplicationPath() + "\\data\\send\\")) { Directory.CreateDirectory(FileHelper.GetApplicationPath() + "\\data\\send\\"); }
            File.Move(xmlfile, GetApplicationPath() + "\\data\\send\\" + id + ".xml");
        }
        /*Kullanıcıla ilgili mesaj=a işlemler*/
        public static void saveUserInfo(String logText)
        {


            if (!Directory.Exists(FileHelper.GetApplicationPath() + "\\data")) { Directory.CreateDirectory(FileHelper.GetApplicationPath() + "\\data"); }
            if ((File.Exists(FileHelper.GetApplicationPath() + "\\data\\u")) == false) { File.WriteAllText(FileHelper.GetApplicationPath() + "\\data\\u", ""); }
            File.WriteAllText(FileHelper.GetApplicationPath() + "\\data\\u", new TripleDES().Encrypt(logText), System.Text.Encoding.UTF8);


        }
        public static void saveSELLEZOUserInfo(String logtext)
        {
            // data\sellezo also keeps only the latest encrypted text, which getSELLEZOUserInfo
            // splits on '-'.
            if (!Directory.Exists(FileHelper.GetApplicationPath() + "\\data")) { Directory.CreateDirectory(FileHelper.GetApplicationPath() + "\\data"); }
            if ((File.Exists(FileHelper.GetApplicationPath() + "\\data\\sellezo")) == false) { File.WriteAllText(FileHelper.GetApplicationPath() + "\\data\\sellezo", ""); }
            File.WriteAllText(FileHelper.GetApplicationPath() + "\\data\\sellezo", new TripleDES().Encrypt(logtext), System.Text.Encoding.UTF8);
        }
        /// <summary>
        /// Returns null if the file cannot be read or decrypted. Otherwise it returns an object
        /// whose fields are set only when the text splits into exactly two parts: "name-secret"
        /// gives Username "name" and Password "secret", while a password containing '-' yields
        /// three parts and leaves both fields unset.
        /// </summary>
        public static SELLEZOUser getSELLEZOUserInfo()
        {
            SELLEZOUser u = null;
            try
            {
                String logtext = File.ReadAllText(FileHelper.GetApplicationPath() + "\\data\\sellezo", System.Text.Encoding.UTF8);
                logtext = new TripleDES().Decrypt(logtext);
                u = new SELLEZOUser();
                String[] result = logtext.Split('-');
                if (result.Length == 2)
                {
                    u.Username = result[0];
                    u.Password = result[1];
                }

            }
            catch
            {
            }
            return u;
        }
        /// <summary>
        /// Reads UserName as "user-vendorcode" and PassWord from MainReportRoot, logs in through
        /// SMSHelper, then copies the three values onto the returned object. If reading,
        /// decrypting, parsing or the login call throws, the initial empty SMSUserInfo is returned.
        /// </summary>
        public static SMSUserInfo getUserInfo()
        {
            SMSUserInfo user = new SMSUserInfo();
            try
            {
                String logtext = File.ReadAllText(FileHelper.GetApplicationPath() + "\\data\\u", System.Text.Encoding.UTF8);
                logtext = new TripleDES().Decrypt(logtext);

                XmlDocument xd = new XmlDocument();
                xd.LoadXml(logtext);
                XmlNode node = xd.SelectSingleNode("//MainReportRoot");
                if (node != null)
                {

                    String usercodes = node.SelectSingleNode("UserName").InnerText;
                    // A UserName without exactly one '-' skips the login and returns the empty
                    // object.
                    String[] usercs = usercodes.Split('-');
                    if (usercs.Length == 2)
                    {
                        String username = usercs[0];
                        String vendorcode = usercs[1];
                        String password = node.SelectSingleNode("PassWord").InnerText;
                        user = SMSHelper.login(username, vendorcode, password);
                        user.password = password;
                        user.username = username;
                        user.vendorcode = vendorcode;
                    }
                }

            }
            catch
            {
            }

            return user;
        }
    }
}
