/*
 * Static helpers that fetch data from a system-management service over HTTP GET and hand back the
 * raw response string. Each method joins the service base address and a request path (both passed
 * through CommonUtil.ToRealURL), appends any identifier or query, then sends it through a new
 * BaseHttpRequest that carries the caller's token and is marked as requiring it. The methods share
 * no state, so they can be called in any order.
 */
using CDCS_Static;
using CDCS_Util;
using System;
using System.Collections.Generic;

namespace CDCS_API
{
    public class SystemManageAPI
    {
        public static String getUserDetail(String userid, String token)
        {
            // The user id is concatenated straight onto the request path, with no check for null
            // or empty values.
            String requrl = CommonUtil.ToRealURL(CommonConstant.API_URL_SYSTEM_MANAGE) +
                CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_USER_DETAIL) + userid;
            BaseHttpRequest client = new BaseHttpRequest(requrl);
            client.Token = token;
            client.TokenNeccessary = true;
            // The response string is returned unparsed; interpreting it is left to the caller.
            return client.reqGet("");
        }

        /// <summary>
        /// The URL is fixed, so the token is the only input that varies between calls.
        /// </summary>
        public static String getStandardCheckConfigs(String token)
        {
            String requrl = CommonUtil.ToRealURL(CommonConstant.API_URL_SYSTEM_MANAGE) +
                CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_SYSTEM_GET_STANDARD_CHECKCONFIGS);
            BaseHttpRequest client = new BaseHttpRequest(requrl);
            client.Token = token;
            client.TokenNeccessary = true;
            return client.reqGet("");
        }

        public static String GetSignPictureFromServerByUserName(String uName, String token)
        {
            // A null or empty name or token returns null before any request is made. Callers must
            // therefore treat null as "not requested", separate from any server reply.
            if (uName == null || uName == string.Empty || token == null || token == string.Empty)
                return null;
            String requrl = CommonUtil.ToRealURL(CommonConstant.API_URL_SYSTEM_MANAGE) +
                CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_SYSTEM_GETUSERSIGNATUREPICTUREBYUSERNAME) + uName;
            BaseHttpRequest client = new BaseHttpRequest(requrl);
            client.Token = token;
            client.TokenNeccessary = true;
            return client.reqGet("");
        }

        public static String GetSealImageByName(String sealName, String token, String specialtyCode = "")
        {
            // The same early null return applies here, but specialtyCode is not checked.
            if (sealName == null || sealName == string.Empty || token == null || token == string.Empty)
                return null;
            // sealName and specialtyCode are URL-encoded into the query string; with the default
            // specialtyCode the request still carries an empty specialtyCode parameter.
            Dictionary<string, string> formData = new Dictionary<string, string>();
            formData.Add("name", sealName);
            formData.Add("specialtyCode", specialtyCode);
            String requrl = CommonUtil.ToRealURL(CommonConstant.API_URL_SYSTEM_MANAGE) +
                CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_SYSTEM_GET_SEALIMAGE_BYNAME) +
                "?" + CommonUtil.GetParmValue(formData);
            BaseHttpRequest client = new BaseHttpRequest(requrl);
            client.Token = token;
            client.TokenNeccessary = true;
            return client.reqGet("");
        }
    }
}
