/*
 * Unlike ResponseContact, even Response starts null here, and both properties stay null until
 * assigned.
 */
using System.Collections.Generic;

namespace Code.api
{
    public class ResponseGroup
    {
        public Response Response { get; set; }
        public List<Group> Groups { get; set; }
    }
}
