/*
 * Sends HTTP requests and returns the response body as text, through three independent paths. The
 * first static helper posts form fields with WebClient. The next two post a string encoded as
 * ASCII or UTF-8 and decode the reply with the same encoding. myWebRequest builds an
 * HttpWebRequest itself and writes a text/xml body only for POST. It then hands the request to
 * myWebResponse, which reads the reply as UTF-8 and closes any error response before rethrowing
 * its WebException.
 */
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;

namespace Code
{
    public class HTTPPoster
    {
        public static string myNameValueRequest(string url, NameValueCollection nvc)
        {
            WebClient webClient = new WebClient();

            // UploadValues sends the collection as a form-encoded POST, and the reply bytes are
            // decoded as UTF-8 whatever charset the server declares.
            byte[] responseArray = webClient.UploadValues(url, nvc);
            return Encoding.UTF8.GetString(responseArray);
        }

        public static string sendSMSXML(string url, string data)
        {
            // ASCII encoding turns every character outside the ASCII range into '?', both in the
            // body sent and in the decoded reply.
            byte[] bytes = Encoding.ASCII.GetBytes(data);
            WebClient webClient = new WebClient();
            byte[] bresponse = webClient.UploadData(url, bytes);
            string sr = Encoding.ASCII.GetString(bresponse);

            return sr;
        }

        public static string sendXMLUTF8(string url, string data)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(data);
            WebClient webClient = new WebClient();
            byte[] bresponse = webClient.UploadData(url, bytes);
            string sr = Encoding.UTF8.GetString(bresponse);

            return sr;
        }

        public static string myWebRequest(Method method, string url, string postData)
        {
            HttpWebRequest request = null;
            StreamWriter requestWriter = null;

            request = System.Net.WebRequest.Create(url) as HttpWebRequest;
            // 5 × 60000 ms gives a five-minute timeout.
            request.Timeout = 5 * 60000;
            request.Method = method.ToString();
            // With Expect100Continue off, the body goes out at once instead of after waiting for
            // the server's 100-Continue reply.
            request.ServicePoint.Expect100Continue = false;

            if (method == Method.POST)
            {

                request.ContentType = "text/xml";

                // The writer must be closed before GetResponse is called, so the finally block
                // closes it even when Write throws.
                requestWriter = new StreamWriter(request.GetRequestStream());
                try
                {
                    requestWriter.Write(postData);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    requestWriter.Close();
                    requestWriter = null;
                }
            }

            string responseData = myWebResponse(request);

            return responseData;

        }

        private static string myWebResponse(HttpWebRequest request)
        {
            StreamReader responseReader = null;
            string responseData = "";
            try
            {
                responseReader = new StreamReader(request.GetResponse().GetResponseStream(), Encoding.UTF8);
                responseData = responseReader.ReadToEnd();
            }
            catch (WebException e)
            {
                // Closing the error response frees its connection before the exception is passed
                // on to the caller.
                if (e.Response != null) e.Response.Close();
                throw;
            }
            finally
            {
                if (responseReader != null) responseReader.Close();
                responseReader = null;
            }

            return responseData;
        }
    }
}
