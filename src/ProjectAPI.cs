/*
 * Wraps the project service's HTTP endpoints as static methods that each return the raw response
 * text. Each method joins the base from CommonConstant.API_URL_PROJECT, passed through
 * CommonUtil.ToRealURL, with an endpoint constant and, for some calls, extra path parts or a query
 * string. Most JSON bodies are built from a SortedDictionary by private saveInputParam helpers and
 * serialised with Json.NET. Every call then creates a fresh BaseHttpRequest, sets the token, and
 * sends by GET, POST or PUT, so no state is shared between calls. Exceptions reach the caller
 * except in four methods that return "" instead, and GetMisURL alone parses its response and sends
 * no token.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using CDCD_JasonSerielData;
using CDCS_Static;
using CDCS_Util;

namespace CDCS_API
{
    // プロジェクト管理API
    public class ProjectAPI
    {
        // 7.13.2 确认文件修改记录
        public static string getFileHistoryListByDwgFileID(string projectID,string dwgFileID,string token)
        {
            //URL准备
            string reqUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_GETFILEVERSIONLIST;//GetFileVersionList

            // A SortedDictionary is used so that Json.NET writes the keys in sorted order, not
            // insertion order. This body therefore comes out as {"dwgFileId":…,"projectId":…}.
            // Every dictionary-based JSON body in this class is built the same way, so field order
            // on the wire is stable whatever order the Add calls are in.
            SortedDictionary<string, object> dicdata = new SortedDictionary<string, object>();
            dicdata.Add("projectId", projectID);
            dicdata.Add("dwgFileId", dwgFileID);
            // Both ids are plain strings, so a null id is still written, as "projectId":null,
            // because Json.NET includes null values by default. Nothing in this method checks for
            // empty or null ids before sending.
            string data = JsonConvert.SerializeObject(dicdata);

            // Each call builds its own request object and sets the token on it. The caller must
            // therefore pass a token to every method here; no token is kept between calls.
            BaseHttpRequest req = new BaseHttpRequest(reqUrl);
            req.Token = token;
            // Set to true here, as in every method of this class except GetMisURL, which sets it
            // to false.
            req.TokenNeccessary = true;
            // The response text is returned as is and never parsed here, so the caller decodes it.
            // No try/catch surrounds the call, so any exception from the request reaches the
            // caller.
            return req.reqPost(data);
        }
        //7.13.3 确认临时文件修改记录
        public static string getFileTempHistoryListByDwgFileID(string projectID, string dwgFileID, string token)
        {
            //URL准备
            string reqUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_GETFILETEMPVERSIONLIST;//GetFileTempVersionList

            // The body has the same shape as getFileHistoryListByDwgFileID. Only the endpoint
            // constant differs, so the URL alone decides which history list comes back.
            SortedDictionary<string, object> dicdata = new SortedDictionary<string, object>();
            dicdata.Add("projectId", projectID);
            dicdata.Add("dwgFileId", dwgFileID);
            string data = JsonConvert.SerializeObject(dicdata);

            BaseHttpRequest req = new BaseHttpRequest(reqUrl);
            req.Token = token;
            req.TokenNeccessary = true;
            // Sent by POST, like the non-temporary history query above, even though it only asks
            // for a list.
            return req.reqPost(data);
        }
        //7.13.4 确认基线文件列表
        public static string getBaseLineFileListByDwgFileId(string projectId, string projectPacketId, string dwgFileID, string token)
        {
            //URL准备
            string reqUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_GETBASELINEFILES;//GetBaseLineFiles

            // Three keys, written in sorted order: dwgFileId, projectId, projectPacketId.
            // "projectId" sorts before "projectPacketId" because "I" comes before "P" at the first
            // differing letter.
            SortedDictionary<string, object> dicdata = new SortedDictionary<string, object>();
            dicdata.Add("projectId", projectId);
            dicdata.Add("projectPacketId", projectPacketId);
            dicdata.Add("dwgFileId", dwgFileID);
            string data = JsonConvert.SerializeObject(dicdata);

            BaseHttpRequest req = new BaseHttpRequest(reqUrl);
            req.Token = token;
            req.TokenNeccessary = true;
            // POST with the three-key body, and the raw result is returned unparsed.
            return req.reqPost(data);
        }
        // 7.9.5 提供图纸信息更改
        public static string updateProvideInfo(Hashtable provideInfo, string token)
        {
            //URL准备
            string reqUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_TZ_UPDATE;

            // 准备一个data
            SortedDictionary<string, string> dic = new SortedDictionary<string, string>();
            // provideInfo must not be null, since foreach over a null Hashtable throws. Entries
            // arrive in the Hashtable's own unspecified order, but the SortedDictionary re-sorts
            // them, so the JSON key order does not depend on it.
            foreach (DictionaryEntry de in provideInfo)
            {
                // Key转换成字符串
                string key = CommonUtil.objToStr(de.Key);
                // Value转换成字符串
                string value = CommonUtil.objToStr(de.Value);
                // Add throws ArgumentException if two different Hashtable keys turn into the same
                // string after conversion. Keys must therefore be distinct as text, not only as
                // objects.
                dic.Add(key, value);
            }
            // The dictionary is typed string to string, so every value goes out as a JSON string
            // or null, never as a number or boolean, whatever its type was in the Hashtable.
            string data = JsonConvert.SerializeObject(dic);

            // 设置请求头部信息
            BaseHttpRequest req = new BaseHttpRequest(reqUrl);
            req.Token = token;
            // The token is required for this update, as for every call except GetMisURL.
            req.TokenNeccessary = true;

            // 返回结果
            string res = req.reqPut(data);

            // The update is sent by PUT. createDwgFile below uses the same table-to-JSON
            // conversion but sends by POST.
            return res;
        }
        //7.11.3 创建图纸
        public static string createDwgFile(Hashtable createDwgParamData, string token)
        {
            //URL准备
            string reqUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_CREATE_DWG_FILE;

            // 准备一个data
            SortedDictionary<string, string> dic = new SortedDictionary<string, string>();
            // Same conversion as updateProvideInfo: createDwgParamData must not be null, and its
            // entries are re-sorted by key before serialisation.
            foreach (DictionaryEntry de in createDwgParamData)
            {
                // Key转换成字符串
                string key = CommonUtil.objToStr(de.Key);
                // Value转换成字符串
                string value = CommonUtil.objToStr(de.Value);
                // A duplicate key after string conversion makes Add throw ArgumentException, which
                // aborts the create before any request is sent.
                dic.Add(key, value);
            }
            // All values become JSON strings here too, because the dictionary holds only strings.
            string data = JsonConvert.SerializeObject(dic);

            // 设置请求头部信息
            BaseHttpRequest req = new BaseHttpRequest(reqUrl);
            req.Token = token;
            req.TokenNeccessary = true;

            // 返回结果
            string res = req.reqPost(data);

            // Returns the POST result unparsed; any exception from the request propagates.
            return res;
        }

        // 7.9.7 获取项目列表
        public static string getProjectList(int year, string cmd, bool bCollect, string search, string token)
        {
            // 准备请求参数
            Dictionary<string, string> formData = new Dictionary<string, string>();
            // 设定年份
            if (year > 0)
            {
                // The year is sent only when positive. A year of 0, or any negative value, leaves
                // the "year" parameter out entirely, so no year filter goes to the server.
                formData.Add("year", year.ToString());
            }
            // 排序键
            if (cmd != null)
            {
                // A null cmd is left out, while an empty string is still added and sent as an
                // empty value.
                formData.Add("cmd", cmd);
            }
            // 文件检索我的収藏
            formData.Add("bCollect", bCollect.ToString());
            // search is always added, even when null, so how GetParmValue renders a null value
            // decides what the server receives. bCollect above goes out as "True" or "False", the
            // capitalised text Boolean.ToString produces.
            formData.Add("search", search);
            // 取得所有参数内的查询字符串
            string parmValue = CommonUtil.GetParmValue(formData);

            // 取得请求URL
            BaseHttpRequest req = new BaseHttpRequest(CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_GETLIST_OF_CURUSER + "?" + parmValue);
            req.Token = token;
            // The token is required; the request URL already carries the query string built from
            // formData.
            req.TokenNeccessary = true;
            // 开始请求
            return req.reqGet(parmValue);
        }

        // 7.9.8－1 获取我的项目分组
        public static string getProjectPacketByProjectID(string projectid, string token)
        {
            // 请求URL
            string target = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_PROJECT_GETPACKET) + projectid;
            // The project id is appended straight after the converted endpoint name as the last
            // path part. No separator is added in this method, so any separator between them has
            // to come from ToRealURL or the endpoint constant.
            BaseHttpRequest req = new BaseHttpRequest(target);
            req.Token = token;
            req.TokenNeccessary = true;
            // An empty string is passed to reqGet because the only parameter travels in the path.
            string res = req.reqGet("");
            return res;
        }
        // 7.9.8－2 获取我的项目批次
        public static string getProjectBatchByProjectPacketId(string packetId, string token)
        {
            // 请求URL
            string target = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_PROJECT_GETBATCH) + packetId;
            // Same pattern as getProjectPacketByProjectID, with the packet id as the last path
            // part instead of the project id.
            BaseHttpRequest req = new BaseHttpRequest(target);
            // 请求头Token
            req.Token = token;
            req.TokenNeccessary = true;
            string res = req.reqGet("");
            return res;
        }
        // 7.9.8－3 获取我的项目专业
        public static string getProjectSubitemByProjectBatchId(string projectPacketId, string projectBatchId, string typeId, string token)
        {
            // 请求URL
            string target = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_PROJECT_GETSUBITEM) + CommonUtil.ToRealURL(projectPacketId) + CommonUtil.ToRealURL(projectBatchId) + typeId;
            // The path parts come in this order: endpoint name, projectPacketId, projectBatchId,
            // typeId. Every part except the final typeId goes through ToRealURL first, and typeId
            // is appended as the raw tail of the URL.
            BaseHttpRequest req = new BaseHttpRequest(target);
            req.Token = token;
            req.TokenNeccessary = true;
            string res = req.reqGet("");
            // Returns the GET result unparsed.
            return res;
        }

        // 7.9.9－1 指定设计员指定图纸
        public static string updDWGDesigner(string projectId, string[] dwgFileIds, string designerUserId, string designerUserName, string token)
        {
            // 输入参数
            SortedDictionary<string, Object> inputParam = new SortedDictionary<string, Object>();
            // The string[] of file ids is stored as an object, so Json.NET writes it as a JSON
            // array; for example, ids a and b become ["a","b"]. A null array is written as null,
            // not as an empty array.
            inputParam.Add("projectId", projectId);
            inputParam.Add("dwgFileIds", dwgFileIds);
            inputParam.Add("designerUserId", designerUserId);
            // The designer's id and name are both sent. Sorted key order puts them before
            // projectId: designerUserId, designerUserName, dwgFileIds, projectId.
            inputParam.Add("designerUserName", designerUserName);

            // 转换为post数据
            string data = JsonConvert.SerializeObject(inputParam);

            // 请求URL
            BaseHttpRequest req = new BaseHttpRequest(CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_UPD_DWG_DESIGNER);
            // 请求头Token
            req.Token = token;
            req.TokenNeccessary = true;
            // The assignment is sent by PUT, like the other update calls in this class.
            return req.reqPut(data);
        }

        // 7.9.9－2 cad判断用户是否有角色
        public static string getProjectUserList(string projectId, string projectPacketId, string specialtyCode, string token)
        {
            // The values are URL-encoded into the query.
            Dictionary<string, string> formData = new Dictionary<string, string>();
            // All three values go into the query string attached to the URL itself, and reqGet is
            // then given an empty string.
            formData.Add("projectId", projectId);
            formData.Add("projectPacketId", projectPacketId);
            formData.Add("specialtyCode", specialtyCode);
            // Here the "?" is added to GetParmValue's output, whereas getProjectList adds it
            // during the URL concatenation. In both cases the result is base, then endpoint, then
            // "?", then parameters.
            string inputParam = "?" + CommonUtil.GetParmValue(formData);
            // 请求URL
            BaseHttpRequest req = new BaseHttpRequest(CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_PROJECT_GET_PROJECT_USER_LIST) + inputParam);
            // 请求头Token
            req.Token = token;
            req.TokenNeccessary = true;
            // Returns the GET result unparsed.
            return req.reqGet("");
        }

        // 7.9.9－3 获取我的项目专业
        public static string getProjectSpecialtyByProjectId(string projectId, string token)
        {
            // The project id is the last path part, appended raw after ToRealURL of the endpoint
            // name, as in the packet and batch lookups above.
            string target = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_PROJECT_GETPROJECTSPECIAL) + projectId;
            // 请求URL
            BaseHttpRequest req = new BaseHttpRequest(target);
            // 请求头Token
            req.Token = token;
            req.TokenNeccessary = true;
            string res = req.reqGet("");
            // Returns the GET result unparsed.
            return res;
        }
        // 7.9.10 创建图纸基线
        public static string CreateBaseLine(string projectId, string projectPacketId, string specialtyCode, string baseLineName, string createUserId, string createUserName, string token)
        {
            //创建URL
            string reqUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_PROJECT_CREATEBASELINE);

            // 输入参数
            SortedDictionary<string, Object> inputParam = new SortedDictionary<string, Object>();
            // Six fields, including the creator's id and name. The server receives them in sorted
            // key order: baseLineName, createUserId, createUserName, projectId, projectPacketId,
            // specialtyCode.
            inputParam.Add("projectId", projectId);
            inputParam.Add("projectPacketId", projectPacketId);
            inputParam.Add("specialtyCode", specialtyCode);
            inputParam.Add("baseLineName", baseLineName);
            inputParam.Add("createUserId", createUserId);
            inputParam.Add("createUserName", createUserName);

            // 转换为post数据
            string data = JsonConvert.SerializeObject(inputParam);

            // 设置请求头
            BaseHttpRequest req = new BaseHttpRequest(reqUrl);
            req.Token = token;
            // The token is required to create a baseline.
            req.TokenNeccessary = true;

            // 返回结果
            string res = req.reqPost(data);

            // Returns the POST result unparsed; no exception is caught here.
            return res;
        }

        // 7.9.11 获取最新图纸基线
        public static string GetLatestBaseLine(string projectId, string projectPacketId, string specialtyCode, string token)
        {
            //创建URL
            string reqUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_PROJECT_GETLATESTBASELINE);

            // 输入参数
            SortedDictionary<string, Object> inputParam = new SortedDictionary<string, Object>();
            // The same three-key filter as CreateBaseLine without the name and creator fields. It
            // is sent in the JSON body by POST, not in a query string.
            inputParam.Add("projectId", projectId);
            inputParam.Add("projectPacketId", projectPacketId);
            inputParam.Add("specialtyCode", specialtyCode);

            // 转换为post数据
            string data = JsonConvert.SerializeObject(inputParam);

            // 设置请求头
            BaseHttpRequest req = new BaseHttpRequest(reqUrl);
            req.Token = token;
            req.TokenNeccessary = true;

            // 返回结果
            string res = req.reqPost(data);

            // Returns the POST result unparsed.
            return res;
        }

        // 7.9.9－4 获取图纸一览
        private static string saveInputParamGetFileList(string projectSubitemId,
            string[] specialtyAllCodes, string[] specialtyProvideCodes, int partsFlag, int designOrFinishedFlag, string userId)
        {
            // 输入参数
            SortedDictionary<string, object> inputParam = new SortedDictionary<string, object>();
            // projectSubitemId, partsFlag, designOrFinishedFlag and userId are always present. The
            // two code arrays are normalised below.
            inputParam.Add("projectSubitemId", projectSubitemId);
            // A null or zero-length array is replaced by an empty array, so the body always
            // carries "specialtyAllCodes":[] and never null. For example, passing null sends [],
            // and passing {"A"} sends ["A"].
            if (specialtyAllCodes != null && specialtyAllCodes.Length > 0)
            {
                inputParam.Add("specialtyAllCodes", specialtyAllCodes);
            }
            else
            {
                inputParam.Add("specialtyAllCodes", new string[0]);
            }
            // The same normalisation for the provide codes: null and empty both become [], so the
            // server never sees null for either list.
            if (specialtyProvideCodes != null && specialtyProvideCodes.Length > 0)
            {
                inputParam.Add("specialtyProvideCodes", specialtyProvideCodes);
            }
            else
            {
                inputParam.Add("specialtyProvideCodes", new string[0]);
            }
            // Both flags stay ints and are serialised as JSON numbers; for example, a partsFlag of
            // 1 is written as "partsFlag":1, not "1".
            inputParam.Add("partsFlag", partsFlag);
            inputParam.Add("designOrFinishedFlag", designOrFinishedFlag);
            // userId is "" when called from getProjectSubitemFileList, and the caller's value when
            // called from getProjectSubitemFileListNew.
            inputParam.Add("userId", userId);
            // 转换为post数据
            return JsonConvert.SerializeObject(inputParam);
        }
        // 7.9.9－4 获取图纸一览
        // userId：是否为自己图纸
        public static string getProjectSubitemFileList(string projectSubitemId,
            string[] specialtyAllCodes, string[] specialtyProvideCodes, int partsFlag, int designOrFinishedFlag, string token)
        {
            // 请求URL
            string getFileListUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_GETFILELIST;
            // Passes "" as userId, so this variant always sends "userId":"". Only
            // getProjectSubitemFileListNew forwards a real user id.
            string data = saveInputParamGetFileList(projectSubitemId,
            specialtyAllCodes, specialtyProvideCodes, partsFlag, designOrFinishedFlag, "");
            // 请求头
            BaseHttpRequest req = new BaseHttpRequest(getFileListUrl);
            req.Token = token;
            req.TokenNeccessary = true;
            // POST with the built body; the raw result is returned.
            string fileListResult = req.reqPost(data);

            return fileListResult;
        }
        /// <summary>
        /// Uses the same body builder as getProjectSubitemFileList, but forwards the caller's
        /// userId and posts to a different endpoint constant.
        /// </summary>
        public static string getProjectSubitemFileListNew(string projectSubitemId,
            string[] specialtyAllCodes, string[] specialtyProvideCodes, int partsFlag, int designOrFinishedFlag, string userId, string token)
        {
            // 请求URL
            string getFileListUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_GETFILELIST_NEW;
            // Same array normalisation applies: null code arrays become [] in the body.
            string data = saveInputParamGetFileList(projectSubitemId,
            specialtyAllCodes, specialtyProvideCodes, partsFlag, designOrFinishedFlag, userId);
            // 请求头
            BaseHttpRequest req = new BaseHttpRequest(getFileListUrl);
            req.Token = token;
            req.TokenNeccessary = true;
            // POST with the built body; the raw result is returned unparsed.
            string fileListResult = req.reqPost(data);

            return fileListResult;
        }

        //7.13.22 图纸名称检查
        public static string GetSubitemFileDrawCodeOfDesignArea(string projectId, string subitemId, string specialtyCode, string token)
        {
            // 请求URL
            string getDrawCodeUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_DRAWCODEOFDESIGNAREA + "/" + projectId + "/" + subitemId + "/" + specialtyCode;
            // 请求头get方式提交
            BaseHttpRequest req = new BaseHttpRequest(getDrawCodeUrl);
            // The three ids are joined into the path with "/" in this method and are not encoded
            // here. For example, ids p1 and s2 with code A give endpoint + "/p1/s2/A".
            req.Token = token;
            req.TokenNeccessary = true;
            // An empty string goes to reqGet because every parameter is in the path.
            string drawCodeResult = req.reqGet("");

            return drawCodeResult;
        }

        //7.9.15 图纸重命名
        public static string updateDWGFileName(string inputParam,string token)
        {
            // URL
            string reqUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_UPDATE_DWGNAME;

            // Starts as "" so that the failure path below returns an empty string instead of
            // leaving the variable unset.
            string modifyResult = "";

            // Unlike most methods here, any exception from building or sending the request is
            // caught and turned into "". Callers see a failure only as an empty string and get no
            // exception detail.
            try
            {
                // 通过put方式提交数据
                BaseHttpRequest req = new BaseHttpRequest(reqUrl);
                req.Token = token;    // 请求头内添加token
                req.TokenNeccessary = true;
                // inputParam is JSON already built by the caller, and this method sends it
                // unchanged.
                modifyResult = req.reqPut(inputParam);
            }
            catch
            {
                // An empty string signals failure; a successful call returns whatever reqPut
                // produced.
                modifyResult = "";
            }
            return modifyResult;
        }

        //7.9.16 帶參考图纸的删除图纸
        public static string logicallyDelDWG(string inputParam, string token)
        {
            // URL
            string reqUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_LOGICALLY_DEL;
            // Starts as "" so the catch block can return the same empty value on failure.
            string delResult = "";

            // The same catch-all convention as updateDWGFileName: any exception yields "".
            try
            {
                // 通过put方式提交数据
                BaseHttpRequest req = new BaseHttpRequest(reqUrl);
                req.Token = token;    // 请求头内添加token
                req.TokenNeccessary = true;
                // inputParam is caller-built JSON, sent unchanged by PUT.
                delResult = req.reqPut(inputParam);
             }
            catch
            {
                // An empty string signals failure to the caller.
                delResult = "";
            }
            return delResult;
        }

        //7.10.1 获取设计文件外参
        public static string getDesignXrefInfoList(string projectId, string userId, List<string> dwgIds, string token)
        {
            // URL
            string reqUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_GETDESIGNXREFINFOLIST;

            // 输入参数
            SortedDictionary<string, Object> inputParam = new SortedDictionary<string, Object>();
            // The project id, user id and the list of drawing ids form the body. The List<string>
            // becomes a JSON array, and a null list becomes null.
            inputParam.Add("projectId", projectId);
            inputParam.Add("userId", userId);
            inputParam.Add("dwgIds", dwgIds);

            // 转换为post数据
            string data = JsonConvert.SerializeObject(inputParam);

            // 请求头
            BaseHttpRequest req = new BaseHttpRequest(reqUrl);
            req.Token = token;
            req.TokenNeccessary = true;

            // 返回结果
            string res = req.reqPost(data);

            // Returns the POST result unparsed.
            return res;
        }

        //7.10.2 获取定版文件外参
        public static string getFormalXrefInfoList(string projectId, string userId, List<string> dwgIds, string token)
        {
            // URL
            string reqUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_GETFORMALXREFINFOLIST;

            // 输入参数
            SortedDictionary<string, Object> inputParam = new SortedDictionary<string, Object>();
            // Same body as getDesignXrefInfoList; only the endpoint constant differs.
            inputParam.Add("projectId", projectId);
            inputParam.Add("userId", userId);
            inputParam.Add("dwgIds", dwgIds);

            // 转换为post数据
            string data = JsonConvert.SerializeObject(inputParam);

            // 请求头
            BaseHttpRequest req = new BaseHttpRequest(reqUrl);
            req.Token = token;
            req.TokenNeccessary = true;

            // 返回结果
            string res = req.reqPost(data);

            // Returns the POST result unparsed.
            return res;
        }
        // 7.9.%% 设置基线图纸
        public static string SetBaseLineDwgs(string baseLineId, string projectId, string projectPacketId, string createUserId, List<string> dwgIds, string token)
        {
            //创建URL
            string reqUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_SETBASELINEDWGS;

            // 输入参数
            SortedDictionary<string, Object> inputParam = new SortedDictionary<string, Object>();
            // The insertion order here has no effect, because the SortedDictionary writes
            // baseLineId first, then createUserId, dwgIds, projectId, projectPacketId.
            inputParam.Add("projectId", projectId);
            inputParam.Add("baseLineId", baseLineId);
            inputParam.Add("projectPacketId", projectPacketId);
            inputParam.Add("createUserId", createUserId);
            // dwgIds is serialised as a JSON array of ids; a null list goes out as null.
            inputParam.Add("dwgIds", dwgIds);

            // 转换为post数据
            string data = JsonConvert.SerializeObject(inputParam);

            // 设置请求头
            BaseHttpRequest req = new BaseHttpRequest(reqUrl);
            req.Token = token;
            req.TokenNeccessary = true;

            // 返回结果
            string res = req.reqPost(data);

            // Returns the POST result unparsed; any exception propagates.
            return res;
        }

        // 7.9.15－7 删除物理图纸
        private static string saveInputParamDeleteDWGFilePhysically(string projectId, string dwgFileId, int dwgFileVer)
        {
            // 转换为输入参数
            SortedDictionary<string, object> inputParam;

            // 输入参数
            inputParam = new SortedDictionary<string, object>
            {
                {"projectId",projectId },
                {"dwgFileId",dwgFileId },
                {"dwgFileVer",dwgFileVer }
            };
            // dwgFileVer is an int and is written as a JSON number; for example, version 3 gives
            // "dwgFileVer":3.
            return JsonConvert.SerializeObject(inputParam);
        }

        // 7.9.15－7 删除物理图纸
        public static string deleteDWGFilePhysically(string projectId, string dwgFileId, int dwgFileVer,string token)
        {
            // URL
            string reqUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_PHYSICALLY_DEL;
            // The initial "" is always overwritten by the PUT result. There is no try/catch here,
            // so errors propagate, unlike the rename and logical-delete calls.
            string data = "";

            // The body is built before the request object; only the three identifying values are
            // sent.
            string inputParam = saveInputParamDeleteDWGFilePhysically(projectId, dwgFileId, dwgFileVer);

            // 通过put方式提交数据
            BaseHttpRequest req = new BaseHttpRequest(reqUrl);
            req.Token = token;    // 请求头内添加token
            req.TokenNeccessary = true;
            // The physical delete is sent by PUT with the JSON body.
            data = req.reqPut(inputParam);

            return data;
        }

        // 7.13.28 上传图纸后台对接更新图纸信息接口
        private static string saveInputParamInsertUploadFile(string projectId, string dwgFileDetailId, int upgradeVerFlag, string dwgServerUrl,
            DateTime dwgFileUpdateTime, string memo, int dwgFinishedFlag,RefMainDrawData refInfo,string md5,
            bool standardCheck,List<SignatureFileResultData> signatureList, string dwgFileName)
        {
            // 转换为输入参数
            SortedDictionary<string, object> inputParam;

            // 输入参数
            inputParam = new SortedDictionary<string, object>
            {
                {"projectId",projectId },
                {"dwgFileDetailId",dwgFileDetailId },
                {"upgradeVerFlag",upgradeVerFlag },
                {"dwgServerUrl",dwgServerUrl },
                {"memo",memo },
                {"dwgFinishedFlag",dwgFinishedFlag },
                {"dwgFileUpdateTime",dwgFileUpdateTime.ToString("yyyy-MM-dd HH:mm:ss")},
                {"md5",md5 },
                {"standardCheck",standardCheck},
                { "dwgFileName", dwgFileName }
            };

            // 外参关系没有的情况就不入库
            if (refInfo != null)
            {
                // The key is added only when a reference object exists, so a null refInfo leaves
                // "dwgExternalRel" out of the JSON entirely rather than sending null.
                inputParam.Add("dwgExternalRel", refInfo);
            }

            // The same rule applies to signatures: a null list omits "signaturePO", while an empty
            // list is still sent as [].
            if ( signatureList != null)
            {
                inputParam.Add("signaturePO", signatureList);
            }       
            // Other fields such as memo, md5 or dwgFileName are not filtered, so a null in any of
            // them is serialised as null.
            return JsonConvert.SerializeObject(inputParam);
        }

        //7.13.28 上传图纸后台对接更新图纸信息接口
        public static string insertUploadFileInfo(string projectId, string dwgFileDetailId, int upgradeVerFlag, string dwgServerUrl,
            DateTime dwgFileUpdateTime, string memo, int dwgFinishedFlag,string token,
            RefMainDrawData refInfo,string md5,bool standardCheck,List<SignatureFileResultData> signatureList, string dwgFileName)
        {
            // URL
            string reqUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_INSERT_UPLOADFILEINFO;
            
            // The argument order differs from this method's signature: the token is not part of
            // the body, and refInfo, md5, standardCheck, signatureList and dwgFileName follow
            // dwgFinishedFlag.
            string inputParam = saveInputParamInsertUploadFile(projectId, dwgFileDetailId, upgradeVerFlag, dwgServerUrl,
            dwgFileUpdateTime, memo, dwgFinishedFlag, refInfo,md5,standardCheck, signatureList, dwgFileName);

            BaseHttpRequest req = new BaseHttpRequest(reqUrl);
            req.Token = token;    // 请求头内添加token
            req.TokenNeccessary = true;
            // POST with the built body; the raw result is returned.
            string data = req.reqPost(inputParam);

            return data;
        }

        //7.9.2 获取专业分类
        public static string getSubitemType(string token)
        {
            // No parameters: the URL is base plus endpoint constant only.
            string reqUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_GETSUBITEMTYPE;
            BaseHttpRequest req = new BaseHttpRequest(reqUrl);
            req.Token = token;    // 请求头内添加token
            req.TokenNeccessary = true;
            // An empty string goes to reqGet since there is nothing to send.
            string data = req.reqGet("");
            return data;
        }

        //7.9.16 帶參考图纸的删除图纸(allow:/project/base/dwgFile/file/removeDwgFile/active)
        public static string getAllowLogicalDel(string projectId,string dwgFileId, string token)
        {
            Dictionary<string, string> formData = new Dictionary<string, string>();
            formData.Add("projectId", projectId);
            formData.Add("dwgFileId", dwgFileId);
            // 取得所有参数内的查询字符串
            string parmValue = CommonUtil.GetParmValue(formData);
            // 取得请求URL
            BaseHttpRequest req = new BaseHttpRequest(CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_PROJECT_ALLOWREMOVEDWGFILELOGICALLY) + "?" + parmValue);
            // projectId and dwgFileId go into the query string after "?"; reqGet then gets an
            // empty string.
            req.Token = token;
            req.TokenNeccessary = true;
            //开始请求
            return req.reqGet("");
        }
        //7.9.16 帶參考图纸的删除图纸(allow:/project/base/dwgFile/file/active)
        public static string GetAllowLogicalDel(string projectId, string dwgFileId, string userId, string token)
        {
            // The same check as getAllowLogicalDel, with userId added and a different endpoint
            // constant. The two method names differ only in the case of the first letter, which C#
            // treats as two separate methods.
            Dictionary<string, string> formData = new Dictionary<string, string>();
            formData.Add("projectId", projectId);
            formData.Add("dwgFileId", dwgFileId);
            formData.Add("userId", userId);
            // 取得所有参数内的查询字符串
            string parmValue = CommonUtil.GetParmValue(formData);
            // 取得请求URL
            BaseHttpRequest req = new BaseHttpRequest(CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_PROJECT_GETALLOWREMOVEDWGFILE) + "?" + parmValue);
            req.Token = token;
            // The token is required; the parameters are already in the URL.
            req.TokenNeccessary = true;
            //开始请求
            return req.reqGet("");
        }
        //7.9.15当前图纸重命名
        public static string getAllowRenameDWGFile(string projectId, string dwgFileDetailId, string dwgFileName, string token)
        {
            // 创建Post数据
            string reqData = saveInputParamAllowRenameDWGFile(projectId, dwgFileDetailId, dwgFileName);
            // 返回数据
            BaseHttpRequest req = new BaseHttpRequest(CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_GETALLOWUPDATEDWGFILENAME);
            // The body comes from saveInputParamAllowRenameDWGFile and is built before the request
            // object.
            req.Token = token;
            req.TokenNeccessary = true;
            //开始请求
            return req.reqPost(reqData);
        }
        /// <summary>
        /// Builds the rename-check body: project id, detail id and the proposed name. Sorted key
        /// order is dwgFileDetailId, dwgFileName, projectId.
        /// </summary>
        private static string saveInputParamAllowRenameDWGFile(string projectId, string dwgFileDetailId, string dwgFileName)
        {
            // 转换为输入参数
            SortedDictionary<string, object> inputParam;

            // 输入参数
            inputParam = new SortedDictionary<string, object>
            {
                {"projectId",projectId },
                {"dwgFileDetailId",dwgFileDetailId},
                {"dwgFileName",dwgFileName}
            };
            // A null name is still sent, as "dwgFileName":null.
            return JsonConvert.SerializeObject(inputParam);
        }

        /// <summary>
        /// Serialises the project id and the string[] of file ids; a null array becomes
        /// "dwgFileIds":null.
        /// </summary>
        private static string saveInputParamNewestDWGFile(string projectID, string[] dwgFileIDs)
        {
            // 转换为输入参数
            SortedDictionary<string, object> inputParam;

            // 输入参数
            inputParam = new SortedDictionary<string, object>
            {
                {"projectId",projectID },
                {"dwgFileIds",dwgFileIDs }
            };

            // Keys come out as dwgFileIds, then projectId.
            return JsonConvert.SerializeObject(inputParam);
        }
        /// <summary>
        /// Unlike most methods, the request object is created before the body. The order has no
        /// effect, because nothing is sent until reqPost.
        /// </summary>
        public static string getNewestDWGFileByFileIds(string projectID,string[] dwgFileID,string token)
        {
            // URL
            string reqUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_NEWEST_DWG_FILE;//getNewestDWGFileByFileIds

            // 请求输入参数
            BaseHttpRequest req = new BaseHttpRequest(reqUrl);
            // 请求头Token
            req.Token = token;
            // 需要Token
            req.TokenNeccessary = true;
            // 请求内容
            string data = saveInputParamNewestDWGFile(projectID,dwgFileID);            
         // 返回请求结果
            return req.reqPost(data);
        }

        // 7.9.35 获取签署字段列表
        public static string getSignatureFieldList(string token)
        {
            // No parameters: the URL is base plus endpoint constant.
            string getSignFieldListUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_GETSIGNATUREFIELDLIST;
            BaseHttpRequest req = new BaseHttpRequest(getSignFieldListUrl);
            // 请求头Token
            req.Token = token;
            req.TokenNeccessary = true;
            // GET with an empty argument; the raw list is returned.
            return req.reqGet("");
        }
        // 7.9.33 获取检图记录一览
        public static string getProjectSignatureFileList(string projectSubitemId, string specialtyCode, string token)
        {
            // 请求URL
            string getSignFileListUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_PROJECT_GETSIGNATUREFILELIST) + "\\" + projectSubitemId + "\\" + specialtyCode;
            // 请求头
            BaseHttpRequest req = new BaseHttpRequest(getSignFileListUrl);
            req.Token = token;
            req.TokenNeccessary = true;
            // The ids travel in the path, so reqGet gets an empty string.
            string signListResult = req.reqGet("");

            return signListResult;
        }

        /**
        * 获取专业列表[getSpecialtyListForProfessionalLeaderBySubitemId]
        **/
        public static string getSpecialtyListForProfessionalLeaderBySubitemId(string projectSubitemId, string token)
        {
            // URL
            string reqUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_PROJECT_GET_SPECIALTYLIST) + projectSubitemId;
            // The subitem id is the last path part, appended raw after the converted endpoint
            // name.
            BaseHttpRequest req = new BaseHttpRequest(reqUrl);
            req.Token = token;
            req.TokenNeccessary = true;
            // Returns the GET result unparsed.
            string retStr = req.reqGet("");

            return retStr;
        }

        // 7.9.20 获取我的图纸列表
        private static string saveInputParamGetMyDwgList(string projectId,
        string projectPacketId, string projectSubitemIds)
        {

            // 输入参数
            SortedDictionary<string, object> inputParam;

            // 输入参数
            inputParam = new SortedDictionary<string, object>
            {
                {"projectId",projectId },
                {"projectPacketId",projectPacketId },
                {"projectSubitemIds",projectSubitemIds }
            };
            // Shared by getMyDwgList and getSubitemDwgList, so a change to these keys affects both
            // endpoints. projectSubitemIds is a single string, not an array, so several ids must
            // already be joined by the caller.
            return JsonConvert.SerializeObject(inputParam);
        }

        // 7.9.20 获取我的图纸列表
        public static string getMyDwgList(string projectId,
            string projectPacketId, string projectSubitemIds, string token)
        {
            // Built from the base and the endpoint constant; the filter values travel in the body.
            string myDwgListUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_GET_MYDWGLIST;

            // The body has three keys in sorted order: projectId, projectPacketId,
            // projectSubitemIds.
            string data = saveInputParamGetMyDwgList(projectId, projectPacketId, projectSubitemIds);

            BaseHttpRequest req = new BaseHttpRequest(myDwgListUrl);
            req.Token = token;
            req.TokenNeccessary = true;
            // POST with the built body; the raw result is returned.
            string res = req.reqPost(data);

            return res;
        }


        // 7.9.21 设计区更改完成标志
        public static string UpdateDrawsFinishedFlag(string projectId, string designIds, string partIds, string token)
        {
            // URL
            string reqUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_UPDATE_DRAWS_FINISHED_FLAG;
            // The body is built outside the try block, so a serialisation error still propagates;
            // only request failures are converted to "".
            string modifyResult = "";
            // 转换为输入参数
            string inputParam = saveInputParamUpdateDrawsFinishedFlag(projectId, designIds, partIds);
            // Any exception from creating or sending the request yields "", the same convention as
            // updateDWGFileName.
            try
            {
                // 通过put方式提交数据
                BaseHttpRequest req = new BaseHttpRequest(reqUrl);
                req.Token = token;    // 请求头内添加token
                req.TokenNeccessary = true;
                // Sent by PUT with the body from saveInputParamUpdateDrawsFinishedFlag.
                modifyResult = req.reqPut(inputParam);
            }
            catch
            {
                // An empty string signals failure to the caller.
                modifyResult = "";
            }
            return modifyResult;
        }

        // 7.9.22 获取项目专业列表
        public static string getRelateSubitemList(string projectId,
              string projectPacketId, string token)
        {
            // The path is the endpoint, then the converted projectId, then the raw projectPacketId
            // as the last part.
            string getRelateSubitemListUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_PROJECT_GET_RELATE_SUBITEMLIST) + CommonUtil.ToRealURL(projectId) + projectPacketId;
            // 请求头
            BaseHttpRequest req = new BaseHttpRequest(getRelateSubitemListUrl);
            req.Token = token;
            req.TokenNeccessary = true;
  
            // GET with an empty argument, since every value is in the path.
            string res = req.reqGet("");
            return res;
        }

        // 7.10.7 获取项目专业图纸一览
        public static string getSubitemDwgList(string projectId,
            string projectPacketId, string projectSubitemIds, string token)
        {
            // Reuses saveInputParamGetMyDwgList, so the body matches getMyDwgList and only the
            // endpoint constant differs.
            string getDwgListUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_GET_SUBITEM_DWGLIST;

            string data = saveInputParamGetMyDwgList(projectId, projectPacketId, projectSubitemIds);

            BaseHttpRequest req = new BaseHttpRequest(getDwgListUrl);
            req.Token = token;
            req.TokenNeccessary = true;
            // POST with the shared body; the raw result is returned.
            string res = req.reqPost(data);

            return res;
        }

        // 7.9.23 专业负责人设置完成图纸
        public static string updateFinishedFlagByProfessionalLeader(string projectId, string[] dwgFileDetailIds, string token)
        {
            // URL
            string reqUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_UPDATE_FINISHED_FLAG;
            // Starts as "" so the catch block and the success path both return a string variable.
            string modifyResult = "";
            // 转换为输入参数
            string inputParam = saveInputParamUpdateFinishedFlag(projectId, dwgFileDetailIds);

            // The same catch-all convention: any request exception yields "".
            try
            {
                // 通过put方式提交数据
                BaseHttpRequest req = new BaseHttpRequest(reqUrl);
                req.Token = token;    // 请求头内添加token
                req.TokenNeccessary = true;
                // dwgFileDetailIds is sent as a JSON array under the same key name, next to
                // projectId.
                modifyResult = req.reqPut(inputParam);
            }
            catch
            {
                modifyResult = "";
            }
            return modifyResult;
        }

        // 7.13.15 根据文件名获取fileId
        public static string GetFileIDByFileName(string projectId, string packageId, List<string> fileNames, string token)
        {
            // 请求URL
            string getDwgFileIdUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_GETDWGFILEID;

            // fileNames travel under the key "dwgFileNames", and packageId under
            // "projectPacketId".
            string data = saveInputParamGetFileID(projectId, packageId, fileNames);

            BaseHttpRequest req = new BaseHttpRequest(getDwgFileIdUrl);
            req.Token = token;
            req.TokenNeccessary = true;
            string res = req.reqPost(data);

            // Returns the POST result unparsed.
            return res;
        }

        // 7.13.17 根据图纸ID获取外部参照关系
        public static string GetRefRelationList(string projectId, List<string> dwgFileDetailIds, string token)
        {
            // 请求URL
            string getDwgRefRelation = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_GET_DWGREFRELATION;

            // The ids are passed first and the project second, matching the helper's parameter
            // order rather than this method's.
            string data = saveInputParamGetDwgRefRelation(dwgFileDetailIds, projectId);

            BaseHttpRequest req = new BaseHttpRequest(getDwgRefRelation);
            req.Token = token;
            req.TokenNeccessary = true;
            string res = req.reqPost(data);

            // Returns the POST result unparsed.
            return res;
        }

        // 获取用户项目角色列表
        public static string getUserProjectRoleList(string projectid, string userId, string token)
        {
            // 请求URL
            string getUserProjectRoleUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_PROJECT_GET_PROJECT_USER_ROLELIST) + CommonUtil.ToRealURL(projectid) + userId;
            // 请求头
            BaseHttpRequest req = new BaseHttpRequest(getUserProjectRoleUrl);
            // The path ends with the converted projectid followed by the raw userId.
            req.Token = token;    // 请求头内添加token
            req.TokenNeccessary = true;
            string res = req.reqGet("");

            return res;
        }

        // 7.9.41 获取设计区图纸一览
        public static string getFileListOfDesignArea(string projectId, string projectPacketId, string token)
        {
            // 请求URL
            string getFileListUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_PROJECT_GET_FILELIST_DESIGNAREA) + CommonUtil.ToRealURL(projectId) + projectPacketId;
            // The path ends with the converted projectId and the raw projectPacketId.
            BaseHttpRequest req = new BaseHttpRequest(getFileListUrl);
            req.Token = token;
            req.TokenNeccessary = true;
            string res = req.reqGet("");
            return res;
        }
        // 7.9.42 获取定版区图纸一览
        public static string getFileListOfFininshed(string projectId, string projectPacketId, string token)
        {
            // 请求URL
            string getFileListUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_PROJECT_GET_FILELIST_FININSHED) + CommonUtil.ToRealURL(projectId) + projectPacketId;
            // Same path shape as getFileListOfDesignArea, with a different endpoint constant.
            BaseHttpRequest req = new BaseHttpRequest(getFileListUrl);
            req.Token = token;    
            req.TokenNeccessary = true;
            string res = req.reqGet("");

            return res;
        }

        //获取快速打印PDF信息
        public static string getBasePDFInfo(string projectId, string dwgFileId, string dwgFileDetailId, string token)
        {
            // 请求URL
            string getBasePdfUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_BASE_PDF + "/" + projectId + "/" + dwgFileId + "/" + dwgFileDetailId;
            // The ids are appended with "/" in the order projectId, dwgFileId, dwgFileDetailId and
            // are not encoded in this method.
            BaseHttpRequest req = new BaseHttpRequest(getBasePdfUrl);
            req.Token = token;    // 请求头内添加token
            req.TokenNeccessary = true;
            string res = req.reqGet("");
            return res;
        }
        /// <summary>
        /// Same as getBasePDFInfo, with pdfType as a fourth path part and a different endpoint
        /// constant. For example, ids p, f and d with type T give endpoint + "/p/f/d/T".
        /// </summary>
        public static string getQMPDFInfo(string projectId, string dwgFileId, string dwgFileDetailId,string pdfType, string token)
        {
            // 请求URL
            string getTypePdfUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_TYPE_PDF + "/" + projectId + "/" + dwgFileId + "/" + dwgFileDetailId + "/"+pdfType;
            BaseHttpRequest req = new BaseHttpRequest(getTypePdfUrl);
            req.Token = token;    // 请求头内添加token
            req.TokenNeccessary = true;
            string res = req.reqGet("");
            return res;
        }

        // 7.13.17 根据图纸ID获取外部参照关系 输入参数
        private static string saveInputParamGetDwgRefRelation(List<string> dwgDetailIds, string projectId)
        {
            // 转换为输入参数
            SortedDictionary<string, object> inputParam;

            // 输入参数
            inputParam = new SortedDictionary<string, object>
            {
                {"dwgDetailIds",dwgDetailIds },
                {"projectId",projectId }
            };
            // The keys come out as dwgDetailIds, then projectId. The list key is "dwgDetailIds",
            // not the "dwgFileDetailIds" name the caller uses.
            return JsonConvert.SerializeObject(inputParam);
        }

        // 7.13.15 根据文件名获取fileId
        private static string saveInputParamGetFileID(string projectId, string projectPacketId, List<string> fileNames)
        {
            // 转换为输入参数
            SortedDictionary<string, object> inputParam;

            // 输入参数
            inputParam = new SortedDictionary<string, object>
            {
                {"projectId",projectId },
                {"projectPacketId",projectPacketId },
                {"dwgFileNames",fileNames}
            };
            // Sorted key order: dwgFileNames, projectId, projectPacketId; a null list goes out as
            // null.
            return JsonConvert.SerializeObject(inputParam);
        }

        /// <summary>
        /// Body for updateFinishedFlagByProfessionalLeader: the project id plus the detail ids as a
        /// JSON array.
        /// </summary>
        private static string saveInputParamUpdateFinishedFlag(string projectId,
         string[] dwgFileDetailIds)
        {
            // 转换为输入参数
            SortedDictionary<string, object> inputParam;

            // 输入参数
            inputParam = new SortedDictionary<string, object>
            {
                {"projectId",projectId },
                {"dwgFileDetailIds",dwgFileDetailIds}
            };
            // Keys come out as dwgFileDetailIds, then projectId.
            return JsonConvert.SerializeObject(inputParam);
        }

        /// <summary>
        /// Body for UpdateDrawsFinishedFlag. designIds goes out under "drawIds", and both id
        /// arguments are plain strings, so lists must be joined by the caller beforehand.
        /// </summary>
        private static string saveInputParamUpdateDrawsFinishedFlag(string projectId,
            string designIds, string partIds)
        {
            // 转换为输入参数
            SortedDictionary<string, object> inputParam;

            // 输入参数
            inputParam = new SortedDictionary<string, object>
            {
                {"projectId",projectId },
                {"drawIds",designIds},
                {"partIds",partIds}
            };
            // Sorted key order: drawIds, partIds, projectId.
            return JsonConvert.SerializeObject(inputParam);
        }

        //7.13.19 根据dwgFileId取得统一使用的图纸元数据且最依图纸数据取得（客户端除外）（cad/base/dwgFile/globalAttrs）
        public static string getDrawFrameAttrDataForCurrentDwgFile(string packetId, string projectsubitemId, string specialtyCode, string token)
        {
            //URL重新设定
            string reqUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_PROJECT_GET_DRAWFRAME_ATTRDATA_1)
                + CommonUtil.ToRealURL(packetId) + CommonUtil.ToRealURL(projectsubitemId) + specialtyCode;
            // Four parts follow the base: the converted endpoint name, the converted packetId, the
            // converted projectsubitemId, and the raw specialtyCode as the tail.
            BaseHttpRequest req = new BaseHttpRequest(reqUrl);
            req.Token = token;    // 请求头内添加token
            req.TokenNeccessary = true;
            string data = req.reqGet("");
            return data;
        }

        // 7.13.21 图纸保存外参关系
        public static string CreateDwgFileExternalReferenceRelation(RefMainDrawData refData, string dwgFileDetailId, string projectId, string token)
        {
            // URL
            string reqUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_CREATE_REFERENCERELATION;

            // The body is a RefMainDrawDataUpdate built from refData plus the two ids, not a
            // dictionary, so its field names come from that type.
            string inputParam = SaveInputParamCreateReferenceRelation(refData, dwgFileDetailId, projectId);
            // 请求头
            BaseHttpRequest req = new BaseHttpRequest(reqUrl);
            req.Token = token;    // 请求头内添加token
            req.TokenNeccessary = true;

            // POST with that body; the raw result is returned.
            string data = req.reqPost(inputParam);

            return data;
        }

        /**
           * 取得定版文件列表一览[GetFinishedFileList]
           **/
        public static string GetFinishedFileList(string projectSubitemId, string[] specialtyAllCodes,
            int partsFlag, string token)
        {
            // URL
            string reqUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_GET_FINISHED_FILE_LIST;

            // specialtyAllCodes is passed through unchanged, unlike in saveInputParamGetFileList,
            // so a null array is sent as null rather than [].
            string data = SaveInputParamFinishedFileList(projectSubitemId,
             specialtyAllCodes, partsFlag);

            BaseHttpRequest req = new BaseHttpRequest(reqUrl);
            req.Token = token;    // 请求头内添加token
            req.TokenNeccessary = true;
            // POST with the built body; the raw result is returned.
            string res = req.reqPost(data);

            return res;
        }

        // 获取图纸详细信息
        public static string GetRefDetailInfo(string projectId,string dwgFileDetailId,string token)
        {
            // URL
            string reqUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_PROJECT_GET_REFDETAILINFO)+CommonUtil.ToRealURL(projectId.ToString())+dwgFileDetailId.ToString();
            // Calling ToString() on a string returns the same text but throws
            // NullReferenceException when it is null, so both ids are required here.
            BaseHttpRequest req = new BaseHttpRequest(reqUrl);
            // 请求头Token
            req.Token = token;
            req.TokenNeccessary = true;
            // GET with an empty argument; the ids are in the path.
            string res = req.reqGet("");
            return res;
        }

        // 7.9.17 根据图纸ID取得最新图纸详细纪录
        public static string GetLatestDwgFileInfoByFileId(string projectId, string dwgFileIds, string token)
        {
            // 请求URL
            string getDwgFileInfo = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_GET_LATEST_DWGFILE_BYFILEID;
            // dwgFileIds is a single string, so it reaches the server as a JSON string, not an
            // array.
            string data = SaveInputParamGetLatestDwgFileInfo(projectId, dwgFileIds);

            // 请求头
            BaseHttpRequest req = new BaseHttpRequest(getDwgFileInfo);
            req.Token = token;
            req.TokenNeccessary = true;
            // Returns the POST result unparsed.
            string res = req.reqPost(data);

            return res;
        }

        // / 7.9.26 检查图纸名称符合性
        public static string ChechDrawCodeReuse(string ProjectId, string projectPacketId,
            string projectSubitemId, Dictionary<string, List<DrawCodeInfoReuse>> drawCodeList, string token)
        {
            // 请求URL
            string checkDrawCodeReuseUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_CHECK_DRAWCODE_REUSE;
            // The nested dictionary becomes a JSON object under "drawInfo", each key mapping to an
            // array of serialised DrawCodeInfoReuse objects.
            string data = SaveInputParamChechDrawCodeReuse(
                ProjectId, projectPacketId, projectSubitemId, drawCodeList
            );

            // 请求头
            BaseHttpRequest req = new BaseHttpRequest(checkDrawCodeReuseUrl);
            req.Token = token;
            req.TokenNeccessary = true;
            // POST with the built body; the raw result is returned.
            string res = req.reqPost(data);

            return res;

        }

        /**
        * 7.13.13-2 图纸签署上传后对接更新图纸通知接口
        * PUT /api/cs/base/dwgFile/file/updated-rawings-signature/
        */
        public static string SignatureCheck(List<SignatureFileResultData> signatureList, string token)
        {
            // 请求URL
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_UPDATED_RAWINGS_SIGNATURE;
            // 输入参数
            string data = JsonConvert.SerializeObject(signatureList);
            // 请求头
            BaseHttpRequest req = new BaseHttpRequest(url);
            req.Token = token;    // 请求头内添加token
            // The list itself is the whole body, a top-level JSON array, unlike the object bodies
            // elsewhere; a null list is serialised as null.
            req.TokenNeccessary = true;
            // 返回请求结果
            return req.reqPut(data);
        }

        /**
	    * 7.9.18 检测设计保存图纸档案是否需要生成pdf图纸
        * POST /project/base/dwgFile/dynamicRoleExist
	    */
        public static string GetSubitemSpecialtyDynamicRoleExist(SubitemSpecialtyDynamicRoleExistRequestData param, string token)
        {
            // param is serialised as is, so its serialisable members decide the field names in the
            // body.
            string dynamicRoleExistUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_DYNAMIC_ROLE_EXIST;
            string data = JsonConvert.SerializeObject(param);

            // 请求头
            BaseHttpRequest req = new BaseHttpRequest(dynamicRoleExistUrl);
            req.Token = token;
            req.TokenNeccessary = true;
            // POST with the serialised object; the raw result is returned.
            string res = req.reqPost(data);

            return res;
        }
        
        /**
       * 7.9.19 图纸保存时生成pdf图
       * POST /project/base/dwgFile/createDwgPDF
       */
        public static string CreateDwgPDF(CreatePdfValueVO param, string token)
        {
            // The PDF request object is serialised whole, in the same way as the role-existence
            // check above.
            string createDwgPdfUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_CREATEDWGPDF;
            string data = JsonConvert.SerializeObject(param);

            // 请求头
            BaseHttpRequest req = new BaseHttpRequest(createDwgPdfUrl);
            req.Token = token;
            req.TokenNeccessary = true;
            // POST with the serialised object; the raw result is returned.
            string res = req.reqPost(data);

            return res;
        }
        // / 7.9.18 获取图纸名称不正确的图纸名称列表
        public static string GetAllowCreateFileNames(string projectId, string projectPacketId, List<string> names, string token)
        {
            // 请求URL
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_GETFILENAMELEGAL;
            // The packet id is sent under "packetId" here, while other bodies use
            // "projectPacketId"; names becomes the "dwgFileNames" array.
            SortedDictionary<string, object> maindata = new SortedDictionary<string, object>
            {
                {"projectId",projectId },
                {"packetId",projectPacketId },
                {"dwgFileNames",names }
            };

            // 请求参数
            string data = JsonConvert.SerializeObject(maindata);

            // 请求头
            BaseHttpRequest req = new BaseHttpRequest(url);
            req.Token = token;
            req.TokenNeccessary = true;
            // POST with the built body; the raw result is returned.
            string res = req.reqPost(data);

            return res;

        }

        // 7.9.9.2 例外-[保存再利用]接口传是DrawCodeInfoReuse类型的数据
        private static string SaveInputParamChechDrawCodeReuse(string ProjectId, string projectPacketId, string projectSubitemId,
            Dictionary<string, List<DrawCodeInfoReuse>> drawCodeList)
        {
            // 转换为输入参数
            SortedDictionary<string, object> inputParam;

            // 输入参数
            inputParam = new SortedDictionary<string, object>
            {
                {"projectId",ProjectId },
                {"projectPacketId",projectPacketId },
                {"projectSubitemId",projectSubitemId },
                {"drawInfo",drawCodeList }
            };

            // drawInfo is written before the three id keys in sorted order.
            return JsonConvert.SerializeObject(inputParam);
        }

        // 7.9.17 根据图纸ID取得最新图纸外参状况（图纸详细信息）
        private static string SaveInputParamGetLatestDwgFileInfo(string projectId, string dwgFileIds)
        {
            // 转换为输入参数
            SortedDictionary<string, object> inputParam;

            // 输入参数
            inputParam = new SortedDictionary<string, object>
            {
                {"projectId",projectId },
                {"dwgFileIds",dwgFileIds }
            };

            // Keys come out as dwgFileIds, then projectId.
            return JsonConvert.SerializeObject(inputParam);
        }

        //7.13.21 图纸保存外参关系（外部参照关系一览）
        private static string SaveInputParamCreateReferenceRelation(RefMainDrawData refData, string dwgFileDetailId, string projectId)
        {
            // refData must not be null, because md5, refList and dwgFileId are read from it
            // directly. The two ids passed in are set on the new object, not on refData.
            RefMainDrawDataUpdate data = new RefMainDrawDataUpdate();
            data.dwgFileDetailId = dwgFileDetailId;
            data.projectId = projectId;
            data.md5 = refData.md5;
            data.refList = refData.refList;
            data.dwgFileId = refData.dwgFileId;

            // 转换为输入参数
            return JsonConvert.SerializeObject(data);
        }

        /**
        * 保存图纸信息[SaveInputParamFinishedFileList]
         **/
        private static string SaveInputParamFinishedFileList(string projectSubitemId, string[] specialtyAllCodes,
            int partsFlag)
        {
            // 转换为输入参数
            SortedDictionary<string, object> inputParam;

            // 输入参数
            inputParam = new SortedDictionary<string, object>
            {
                {"projectSubitemId",projectSubitemId },
                {"specialtyAllCodes",specialtyAllCodes },
                {"partsFlag",partsFlag }

            };

            // 转换为post数据
            return JsonConvert.SerializeObject(inputParam);
        }

        /**
         * 7.9.36 根据图纸大小获取图片签署信息
         **/
        public static string GetSignatureDataFromServer(string drawingType, string token)
        {
            // A null or empty drawingType returns null without any request, so callers must handle
            // null as well as response text.
            if (drawingType == null || drawingType == string.Empty) return null;

            // URL
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_GETDRAWINGSIZEBYDRAWINGTYPE + "?drawingType=" + System.Web.HttpUtility.UrlEncode(drawingType, Encoding.UTF8);

            // The drawing type is URL-encoded as UTF-8 before it is appended, and
            // HttpUtility.UrlEncode turns a space into "+", so "A 1" is sent as "A+1".
            BaseHttpRequest req = new BaseHttpRequest(url);
            req.Token = token;
            req.TokenNeccessary = true;
            // GET with an empty argument; the parameter is already in the URL.
            return req.reqGet("");
        }

        /**
         * 获取专业负责人专业权限[GetResponsibleSubitemInfo]
         **/
        public static string GetResponsibleSubitemInfo(string projectId,
            string projectPacketId, string token)
        {

            // 请求URL
            string getResponsibleSubitemListUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_PROJECT_GET_RESPONSIBLE_SUBITEM_LIST)
                + CommonUtil.ToRealURL(projectId.ToString()) + projectPacketId.ToString();
            // 请求头
            BaseHttpRequest req = new BaseHttpRequest(getResponsibleSubitemListUrl);
            // The path ends with the converted projectId and the raw projectPacketId. ToString()
            // on either one throws if it is null.
            req.Token = token;
            req.TokenNeccessary = true;
            string res = req.reqGet("");

            return res;
        }

        // 图纸参照界面
        // 获取图纸的外部参照关系
        public static string GetDwgRelateFileInfo(GetDwgRelateFileInfoPara dwgRelateFileInfoPara, string token)
        {
            // 请求URL
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_GET_EXTERNAL_RELDWGINFO;
            // The parameter object is serialised whole as the body.
            string data = JsonConvert.SerializeObject(dwgRelateFileInfoPara);
            // 请求头
            BaseHttpRequest req = new BaseHttpRequest(url);
            req.Token = token;    // 请求头内添加token
            req.TokenNeccessary = true;
            // POST with that body; the raw result is returned.
            string res = req.reqPost(data);

            return res;
        }
        // 7.9.41 获取PDF区图纸一览
        public static string GetFileListForPdfArea(string subitemId, string token)
        {
            // URL
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_PROJECT_GETFILELISTFORPDFAREA) + subitemId.ToString();
            // 请求头
            BaseHttpRequest req = new BaseHttpRequest(url);
            // subitemId is the tail of the path. A null subitemId throws at ToString above, before
            // any request is made.
            req.Token = token;
            req.TokenNeccessary = true;
            string res = req.reqGet("");

            return res;
        }

        // 7.9.15-2 批量删除PDF 
        public static string BatchRemovePdf(string projectId, string pdfFileIds, string token)
        {
            // URL
            string reqUrl = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonConstant.API_REQ_NAME_PROJECT_BATCH_REMOVEPDF;

            // 输入参数
            SortedDictionary<string, object> inputParam = new SortedDictionary<string, object>();
            // pdfFileIds is one string, not an array, and is sent under that key together with the
            // project id.
            inputParam.Add("projectId", projectId);
            inputParam.Add("pdfFileIds", pdfFileIds);

            // 转换为post数据
            string data = JsonConvert.SerializeObject(inputParam);

            // 请求头
            BaseHttpRequest req = new BaseHttpRequest(reqUrl);
            req.Token = token;
            req.TokenNeccessary = true;

            // 返回结果
            string res = req.reqPut(data);

            // The removal is sent by PUT, and the raw result is returned.
            return res;
        }

        // 7.9.27 图纸批量快速打印时判断是否可以打印
        public static string GetIsAllowedPlotDwgToPdfArea(IsPdfAllowedPlotedInfo fileInfo, string token)
        {
            // URL
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_PROJECT_CHECKWHETHERPRINTDRAWINGSTOPDFAREA);
            // 输入参数
            string data = JsonConvert.SerializeObject(fileInfo);

            // 请求头
            BaseHttpRequest req = new BaseHttpRequest(url);
            // 请求头Token
            req.Token = token;    // 追加请求头Token
            // The token is required; fileInfo was serialised whole into the body.
            req.TokenNeccessary = true;

            // 返回请求结果
            string res = req.reqPost(data);

            return res;
        }

        // 7.9.19-2	图纸批量快速打印生成PDF
        public static string InsertToDbAfterPlotedToPdfAaea(DataOfDwgPlotedToPDFArea data, string token)
        {
            // URL
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_PROJECT_PRINTDRAWINGSTOPDFAREA);
            // 输入参数
            string jsonData = JsonConvert.SerializeObject(data);

            // 请求头
            BaseHttpRequest req = new BaseHttpRequest(url);
            // 请求头Token
            req.Token = token;    // 追加请求头Token
            // The token is required; the plot data object is sent whole as the POST body.
            req.TokenNeccessary = true;

            // 返回请求结果
            string res = req.reqPost(jsonData);

            return res;
        }

        // 7.2.12	上传文件获取URL
        public static string GetMisURL()
        {
            // URL
            string url = CommonUtil.ToRealURL(CommonConstant.API_URL_PROJECT) + CommonUtil.ToRealURL(CommonConstant.API_REQ_NAME_PROJECT_MISURL);

            // 请求头
            BaseHttpRequest req = new BaseHttpRequest(url);
            // 请求头Token不需要
            req.TokenNeccessary = false;

            // 返回请求结果
            string res = req.reqGet(null);

            // 正确情况下整理数据
            MisUrl result = JsonConvert.DeserializeObject<MisUrl>(res);
          
            // A null deserialisation result, or any code other than REQ_STATUS_CODE_OK, gives
            // null. Only on success is data.MSG returned, which needs data to be present in the
            // response.
            if (result != null && result.code == CommonConstant.REQ_STATUS_CODE_OK)
            {
                return result.data.MSG;
            }
            // Null covers both a response that could not be deserialised and a non-success code.
            return null;
        }
    }
}
