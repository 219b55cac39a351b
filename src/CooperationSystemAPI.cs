/*
 * Static helpers for the cooperation system endpoints. Each joins the service base URL to a
 * request name, and for some calls an id or name. It then creates a new BaseHttpRequest and
 * returns the response body as an unparsed string. Most calls set the given token and
 * TokenNeccessary, so the accessToken header is sent; the version, catalog key and catalog frame
 * calls go out without it. Because every call uses a fresh request object, each one gets its own
 * single re-login retry on an error status.
 */
using CDCD_JasonSerielData;
using CDCS_Static;
using CDCS_Util;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace CDCS_API
{
    public class CooperationSystemAPI
    {
        /// <summary>
        /// Builds the JSON string array by hand and posts it as the body.
        /// </summary>
        public static string getTemplateListByCodes(string[] spCodes,string token)
        {
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_COOPERATION_SYSTEM) + CommonConstant.API_REQ_NAME_TEMPLATE;
            string parmData = "";
            foreach(string sp in spCodes)
            {
                // An empty parmData means no code has been written yet, so the first code gets no
                // leading comma.
                if(parmData.Equals(""))
                {
                    parmData = "\"" + sp + "\"";
                }
                else
                {
                    parmData = parmData + ",\"" + sp + "\"";
                }
            }

            // For spCodes {"A","B"} the loop gives "A","B", and the brackets make it ["A","B"]; an
            // empty spCodes gives [].
            parmData = "["+parmData+"]";

            BaseHttpRequest request = new BaseHttpRequest(url);
            request.Token = token;
            request.TokenNeccessary = true;

            return request.reqPost(parmData);
        }

        public static string updateLaytransStandard(List<LayTransStandrad> layTransStandradList,string token)
        {
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_COOPERATION_SYSTEM) + CommonConstant.API_REQ_NAME_UPDATELAYTRANSSTANDARD;

            BaseHttpRequest request = new BaseHttpRequest(url);
            request.Token = token;
            request.TokenNeccessary = true;
            
            // Json.NET writes the list as a JSON array of LayTransStandrad objects, which becomes
            // the POST body.
            string parmData = JsonConvert.SerializeObject(layTransStandradList);

            string responseString = request.reqPost(parmData);

            return responseString;
        }

        public static string getLaytransStandard(string token)
        {
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_COOPERATION_SYSTEM) + CommonConstant.API_REQ_NAME_GETLAYTRANSSTANDARD;
            BaseHttpRequest request = new BaseHttpRequest(url);
            request.Token = token;
            request.TokenNeccessary = true;

            string responseString = request.reqGet("");

            

            return responseString;
        }

        /// <summary>
        /// Sent without a token. An error status still triggers the re-login and retry, but the
        /// retried request also carries no header.
        /// </summary>
        public static string getNewestProgramVersionInfo()
        {
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_COOPERATION_SYSTEM) + CommonConstant.API_REQ_NAME_NEWEST_PROGRAM_VERSION_INFO;

            BaseHttpRequest request = new BaseHttpRequest(url);
            request.TokenNeccessary = false;


            return request.reqGet("");
        }

        /// <summary>
        /// making requrest string for saveInputParamUpdateDrawFrameAndAttribute
        /// </summary>
        /// <param name="drawframeFileId">string, file code (guid)</param>
        /// <param name="drawframeFileName">string, file name</param>
        /// <param name="serverPath">string, file path in server</param>
        /// <param name="md5">string, file md5</param>
        /// <param name="drawframeAttributes">list, drawframe's attribute list</param>
        /// <returns>string, json string for request</returns>
        private static string saveInputParamUpdateDrawFrameAndAttribute(string drawframeFileId, string drawframeFileName,string serverPath,string md5,List<DrawframeAttribute> drawframeAttributes)
        {
            // The SortedDictionary makes Json.NET emit the keys in sorted order: attributeList,
            // drawframeFileId, drawframeFileName, md5, serverPath. attributeList becomes a nested
            // array of DrawframeAttribute objects.
            SortedDictionary<string, object> paramDic = new SortedDictionary<string, object>();
            paramDic.Add("drawframeFileId", drawframeFileId);
            paramDic.Add("drawframeFileName", drawframeFileName);
            paramDic.Add("serverPath", serverPath);
            paramDic.Add("md5", md5);
            paramDic.Add("attributeList", drawframeAttributes);

            return JsonConvert.SerializeObject(paramDic);
        }

        public static string getDrawFrameList(string token)
        {
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_COOPERATION_SYSTEM) + CommonConstant.API_REQ_NAME_DRAWFRAME;

            BaseHttpRequest request = new BaseHttpRequest(url);

            request.Token = token;
            request.TokenNeccessary = true;

            return request.reqGet("");
        }

        public static string updateDrawFrameAndAttribute(string drawframeFileId, string drawframeFileName, string serverPath, 
            string md5, List<DrawframeAttribute> drawframeAttributes, string token)
        {
            // The body comes from saveInputParamUpdateDrawFrameAndAttribute, so this method only
            // adds the URL and the token.
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_COOPERATION_SYSTEM) + CommonConstant.API_REQ_NAME_UPDATEDRAWFRAMEANDATTRIBUTES;

            BaseHttpRequest request = new BaseHttpRequest(url);

            request.Token = token;
            request.TokenNeccessary = true;

            string parmData = saveInputParamUpdateDrawFrameAndAttribute(drawframeFileId, drawframeFileName,serverPath,md5,drawframeAttributes);

            return request.reqPost(parmData);
        }

        /// <summary>
        /// The frame name is escaped as one path segment. The PUT is sent with an empty body.
        /// </summary>
        public static string removeDrawFrame(string drawFrameName, string token)
        {
            // The request name also passes through ToRealURL before the escaped frame name is
            // appended; for example, "A/B 1" becomes A%2FB%201.
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_COOPERATION_SYSTEM) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_REMOVEDRAWFRAME) + Uri.EscapeDataString(drawFrameName);
            string responseString = "";

            BaseHttpRequest request = new BaseHttpRequest(url);
            request.Token = token;
            request.TokenNeccessary = true;
            responseString = request.reqPut("");

            return responseString;
        }

        public static string GetCatalogKeySortList(string specialtyCode)
        {
            // The specialty code forms the last part of the URL. No token header is sent.
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_COOPERATION_SYSTEM) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_GETCATALOGKEYSORTLIST) + specialtyCode;
            string responseString = "";

            BaseHttpRequest request = new BaseHttpRequest(url);
            request.TokenNeccessary = false;
            responseString = request.reqGet("");

            return responseString;
        }

        public static string GetCatalogDrawFrame()
        {
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_COOPERATION_SYSTEM) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_GETCATALOGDRAWFRAME);
            string responseString = "";

            BaseHttpRequest request = new BaseHttpRequest(url);
            // No token header is sent, and this URL takes no parameter.
            request.TokenNeccessary = false;
            responseString = request.reqGet("");

            return responseString;
        }

        /// <summary>
        /// download config file value 
        /// </summary>
        /// <param name="configInfoId">string, id of config info</param>
        /// <param name="token">string, token for web requset authentication</param>
        /// <returns>string, body of the response</returns>
        public static string GetDownLoadConfigFileValue(string configInfoId, string token)
        {
            //generate url with config info id
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_COOPERATION_SYSTEM) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_DOWN_LOAD_CONFIG_FILE) + configInfoId;
            string responseString = "";

            // configInfoId is part of the path, so the GET has no body or query.
            BaseHttpRequest request = new BaseHttpRequest(url);
            request.Token = token;
            request.TokenNeccessary = true;
            // If the server rejects the token with an error status, reqGet logs in again and
            // retries once with the new token.
            responseString = request.reqGet("");

            return responseString;
        }

        /// <summary>
        /// get config file list
        /// </summary>
        /// <param name="token">string, token for web requset authentication</param>
        /// <returns>string, body of the response</returns>
        public static string GetConfigFileList(string token)
        {
            //generate url
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_COOPERATION_SYSTEM) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_CONFIG_FILE_LIST);
            string responseString = "";

            // The list comes back unparsed, exactly as the server sent it.
            BaseHttpRequest request = new BaseHttpRequest(url);
            request.Token = token;
            request.TokenNeccessary = true;
            responseString = request.reqGet("");

            return responseString;
        }
    }
}
