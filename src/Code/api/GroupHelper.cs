/*
 * Holds a settable list of Group objects; the list starts as null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace Code.api
{
    public class GroupHelper
    {
        public List<Group> Groups { get; set; }
    }
}
