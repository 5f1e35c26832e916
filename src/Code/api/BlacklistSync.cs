/*
 * Carries a list of GSM number strings, which starts empty instead of null.
 */
using System.Collections.Generic;

namespace Code.api
{
    public class BlacklistSync
    {
        public List<string> GSMList = new List<string>();
    }
}
