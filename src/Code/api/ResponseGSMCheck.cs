using System.Collections.Generic;

namespace Code.api
{
    /// <summary>
    /// The web API's answer to checkGSM: for each number sent, whether the account holds a contact
    /// with it (exists == 1) and that contact's id.
    /// </summary>
    public class ResponseGSMCheck
    {
        public Response Response = new Response();
        public List<GSMCheck> GSMList = new List<GSMCheck>();
    }

    public class GSMCheck
    {
        public string gsmno { get; set; }
        public int contactId { get; set; }
        public int exists { get; set; }
    }
}
