/*
 * Sends GET requests, and POST or PUT requests with a JSON body, to one configurable URL through
 * HttpWebRequest, and returns the response body as a string. The accessToken header is added only
 * when TokenNeccessary is set. When the server answers with an error status, each method logs in
 * again through OAuthAPI.login with the credentials in ApplicationVariable.userInfo. It then
 * stores the new token in ApplicationVariable.tokenInfo and in this instance, and calls itself
 * once more. The per-instance tokenRrefreshFlag limits this to one re-login per failure chain, and
 * a successful response clears it. Other failures, such as timeouts, are rethrown at once.
 */
using CDCD_JasonSerielData;
using CDCS_Static;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;

namespace CDCS_API
{
    /// <summary>
    /// Get, Post or Put Method
    /// </summary>
    public class BaseHttpRequest
    {
        /// <summary>
        /// The target of every request, set by the constructor and replaceable through URL()
        /// between calls.
        /// </summary>
        private string requestURL;
        /// <summary>
        /// Sent as the accessToken header value. The re-login path overwrites it, so the retried
        /// request carries the new token.
        /// </summary>
        private string token;

        public string Token
        {
            get { return token; }
            set { token = value; }
        }

        /// <summary>
        /// When false, which is the default, no accessToken header is sent, even after a re-login
        /// has replaced token.
        /// </summary>
        public bool TokenNeccessary
        {
            get { return tokenNeccessary; }
            set { tokenNeccessary = value; }
        }

        private bool tokenNeccessary = false;
        /// <summary>
        /// Set just before a re-login retry and cleared after any fully read response. If the retry
        /// also fails, the flag stays set, so a reused instance rethrows its next error status
        /// without logging in again.
        /// </summary>
        private bool tokenRrefreshFlag = false;

        public BaseHttpRequest(string url)
        {
            this.requestURL = url;
        }

        /// <summary>
        /// Changing the URL leaves token and tokenRrefreshFlag as they are.
        /// </summary>
        public void URL(string url)
        {
            this.requestURL = url;
        }

        /// <summary>
        /// Writes inputdata as the body and returns the whole response body. A new HttpWebRequest
        /// is created on every attempt, including the retry, because one request object cannot be
        /// sent twice.
        /// </summary>
        public string reqPost(string inputdata)
        {
            HttpWebResponse response = null;
            StreamReader reader = null;
            try
            {
                string result = "";

                HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(this.requestURL);
                webrequest.ContentType = "application/json;charset=utf-8";

                webrequest.Method = "POST";

                if(this.TokenNeccessary)
                {
                    // Headers.Add with a single string splits it at the colon, giving a header
                    // named accessToken with the token as its value.
                    webrequest.Headers.Add("accessToken:" + this.token);
                }

                // Disposing the writer closes the request stream, which has to happen before
                // GetResponse sends the request.
                using (var streamWriter = new StreamWriter(webrequest.GetRequestStream()))
                {
                    streamWriter.Write(inputdata);
                    streamWriter.Flush();
                }

                // GetResponse throws WebException for non-success HTTP statuses as well as for
                // transport failures; the catch below tells them apart by Status.
                response = (HttpWebResponse)webrequest.GetResponse();
                using (reader = new StreamReader(response.GetResponseStream()))
                {
                    result = reader.ReadToEnd();
                }

                // Reached only after the body is read, so a successful retry re-arms the re-login
                // for the next error on this instance.
                this.tokenRrefreshFlag = false;

                return result;
            }
            catch (WebException e)
            {
                // ProtocolError means the server did reply, with an error status. Any such status,
                // not only an authentication failure, starts the re-login.
                if (e.Status == WebExceptionStatus.ProtocolError)
                {
                    // This chain has already retried once, so the error goes to the caller.
                    if (this.tokenRrefreshFlag)
                    {
                        throw e;
                    }
                    else
                    {
                        // Set before the login call so that the recursive retry below cannot start
                        // a second re-login.
                        this.tokenRrefreshFlag = true;

                        // The login runs on its own BaseHttpRequest, so its tokenRrefreshFlag is
                        // separate from this one.
                        string loginResultJson = OAuthAPI.login(ApplicationVariable.userInfo.OBJ.userLoginName, ApplicationVariable.userInfo.OBJ.userLoginPassword);
                        LoginVerifyRequestData loginResultData = JsonConvert.DeserializeObject<LoginVerifyRequestData>(loginResultJson);
                        // The retry happens only when the login reply carries the OK code and
                        // loginflag 0. Every other outcome rethrows the original WebException, not
                        // a login error.
                        if (loginResultData.code.Equals(CommonConstant.REQ_STATUS_CODE_OK))
                        {
                            if (loginResultData.data.loginflag == 0)
                            {
                                TokenInfo tokenVal = loginResultData.data.tokenInfo;
                                
                                // The new token is stored globally and in this instance. Other
                                // BaseHttpRequest objects keep the token they were given.
                                ApplicationVariable.tokenInfo = tokenVal;
                                this.token = ApplicationVariable.tokenInfo.access_token;

                                // The error response is dropped, so it is closed here. The retry
                                // runs with the refresh flag still set, so a second error status
                                // is thrown rather than retried.
                                e.Response.Close();
                                return this.reqPost(inputdata);
                            }
                            else
                            {
                                throw e;
                            }
                        }
                        else
                        {
                            throw e;
                        }
                        
                    }
                    
                }
                else
                {
                    throw e;
                }
            }
            finally
            {
                // Runs on every exit, including the rethrows, so the response is released even
                // when reading its body throws.
                if (reader != null)
                {
                    reader.Close();
                }
                if (response != null)
                {
                    response.Close();
                }
            }
        }

