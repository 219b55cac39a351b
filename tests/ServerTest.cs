/*
 * Base for tests that run against a stub server. xUnit starts one server per test class through
 * ServerFixture, and each test's constructor points the static SERVER_URL at it and logs in. The
 * login stores the user and token in ApplicationVariable. Sent reads the server's echo of a
 * request and checks its method, path, query, body and user. FreePort supplies the server's port
 * and also the addresses where nothing listens.
 */
using CDCD_JasonSerielData;
using CDCS_Static;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

// CommonConstant.SERVER_URL and ApplicationVariable are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CDCS_API.Tests
{
    /// <summary>
    /// Points the library at the stand-in and logs in as its caller does, before each test.
    /// </summary>
    public abstract class ServerTest : IClassFixture<ServerFixture>
    {
        protected const string Designer = "designer";
        protected const string Password = "design-pass";
        protected readonly string serverUrl;
        protected readonly string token;

        protected ServerTest(ServerFixture fixture)
        {
            serverUrl = fixture.ServerUrl;
            // Set again for every test, because tests point SERVER_URL elsewhere.
            CommonConstant.SERVER_URL = serverUrl;
            // A fresh login per test undoes changes that tests make to the stored user and token.
            token = LogIn(Designer, Password);
        }

        protected static string LogIn(string name, string password)
        {
            LoginVerifyRequestData login = JsonConvert.DeserializeObject<LoginVerifyRequestData>(OAuthAPI.login(name, password));
            ApplicationVariable.userInfo = new UserInfo { OBJ = new UserInfoObj { userLoginName = name, userLoginPassword = password } };
            ApplicationVariable.tokenInfo = login.data.tokenInfo;
            return ApplicationVariable.tokenInfo.access_token;
        }

        protected static JToken Parse(string json)
        {
            JsonTextReader reader = new JsonTextReader(new StringReader(json));
            // Date-like strings stay strings, so bodies compare as the raw text that was sent.
            reader.DateParseHandling = DateParseHandling.None;
            return JToken.ReadFrom(reader);
        }

        /// <summary>
        /// Checks the stand-in's echo: "METHOD path?query", the body as compact JSON written with '
        /// for " (unchecked when null), and the token's user.
        /// </summary>
        protected static JToken Sent(string reply, string request, string body = null, string user = Designer)
        {
            JToken data = Parse(reply)["data"];
            string query = (string)data["query"];
            // An empty query adds no '?', so a GET with no parameters compares as "GET /path".
            Assert.Equal(request, data["method"] + " " + data["path"] + (query == "" ? "" : "?" + query));
            if (body != null)
            {
                // Compact serialization means key order, spacing and value types must all match
                // exactly.
                Assert.Equal(body.Replace('\'', '"'), data["body"].ToString(Formatting.None));
            }
            Assert.Equal(user, (string)data["user"]);
            return data;
        }

        public static int FreePort()
        {
            // Port 0 lets the operating system choose a free loopback port, and stopping the
            // listener releases it for the caller.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
