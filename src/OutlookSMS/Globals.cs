using Code;
using Code.sellezo;

namespace OutlookSMS
{
    /// <summary>
    /// What the ribbon and the windows share while Outlook runs: the add-in, the logged-in users and
    /// the web API's token.
    /// </summary>
    public static class Globals
    {
        public static ThisAddIn ThisAddIn;
        public static SMSUserInfo SMSUser;
        public static string Token;
        public static bool RememberMe;
        public static SELLEZOUser SELLEZOUser;
        public static bool RememberSELLEZO;
        public static string CurrentLanguage = "tr";
    }
}
