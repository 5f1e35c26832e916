/*
 * Holds one sent message's recipient, body, send date and numeric status, and turns that status
 * into display text.
 */
using System;

namespace Code.api
{
    public class MessageInfo
    {
        public int status { get; set; }
        public string statusString {
            get
            {
                // Status 0 and 1 each map to a fixed label; every other value, including
                // negatives, gets the third label.
                if (this.status == 0)
                    return "İletildi";
                if (this.status == 1)
                    return "İletilemedi";
                return "Rapor Beklemede";
            }
        }
        public DateTime senddate { get; set; }
        public string gsmno { get; set; }
        public string firstname { get; set; }
        public string lastname { get; set; }
        public string msgbody { get; set; }
    }
}
