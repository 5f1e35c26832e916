using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using OutlookSMS;
using OutlookSMS.Properties;

namespace Code.api
{
    /// <summary>
    /// Calls the web API (address book, blacklist, packet reports) with JSON bodies. Every call but
    /// getToken carries Globals.Token.
    /// </summary>
    public class Worker
    {
        /// <summary>
        /// A refused login is answered with a code other than 0.
        /// </summary>
        public Response getToken(string username, string vendorcode, string password)
        {
            string answer = HTTPPoster.myWebRequest(Method.POST, Settings.Default.APIURL + "token", new User(username, vendorcode, password).getJson());
            return JsonConvert.DeserializeObject<Response>(answer);
        }

        /// <summary>
        /// An answer that cannot be had is read as error 94, no connection.
        /// </summary>
        private T call<T>(Method method, string action, object data)
        {
            string url = Settings.Default.APIURL + action + (action.Contains("?") ? "&" : "?") + "token=" + Uri.EscapeDataString(Globals.Token ?? "");
            string answer;
            try
            {
                answer = HTTPPoster.myWebRequest(method, url, JsonConvert.SerializeObject(data));
            }
            catch (WebException)
            {
                answer = "{\"code\":94,\"Response\":{\"code\":94}}";
            }
            return JsonConvert.DeserializeObject<T>(answer);
        }

        public ResponseGSMCheck checkGSM(Dictionary<string, ContactInfo> contacts)
        {
            return call<ResponseGSMCheck>(Method.POST, "checkgsm", contacts.Keys.ToList());
        }

        public ResponseGroup getGroups()
        {
            return call<ResponseGroup>(Method.GET, "groups", null);
        }

        public Response addGroup(Group group)
        {
            return call<Response>(Method.POST, "groups/add", group);
        }

        public Response deleteGroup(Group group)
        {
            return call<Response>(Method.POST, "groups/delete", group);
        }

        public ResponseContact getContacts(int groupId)
        {
            return call<ResponseContact>(Method.GET, "contacts?groupId=" + groupId, null);
        }

        /// <summary>
        /// Adds the contacts to the group; a contact whose number the account already holds is
        /// updated instead.
        /// </summary>
        public Response syncContacts(ContactSync sync)
        {
            return call<Response>(Method.POST, "contacts/sync", sync);
        }

        public Response deleteContact(int groupId, int contactId)
        {
            return call<Response>(Method.POST, "contacts/delete?groupId=" + groupId + "&contactId=" + contactId, null);
        }

        public ResponseBlackList getBlackList()
        {
            return call<ResponseBlackList>(Method.GET, "blacklist", null);
        }

        public Response addBlackList(BlacklistSync sync)
        {
            return call<Response>(Method.POST, "blacklist/add", sync);
        }

        public Response deleteBlackList(BlacklistSync sync)
        {
            return call<Response>(Method.POST, "blacklist/delete", sync);
        }

        public ResponsePacketDetail getPacketDetail(string packetId)
        {
            return call<ResponsePacketDetail>(Method.GET, "packet?id=" + Uri.EscapeDataString(packetId), null);
        }
    }
}
