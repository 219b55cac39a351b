/*
 * Two static GET helpers that build a common-API URL, send it through a new BaseHttpRequest and
 * return the raw response body.
 */
using CDCD_JasonSerielData;
using CDCS_Static;
using CDCS_Util;
using Newtonsoft.Json;

namespace CDCS_API
{
    public class CommonAPI
    {
        public static string getSpecialtyList(string token)
        {
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_COMMON) + CommonConstant.API_URL_COMMON_GETSPECIALTYLIST;
            BaseHttpRequest request = new BaseHttpRequest(url);
            request.Token = token;
            request.TokenNeccessary = true;
            string responseString = request.reqGet("");

            return responseString;
        }

        /// <summary>
        /// No token is set, so this request goes out without an accessToken header.
        /// </summary>
        public static string getPrimaryKeyId()
        {
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_COMMON) + CommonConstant.API_URL_COMMON_GETPRIMARYKEYID;
            BaseHttpRequest request = new BaseHttpRequest(url);
            string responseString = request.reqGet("");

            return responseString;
        }
    }
}
