/*
 * Holds a result code, description and token. code starts at 99 until a caller sets it.
 */
namespace Code.api
{
    public class Response
    {
        public int code { get; set; }
        public string description { get; set; }
        public string token { get; set; }

        public Response()
        {
            code = 99;
        }
    }
}
