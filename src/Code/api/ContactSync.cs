/*
 * Holds a contact list and a group id that stays -1 until set.
 */
using System.Collections.Generic;

namespace Code.api
{
    public class ContactSync
    {

        public List<ContactInfo> Contacts = new List<ContactInfo>();
        public int GroupId = -1;
    }
}
