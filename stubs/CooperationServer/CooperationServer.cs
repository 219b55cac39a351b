// A plain stand-in for the cooperation design server, not the server itself. It logs in the users
// of users.json, refreshes and checks their tokens, answers the upload address and echoes every
// other request, so that the CDCS_API library's code can run. It keeps no store and no data per path.
using CDCS_Static;
using CDCS_Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace CooperationServerStub
{
    public class CooperationServer
    {
        private readonly string prefix;
        private readonly HttpListener listener = new HttpListener();
        // login name -> password
        private readonly Dictionary<string, string> users;
        // live access token -> login name
        private readonly Dictionary<string, string> accessTokens = new Dictionary<string, string>();
        // live refresh token -> the access token issued with it
        private readonly Dictionary<string, string> refreshTokens = new Dictionary<string, string>();

        // The paths come from the library, so the two can't drift apart.
        private static readonly string loginPath = PathOf(CommonUtil.ToRealURL(CommonConstant.API_URL_OAUTH_LOGIN) + CommonConstant.API_REQ_NAME_OAUTH_LOGIN);
        private static readonly string refreshPath = PathOf(CommonUtil.ToRealURL(CommonConstant.API_URL_OAUTH_LOGIN) + CommonConstant.API_REQ_NAME_OAUTH_REFRESH);
        private static readonly string misUrlPath = PathOf(CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_MISURL);

        /// <summary>
        /// prefix is the address it listens on, such as "http://127.0.0.1:5080/".
        /// </summary>
        public CooperationServer(string prefix)
        {
            this.prefix = CommonUtil.ToRealURL(prefix);
            this.listener.Prefixes.Add(this.prefix);
            string usersFile = Path.Combine(AppContext.BaseDirectory, "users.json");
            this.users = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(usersFile));
        }

        public static void Main(string[] args)
        {
            CooperationServer server = new CooperationServer(args[0]);
            server.Start();
            Console.WriteLine("Cooperation server stand-in listening on " + server.prefix);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            this.listener.Start();
            Thread thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            this.listener.Close();
        }

        private static string PathOf(string url)
        {
            return new Uri(url).AbsolutePath.TrimEnd('/');
        }

        // One request at a time, until the listener is closed.
        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = this.listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                Answer(context);
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string body;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            string path = request.Url.AbsolutePath.TrimEnd('/');
            string token = request.Headers["accessToken"];

            object data;
            if (token != null && !this.accessTokens.ContainsKey(token))
            {
                data = null;
            }
            else if (path == loginPath)
            {
                data = Login(JObject.Parse(body));
            }
            else if (path == refreshPath)
            {
                data = Refresh(body);
            }
            else if (path == misUrlPath)
            {
                data = new { MSG = this.prefix + "upload" };
            }
            else
            {
                data = new
                {
                    method = request.HttpMethod,
                    path = request.Url.AbsolutePath,
                    query = request.Url.Query.TrimStart('?'),
                    body = ParseBody(body),
                    user = token == null ? null : this.accessTokens[token]
                };
            }

            HttpListenerResponse response = context.Response;
            if (data == null)
            {
                response.StatusCode = 401;
            }
            else
            {
                string json = JsonConvert.SerializeObject(new { code = CommonConstant.REQ_STATUS_CODE_OK, data = data });
                byte[] bytes = Encoding.UTF8.GetBytes(json);
                response.ContentType = "application/json;charset=utf-8";
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            response.Close();
        }

        private object Login(JObject loginData)
        {
            string name = (string)loginData["userLoginName"];
            string password;
            if (name != null && this.users.TryGetValue(name, out password) && password == (string)loginData["userLoginPassword"])
            {
                return new { loginflag = 0, tokenInfo = NewTokens(name) };
            }
            return new { loginflag = 1 };
        }

        // A live refresh token gives a new pair and retires the old access token; any other, null.
        private object Refresh(string refreshToken)
        {
            string oldAccessToken;
            if (!this.refreshTokens.TryGetValue(refreshToken, out oldAccessToken))
            {
                return null;
            }
            string name = this.accessTokens[oldAccessToken];
            this.refreshTokens.Remove(refreshToken);
            this.accessTokens.Remove(oldAccessToken);
            return NewTokens(name);
        }

        private object NewTokens(string name)
        {
            string accessToken = Guid.NewGuid().ToString("N");
            string refreshToken = Guid.NewGuid().ToString("N");
            this.accessTokens.Add(accessToken, name);
            this.refreshTokens.Add(refreshToken, accessToken);
            return new { access_token = accessToken, refresh_token = refreshToken };
        }

        // The body parsed when it is JSON (dates kept as text), else its text.
        private static object ParseBody(string body)
        {
            try
            {
                JsonTextReader reader = new JsonTextReader(new StringReader(body));
                reader.DateParseHandling = DateParseHandling.None;
                return JToken.ReadFrom(reader);
            }
            catch (JsonException)
            {
                return body;
            }
        }
    }
}
