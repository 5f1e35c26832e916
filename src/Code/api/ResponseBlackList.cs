/*
 * Groups a Response with blacklist entries and a set of GSM numbers, in which a number added twice
 * is kept once.
 */
using System.Collections.Generic;

namespace Code.api
{
    public class ResponseBlackList
    {
        public Response Response = new Response();
        public List<BlackList> BlackList = new List<BlackList>();
        public HashSet<string> GSMList = new HashSet<string>();
    }
}
