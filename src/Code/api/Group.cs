/*
 * Holds a contact group. ToString returns name, so list controls show the group's name.
 */
namespace Code.api
{
    public class Group
    {
        public int groupId { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public int recordcount { get; set; }

        public override string ToString()
        {
            return name;
        }
    }
}
