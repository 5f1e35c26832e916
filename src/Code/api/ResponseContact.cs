/*
 * Response is created up front, but Contacts and Contact stay null until assigned.
 */
using System.Collections.Generic;

namespace Code.api
{
    public class ResponseContact
    {
        public Response Response = new Response();
        public List<ContactInfo> Contacts;

        public int RecordCount;
        public ContactInfo Contact;
    }
}
