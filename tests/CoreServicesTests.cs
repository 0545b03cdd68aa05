/*
 * xUnit tests that drive CoreServices end to end: settings are written to real files under
 * application data and read back through a fresh instance, and RestService calls go to an
 * HttpListener on a loopback port. Serve handles one request on the listener while the client call
 * runs, and returns the client's response once both finish.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using MetroTwit.Extensibility;
using Xunit;

namespace MetroTwit.Extensibility.Tests
{
    public class CoreServicesTests
    {
        private readonly ICoreServices services = new CoreServices();

        [Fact]
        public void SettingsComeBackForTheSameAddinTypeOnly()
        {
            // The folder SettingService uses for this type, deleted afterwards so runs leave no
            // files behind.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MetroTwit", "Addins", typeof(CoreServicesTests).FullName);
            try
            {
                ISettingsService settings = services.SettingService(typeof(CoreServicesTests));
                settings.SaveObject(new Dictionary<decimal, string> { { 1, "one" }, { 2.5m, "two" } });
                settings.SaveSingleObject("single");

                // A new CoreServices shows the values come from disk, not memory.
                ISettingsService again = new CoreServices().SettingService(typeof(CoreServicesTests));
                Assert.Equal(new Dictionary<decimal, string> { { 1, "one" }, { 2.5m, "two" } }, again.LoadObject(""));
                Assert.Equal("single", again.LoadSingleObject(""));

                // Another addin type reads a different folder where nothing was saved, so it gets
                // an empty dictionary and null.
                ISettingsService other = services.SettingService(typeof(Uri));
                Assert.Empty(other.LoadObject(""));
                Assert.Null(other.LoadSingleObject(""));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public async Task PostReachesTheServerAndItsResponseComesBack()
        {
            string received = null;
            IRestResponse response = await Serve(201, "created", request =>
            {
                using (StreamReader reader = new StreamReader(request.InputStream))
                {
                    received = string.Join("|", request.HttpMethod, request.Headers["X-Addin"], request.AcceptTypes[0], request.ContentType, reader.ReadToEnd());
                }
            }, uri => services.RestService.InvokeRestServices(uri, "POST", "application/json",
                new Dictionary<string, string> { { "X-Addin", "test" } }, new Dictionary<string, string> { { "status", "a&b c" }, { "n", "1" } }));

            // The form values arrive url-encoded: the ampersand becomes %26 and the space +.
            Assert.Equal("POST|test|application/json|application/x-www-form-urlencoded|status=a%26b+c&n=1", received);
            Assert.Equal(HttpStatusCode.Created, response.StatusCode);
            Assert.Equal("created", response.Content);
        }

        [Fact]
        public async Task ErrorStatusComesBackAsAResponse()
        {
            // The 404 comes back as a response with its body, not as an exception.
            IRestResponse response = await Serve(404, "not here", request => { }, uri => services.RestService.InvokeRestServices(uri, "GET", "application/json"));

            Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
            Assert.Equal("not here", response.Content);
        }

        [Fact]
        public void BothBodyParametersThrow()
        {
            // The check runs before any request is made, so the port never needs to answer.
            Assert.Throws<ArgumentException>(() => services.RestService.InvokeRestServices(new Uri("http://127.0.0.1:1/"), "POST", "application/json",
                null, new Dictionary<string, string> { { "n", "1" } }, "n=1"));
        }

        private static async Task<IRestResponse> Serve(int status, string body, Action<HttpListenerRequest> inspect, Func<Uri, IRestResponse> call)
        {
            // Binding to port 0 lets the system pick a free port, which is read and released for
            // HttpListener to use.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            try
            {
                // The handler is attached before the client call, serving the one expected request
                // by writing the status and body, then closing.
                Task server = listener.GetContextAsync().ContinueWith(task =>
                {
                    HttpListenerContext context = task.Result;
                    inspect(context.Request);
                    context.Response.StatusCode = status;
                    byte[] bytes = System.Text.Encoding.UTF8.GetBytes(body);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                });
                // The blocking call runs on the thread pool; awaiting server afterwards surfaces
                // any exception thrown in the handler.
                IRestResponse response = await Task.Run(() => call(new Uri("http://127.0.0.1:" + port + "/addin")));
                await server;
                return response;
            }
            finally
            {
                // Frees the prefix even when the call or handler fails.
                listener.Close();
            }
        }
    }
}
