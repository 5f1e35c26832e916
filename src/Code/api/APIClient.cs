/*
 * ReportClass carries delivery counts and a list of messages; User carries three credential
 * strings and can serialize itself to JSON.
 */
using System.Collections.Generic;

namespace Code.api
{
    public class ReportClass
    {
        public int total { get; set; }
        public int delivered { get; set; }
        public int undelivered { get; set; }
        public int pending { get; set; }
        /// <summary>
        /// Starts as an empty list, so it is not null until reassigned.
        /// </summary>
        public List<MessageInfo> Messages = new List<MessageInfo>();
    }
    public class User
    {
        private string _Username;
        public string Username
        {
            get { return _Username; }
            set { _Username = value; }
        }
        private string _Vendorcode;
        public string Vendorcode
        {
            get { return _Vendorcode; }
            set { _Vendorcode = value; }
        }
        private string _Password;
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        /// <summary>
        /// Json.NET writes the public properties, e.g.
        /// {"Username":"a","Vendorcode":"b","Password":"c"}, so the password is part of the output;
        /// the private backing fields are not written separately.
        /// </summary>
        public string getJson()
        {
            string o = Newtonsoft.Json.JsonConvert.SerializeObject(this);
            return o;
        }

        public User(string username,string vendorcode,string password)
        {
            this.Username = username;
            this.Vendorcode = vendorcode;
            this.Password = password;
        }
    }
}
