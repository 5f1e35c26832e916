/*
 * Creates both its Response and its Report up front, so neither starts null.
 */
namespace Code.api
{
    public class ResponsePacketDetail
    {
        public Response Response = new Response();
        public ReportClass Report = new ReportClass();
    }
}
