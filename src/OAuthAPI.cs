using CDCS_Static;
using CDCS_Util;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace CDCS_API
{
    public class OAuthAPI
    {
         /// <summary>
         /// Sorted keys give the body the fixed field order userLoginName, then userLoginPassword.
         /// </summary>
         private static string saveInputParamLogin(string username, string userpass)
        {
            SortedDictionary<string, string> paramDic = new SortedDictionary<string, string>();
            paramDic.Add("userLoginName", username);
            paramDic.Add("userLoginPassword", userpass);

            return JsonConvert.SerializeObject(paramDic);
        }

        private static string saveInputParamRefresh(string refreshtoken)
        {
            SortedDictionary<string, string> paramDic = new SortedDictionary<string, string>();
            paramDic.Add("refreshToken", refreshtoken);

            return JsonConvert.SerializeObject(paramDic);
        }

        /// <summary>
        /// No token header is sent for the login request. A failed login can itself trigger one
        /// more login attempt through reqPost's retry path.
        /// </summary>
        public static string login(string username, string userpass)
        {
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_OAUTH_LOGIN) + CommonConstant.API_REQ_NAME_OAUTH_LOGIN;
            
            string parmData = saveInputParamLogin(username, userpass);

            BaseHttpRequest request = new BaseHttpRequest(url);

            return request.reqPost(parmData);
        }

        public static string refreshToken(string refreshtoken, string token)
        {
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_OAUTH_LOGIN) + CommonConstant.API_REQ_NAME_OAUTH_REFRESH;

            // The JSON built here is overwritten on the next line, so the raw refresh token string
            // is what gets posted as the body.
            string parmData = saveInputParamRefresh(refreshtoken);
            parmData = refreshtoken;

            BaseHttpRequest request = new BaseHttpRequest(url);

            request.Token = token;
            request.TokenNeccessary = true;

            return request.reqPost(parmData);
        }

        /// <summary>
        /// Token refresh without sending the access token header
        /// </summary>
        /// <param name="refreshtoken"></param>
        /// <returns></returns>
        public static string refreshToken_new(string refreshtoken)
        {
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_OAUTH_LOGIN) + CommonConstant.API_REQ_NAME_OAUTH_REFRESH;

            string parmData = saveInputParamRefresh(refreshtoken);
            parmData = refreshtoken;

            BaseHttpRequest request = new BaseHttpRequest(url);

            

            return request.reqPost(parmData);
        }
    }
}
