namespace Code.api
{
    /// <summary>
    /// A number on the account's blacklist.
    /// </summary>
    public class BlackList
    {
        public string gsmno { get; set; }
    }
}
