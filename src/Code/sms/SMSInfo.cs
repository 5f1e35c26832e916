using System.Security;

namespace Code.sms
{
    /// <summary>
    /// One message of a packet: the number and the text sent to it.
    /// </summary>
    public class SMSInfo
    {
        public string gsmno { get; set; }
        public string messagebody { get; set; }

        public SMSInfo(string gsmno, string messagebody)
        {
            this.gsmno = gsmno;
            this.messagebody = messagebody;
        }

        /// <summary>
        /// The message as the packet's Messages element holds it.
        /// </summary>
        public override string ToString()
        {
            return "<Message><Mesgbody>" + SecurityElement.Escape(messagebody) + "</Mesgbody><Number>" + gsmno + "</Number></Message>";
        }
    }
}
