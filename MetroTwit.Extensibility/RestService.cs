/*
 * Sends one HTTP request per call with HttpWebRequest, optionally with a form-urlencoded UTF-8
 * body built from a dictionary or given as a ready string, and reads the whole response into a new
 * RestService instance. Error statuses that carry a response are returned rather than thrown, so
 * callers check StatusCode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace MetroTwit.Extensibility
{
    /// <summary>
    /// Invokes REST services for the addins; each response comes back as a new RestService
    /// holding its status code and content, error statuses included.
    /// </summary>
    public class RestService : IRestService, IRestResponse
    {
        public HttpStatusCode StatusCode { get; set; }
        public string Content { get; set; }

        public IRestResponse InvokeRestServices(Uri uri, string method, string RequestResponseType, Dictionary<string, string> customHttpHeaderValues = null, Dictionary<string, string> urlEncodedFormValues = null, string urlEncodedString = null)
        {
            // Only one body source may be given; with neither, no body is written and ContentType
            // stays unset.
            if (urlEncodedFormValues != null && urlEncodedString != null)
                throw new ArgumentException("Send values through either urlEncodedFormValues or urlEncodedString, not both.");

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            request.Method = method;
            request.Accept = RequestResponseType;
            if (customHttpHeaderValues != null)
            {
                foreach (KeyValuePair<string, string> header in customHttpHeaderValues)
                    request.Headers[header.Key] = header.Value;
            }

            if (urlEncodedFormValues != null)
                urlEncodedString = string.Join("&", urlEncodedFormValues.Select(value => HttpUtility.UrlEncode(value.Key) + "=" + HttpUtility.UrlEncode(value.Value)));
            if (urlEncodedString != null)
            {
                byte[] body = Encoding.UTF8.GetBytes(urlEncodedString);
                request.ContentType = "application/x-www-form-urlencoded";
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
            }

            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                // A WebException with a response, such as a 404, becomes a normal result; failures
                // with no response, like a refused connection, still throw.
                response = (HttpWebResponse)e.Response;
            }
            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return new RestService { StatusCode = response.StatusCode, Content = reader.ReadToEnd() };
            }
        }
    }
}
