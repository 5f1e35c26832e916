/*
 * Enumeration listing four method names: GET, POST, PUT and DELETE.
 */
namespace Code
{
    public enum Method
    {
        GET,
        POST,
        PUT,
        DELETE
    }
}
