/*
 * Builds and posts the login and token refresh requests and returns each raw response body.
 * BaseHttpRequest calls login to log in again after an error status, passing the credentials from
 * ApplicationVariable.userInfo.
 */
using CDCS_Static;
using CDCS_Util;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace CDCS_API
{
    public class OAuthAPI
    {
         private static string saveInputParamLogin(string username, string userpass)
        {
            // The sorted keys give the body {"userLoginName":...,"userLoginPassword":...} in that
            // order.
            SortedDictionary<string, string> paramDic = new SortedDictionary<string, string>();
            paramDic.Add("userLoginName", username);
            paramDic.Add("userLoginPassword", userpass);

            return JsonConvert.SerializeObject(paramDic);
        }

        public static string login(string username, string userpass)
        {
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_OAUTH_LOGIN) + CommonConstant.API_REQ_NAME_OAUTH_LOGIN;
            
            string parmData = saveInputParamLogin(username, userpass);

            // No token is set, so the login request carries no accessToken header.
            BaseHttpRequest request = new BaseHttpRequest(url);

            return request.reqPost(parmData);
        }

        public static string refreshToken(string refreshtoken, string token)
        {
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_OAUTH_LOGIN) + CommonConstant.API_REQ_NAME_OAUTH_REFRESH;

            // The access token is sent in the header, alongside the refresh token in the body.
            BaseHttpRequest request = new BaseHttpRequest(url);

            request.Token = token;
            request.TokenNeccessary = true;

            // The raw refresh token string is what gets posted as the body.
            return request.reqPost(refreshtoken);
        }

        /// <summary>
        /// Token refresh without sending the access token header
        /// </summary>
        /// <param name="refreshtoken"></param>
        /// <returns></returns>
        public static string refreshToken_new(string refreshtoken)
        {
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_OAUTH_LOGIN) + CommonConstant.API_REQ_NAME_OAUTH_REFRESH;

            // Same URL and body as refreshToken; only the header differs.
            BaseHttpRequest request = new BaseHttpRequest(url);

            

            return request.reqPost(refreshtoken);
        }
    }
}
