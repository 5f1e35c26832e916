using System.Collections.Generic;

namespace Code
{
    /// <summary>
    /// A gateway user as the gateway's login answers it: credit and originators.
    /// </summary>
    public class SMSUserInfo
    {
        public string username { get; set; }
        public string vendorcode { get; set; }
        public string password { get; set; }
        public bool isLogin { get; set; }
        public int credit { get; set; }
        public List<string> originators = new List<string>();
    }
}