        /// <summary>
        /// Same send, re-login and retry flow as reqPost, but the GET carries no body.
        /// </summary>
        public string reqGet(string parmValue)
        {
            HttpWebResponse response = null;
            StreamReader reader = null;
            try
            {
                string result = "";

                HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(requestURL);
                // A null Proxy sends the request straight to the host, bypassing the default
                // proxy. KeepAlive false closes the connection after the response.
                webrequest.Proxy = null;
                webrequest.KeepAlive = false;
                webrequest.Method = "GET";
                webrequest.ContentType = "application/json; charset=UTF-8";
                // A reply with gzip encoding is decoded before ReadToEnd reads it.
                webrequest.AutomaticDecompression = DecompressionMethods.GZip;

                if (this.TokenNeccessary)
                {
                    webrequest.Headers.Add("accessToken:" + this.token);
                }

                response = (HttpWebResponse)webrequest.GetResponse();

                using (reader = new StreamReader(response.GetResponseStream()))
                {
                    result = reader.ReadToEnd();
                }

                this.tokenRrefreshFlag = false;

                return result;
            }
            catch (WebException e)
            {

                if (e.Status == WebExceptionStatus.ProtocolError)
                {
                    if (this.tokenRrefreshFlag)
                    {
                        throw e;
                    }
                    else
                    {
                        // As in reqPost, setting the flag first limits the chain to one re-login.
                        this.tokenRrefreshFlag = true;

                        string loginResultJson = OAuthAPI.login(ApplicationVariable.userInfo.OBJ.userLoginName, ApplicationVariable.userInfo.OBJ.userLoginPassword);
                        LoginVerifyRequestData loginResultData = JsonConvert.DeserializeObject<LoginVerifyRequestData>(loginResultJson);
                        if (loginResultData.code.Equals(CommonConstant.REQ_STATUS_CODE_OK))
                        {
                            if (loginResultData.data.loginflag == 0)
                            {
                                TokenInfo tokenVal = loginResultData.data.tokenInfo;
                                
                                ApplicationVariable.tokenInfo = tokenVal;
                                this.token = ApplicationVariable.tokenInfo.access_token;

                                // The error response is released before the retried GET is sent.
                                e.Response.Close();
                                return this.reqGet(parmValue);
                            }
                            else
                            {
                                throw e;
                            }
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                else
                {
                    throw e;
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                if (response != null)
                {
                    response.Close();
                }
            }
        }

        /// <summary>
        /// The PUT counterpart of reqPost, with the same body writing and re-login handling.
        /// removeDrawFrame calls it with an empty body.
        /// </summary>
        public string reqPut(string inputdata)
        {
            HttpWebResponse response = null;
            StreamReader reader = null;
            try
            {
                string result = "";

                HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(this.requestURL);
                webrequest.ContentType = "application/json;charset=utf-8";

                webrequest.Method = "PUT";

                if (this.TokenNeccessary)
                {
                    webrequest.Headers.Add("accessToken:" + this.token);
                }

                using (var streamWriter = new StreamWriter(webrequest.GetRequestStream()))
                {
                    streamWriter.Write(inputdata);
                    streamWriter.Flush();
                }

                response = (HttpWebResponse)webrequest.GetResponse();
                using (reader = new StreamReader(response.GetResponseStream()))
                {
                    result = reader.ReadToEnd();
                }

                // Cleared only after a complete response, as in the other two methods.
                this.tokenRrefreshFlag = false;

                return result;
            }
            catch (WebException e)
            {
                if (e.Status == WebExceptionStatus.ProtocolError)
                {
                    if (this.tokenRrefreshFlag)
                    {
                        throw e;
                    }
                    else
                    {
                        this.tokenRrefreshFlag = true;

                        string loginResultJson = OAuthAPI.login(ApplicationVariable.userInfo.OBJ.userLoginName, ApplicationVariable.userInfo.OBJ.userLoginPassword);
                        LoginVerifyRequestData loginResultData = JsonConvert.DeserializeObject<LoginVerifyRequestData>(loginResultJson);
                        if (loginResultData.code.Equals(CommonConstant.REQ_STATUS_CODE_OK))
                        {
                            if (loginResultData.data.loginflag == 0)
                            {
                                TokenInfo tokenVal = loginResultData.data.tokenInfo;
                                
                                ApplicationVariable.tokenInfo = tokenVal;
                                this.token = ApplicationVariable.tokenInfo.access_token;

                                // The error response is closed before the retry, and inputdata is
                                // sent again unchanged.
                                e.Response.Close();
                                return this.reqPut(inputdata);
                            }
                            else
                            {
                                throw e;
                            }
                        }
                        else
                        {
                            throw e;
                        }

                    }

                }
                else
                {
                    throw e;
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                if (response != null)
                {
                    response.Close();
                }
            }
        }
    }

}
