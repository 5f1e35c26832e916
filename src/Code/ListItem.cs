/*
 * Pairs a display key with a value and an optional contact. ToString returns Key, so list and
 * combo controls show the key.
 */
using Code.api;

namespace Code
{
    public class ListItem
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public ContactInfo ContactInfo { get; set; }

        public ListItem() { }
        public ListItem(string key, string value) 
        {
            Key = key;
            Value = value;
        }

        public override string ToString()
        {
            return Key;
        }
    }
}
