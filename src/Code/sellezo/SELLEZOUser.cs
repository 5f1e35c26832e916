/*
 * Holds a username and password pair, settable through the constructor or the properties.
 * SELLEZOHelper copies both from it.
 */
namespace Code.sellezo
{
    public class SELLEZOUser
    {
        public SELLEZOUser() { }

        public SELLEZOUser(string username, string password)
        {
            this.Username = username;
            this.Password = password;
        }

        public string Username { get; set; }

        public string Password { get; set; }
    }
}
