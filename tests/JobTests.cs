/*
 * Each test drives library API calls against the server that ServerFixture starts. It hands every
 * raw response to Sent together with the method and the path plus query that the server should
 * echo, and, where a body goes out, that body written as single-quoted JSON. For any request it
 * does not answer itself, the server echoes back the method, the untrimmed path, the query, the
 * parsed body and the login name behind the accessToken header. An unknown token makes it answer
 * 401 instead. user: null marks calls that reach the server with no token header.
 */
using CDCD_JasonSerielData;
using CDCS_Static;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using Xunit;

namespace CDCS_API.Tests
{
    /// <summary>
    /// One test a job of shared/jobs.md: each of its calls once, checked by what reached the stand-in.
    /// </summary>
    public class JobTests : ServerTest
    {
        public JobTests(ServerFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public void LogIn_GivesALiveToken()
        {
            // The server compares the name and password with users.json. Only on a match does it
            // return loginflag 0 with a new access/refresh pair; otherwise it returns loginflag 1.
            JToken login = Parse(OAuthAPI.login(Designer, Password));
            Assert.Equal(CommonConstant.REQ_STATUS_CODE_OK, (int)login["code"]);
            Assert.Equal(0, (int)login["data"]["loginflag"]);
            // Using the freshly issued access token shows it is live, because a token the server
            // does not know gets a 401 rather than an echo.
            Sent(CommonAPI.getSpecialtyList((string)login["data"]["tokenInfo"]["access_token"]), "GET /common/getSpecialtyList");
        }

        [Fact]
        public void RefreshToken_BothWaysGiveALivePair()
        {
            // A separate login, so the refresh below retires only this login's access token. The
            // fixture's token, sent as the header next, stays live.
            string refresh = (string)Parse(OAuthAPI.login(Designer, Password))["data"]["tokenInfo"]["refresh_token"];
            // The server looks the whole body up as a refresh token. On a match it deletes that
            // refresh token and its access token and returns a new pair. The header token must
            // itself be live, or the call gets 401 before the refresh is even tried.
            JToken pair = Parse(OAuthAPI.refreshToken(refresh, token))["data"];
            // The new pair's refresh token is spent once more, through refreshToken_new with no
            // header token. Reusing the token spent above would give 401, so this chain shows that
            // each refresh hands back a usable token.
            JToken newer = Parse(OAuthAPI.refreshToken_new((string)pair["refresh_token"]))["data"];
            // The access token from the second refresh must be accepted, which shows the chain of
            // refreshes still ends in a live session.
            Sent(CommonAPI.getSpecialtyList((string)newer["access_token"]), "GET /common/getSpecialtyList");
        }

        [Fact]
        public void StaleToken_LogsInAgainAndRepeatsGetPostAndPut()
        {
            // "stale" was never issued, so the server first answers 401. An echo still comes back,
            // which means the library logged in again from ApplicationVariable.userInfo and
            // repeated the GET.
            Sent(CommonAPI.getSpecialtyList("stale"), "GET /common/getSpecialtyList");
            string afterGet = ApplicationVariable.tokenInfo.access_token;
            // The login again wrote a new access token into ApplicationVariable.tokenInfo, so it
            // differs from the fixture's token.
            Assert.NotEqual(token, afterGet);
            // The POST retry also has to resend the JSON array body. The expected body shows that
            // the repeat carries the same content.
            Sent(CooperationSystemAPI.getTemplateListByCodes(new[] { "A" }, "stale"), "POST /cooperationSystem/template", "['A']");
            // Every retry logs in afresh and gets a new pair, so the POST's retry replaces the
            // token that the GET's retry wrote. Login retires no earlier token on the server.
            Assert.NotEqual(afterGet, ApplicationVariable.tokenInfo.access_token);
            // Covers PUT, the third verb, and shows that the path segment survives the retry.
            Sent(CooperationSystemAPI.removeDrawFrame("A1", "stale"), "PUT /cooperationSystem/removeDrawFrame/A1");
        }

        [Fact]
        public void CommonLookUps()
        {
            // With a live token the echo carries the login name behind it, which the call checks
            // by default.
            Sent(CommonAPI.getSpecialtyList(token), "GET /common/getSpecialtyList");
            // The echo's user is null, so this call sends no accessToken header.
            Sent(CommonAPI.getPrimaryKeyId(), "GET /common/getPrimaryKeyId", user: null);
        }

        [Fact]
        public void UserAndCheckSettings()
        {
            // The user id is appended as its own path segment after the request name.
            Sent(SystemManageAPI.getUserDetail("u1", token), "GET /systemManage/userDetail/u1");
            // The trailing "/" stays in the expectation because the server echoes the untrimmed
            // AbsolutePath.
            Sent(SystemManageAPI.getStandardCheckConfigs(token), "GET /systemManage/getStandardCheckConfigs/");
        }

        [Fact]
        public void SignPictureAndSealImage()
        {
            Sent(SystemManageAPI.GetSignPictureFromServerByUserName("zhang", token), "GET /systemManage/getUserSignaturePictureByUserName/zhang");
            // The query comes after the trailing slash. The server echoes it without the "?", and
            // the expectation joins it back to the path.
            Sent(SystemManageAPI.GetSealImageByName("seal1", token, "ARC"), "GET /systemManage/getSealImageByName/?name=seal1&specialtyCode=ARC");
        }

        [Fact]
        public void TemplatesAndLayerTranslationStandards()
        {
            // The codes go out as a bare JSON array body: two codes give ['A','B'].
            Sent(CooperationSystemAPI.getTemplateListByCodes(new[] { "A", "B" }, token), "POST /cooperationSystem/template", "['A','B']");
            Sent(CooperationSystemAPI.getLaytransStandard(token), "GET /cooperationSystem/getLayTransStandard");
            List<LayTransStandrad> standards = new List<LayTransStandrad> { new LayTransStandrad { specialtyCode = "ARC", sourceLayer = "WALL", targetLayer = "A-WALL" } };
            // Each LayTransStandrad becomes an object with its fields named as declared.
            Sent(CooperationSystemAPI.updateLaytransStandard(standards, token), "POST /cooperationSystem/updateLayTransStandard",
                "[{'specialtyCode':'ARC','sourceLayer':'WALL','targetLayer':'A-WALL'}]");
        }

        [Fact]
        public void DrawFramesAndTheirAttributes()
        {
            Sent(CooperationSystemAPI.getDrawFrameList(token), "GET /cooperationSystem/drawFrame");
            List<DrawframeAttribute> attributes = new List<DrawframeAttribute> { new DrawframeAttribute { attributeName = "title", attributeValue = "Plan" } };
            // The four strings land as drawframeFileId f1, drawframeFileName A1.dwg, serverPath
            // /frames/A1.dwg and md5 m5, with the attribute list under attributeList.
            Sent(CooperationSystemAPI.updateDrawFrameAndAttribute("f1", "A1.dwg", "/frames/A1.dwg", "m5", attributes, token), "POST /cooperationSystem/updateDrawFrameAndAttributes",
                "{'attributeList':[{'attributeName':'title','attributeValue':'Plan'}],'drawframeFileId':'f1','drawframeFileName':'A1.dwg','md5':'m5','serverPath':'/frames/A1.dwg'}");
            // The same call as in the retry test, here also checking that the echoed body is an
            // empty string.
            Sent(CooperationSystemAPI.removeDrawFrame("A1", token), "PUT /cooperationSystem/removeDrawFrame/A1", "''");
            // No token argument, so the server sees no header and echoes a null user. The path
            // keeps its trailing slash.
            Sent(CooperationSystemAPI.GetCatalogDrawFrame(), "GET /cooperationSystem/getCatalogDrawFrame/", user: null);
            Sent(CooperationSystemAPI.GetCatalogKeySortList("ARC"), "GET /cooperationSystem/getCatalogKeySortList/ARC", user: null);
            // The key, subitem and specialty follow the multi-segment name in that order, as
            // k1/s1/ARC.
            Sent(ProjectAPI.getDrawFrameAttrDataForCurrentDwgFile("k1", "s1", "ARC", token), "GET /project/cad/base/dwgFile/globalAttrs/k1/s1/ARC");
        }

        [Fact]
        public void ConfigurationFiles()
        {
            // Needs a token but still ends in "/" after the request name.
            Sent(CooperationSystemAPI.GetConfigFileList(token), "GET /cooperationSystem/configFileList/");
            Sent(CooperationSystemAPI.GetDownLoadConfigFileValue("c1", token), "GET /cooperationSystem/downLoadConfigFile/c1");
        }

        [Fact]
        public void NewestProgramVersion()
        {
            // A version check made without any login, so the server sees no user.
            Sent(CooperationSystemAPI.getNewestProgramVersionInfo(), "GET /cooperationSystem/newestProgramVersionInfo", user: null);
        }

        [Fact]
        public void BrowseProjects()
        {
            // The query is built by GetParmValue with UTF-8 URL encoding: "a b&c" becomes a+b%26c,
            // since a space turns into + and & into %26. The bool is sent as its .NET text,
            // "True".
            Sent(ProjectAPI.getProjectList(2024, "name", true, "a b&c", token), "GET /project/getListOfCurUser?year=2024&cmd=name&bCollect=True&search=a+b%26c");
            Sent(ProjectAPI.getProjectPacketByProjectID("p1", token), "GET /project/getPacket/p1");
            Sent(ProjectAPI.getProjectBatchByProjectPacketId("k1", token), "GET /project/getBatch/k1");
            // The three ids become three path segments in argument order, giving /k1/b1/t1.
            Sent(ProjectAPI.getProjectSubitemByProjectBatchId("k1", "b1", "t1", token), "GET /project/getSubitem/k1/b1/t1");
            Sent(ProjectAPI.getProjectSpecialtyByProjectId("p1", token), "GET /project/getProjectSpecial/p1");
            Sent(ProjectAPI.getSubitemType(token), "GET /project/getSubitemType");
            Sent(ProjectAPI.getRelateSubitemList("p1", "k1", token), "GET /project/getRelateSubitemList/p1/k1");
            Sent(ProjectAPI.GetResponsibleSubitemInfo("p1", "k1", token), "GET /project/getResponsibleSubitemList/p1/k1");
            // The name under /project is the same as under /common, but the subitem id follows it
            // here.
            Sent(ProjectAPI.getSpecialtyListForProfessionalLeaderBySubitemId("s1", token), "GET /project/getSpecialtyList/s1");
        }

        [Fact]
        public void ProjectMembersAndRoles()
        {
            // All three filters travel as query values after a trailing "/", not as path segments.
            Sent(ProjectAPI.getProjectUserList("p1", "k1", "ARC", token), "GET /project/getProjectUserList/?projectId=p1&projectPacketId=k1&specialtyCode=ARC");
            Sent(ProjectAPI.getUserProjectRoleList("p1", "u1", token), "GET /project/getProjectUserRoleList/p1/u1");
            // A PUT whose body holds the ids as an array next to the project id and the designer's
            // id and name.
            Sent(ProjectAPI.updDWGDesigner("p1", new[] { "d1", "d2" }, "u1", "Zhang", token), "PUT /project/updDwgDesigner",
                "{'designerUserId':'u1','designerUserName':'Zhang','dwgFileIds':['d1','d2'],'projectId':'p1'}");
        }

        [Fact]
        public void DrawingLists()
        {
            // This variant has no user argument and sends userId as an empty string. The trailing
            // 1 and 2 arrive as partsFlag 1 and designOrFinishedFlag 2.
            Sent(ProjectAPI.getProjectSubitemFileList("s1", new[] { "ARC" }, new[] { "STR" }, 1, 2, token), "POST /project/getFileList",
                "{'designOrFinishedFlag':2,'partsFlag':1,'projectSubitemId':'s1','specialtyAllCodes':['ARC'],'specialtyProvideCodes':['STR'],'userId':''}");
            // Same body as getFileList, except that the user id argument fills userId.
            Sent(ProjectAPI.getProjectSubitemFileListNew("s1", new[] { "ARC" }, new[] { "STR" }, 1, 2, "u1", token), "POST /project/getFileListNew",
                "{'designOrFinishedFlag':2,'partsFlag':1,'projectSubitemId':'s1','specialtyAllCodes':['ARC'],'specialtyProvideCodes':['STR'],'userId':'u1'}");
            // The subitem ids go as one comma-joined string, "s1,s2", not as an array.
            Sent(ProjectAPI.getMyDwgList("p1", "k1", "s1,s2", token), "POST /project/getMyDwgList", "{'projectId':'p1','projectPacketId':'k1','projectSubitemIds':'s1,s2'}");
            Sent(ProjectAPI.getSubitemDwgList("p1", "k1", "s1", token), "POST /project/getSubitemDwgList", "{'projectId':'p1','projectPacketId':'k1','projectSubitemIds':'s1'}");
            Sent(ProjectAPI.getFileListOfDesignArea("p1", "k1", token), "GET /project/getFileListDesignArea/p1/k1");
            Sent(ProjectAPI.getFileListOfFininshed("p1", "k1", token), "GET /project/getFileListFinished/p1/k1");
            // Takes only the "all" specialty codes and partsFlag; there is no provide list and no
            // design/finished flag.
            Sent(ProjectAPI.GetFinishedFileList("s1", new[] { "ARC" }, 1, token), "POST /project/getFinishedFileList", "{'partsFlag':1,'projectSubitemId':'s1','specialtyAllCodes':['ARC']}");
            Sent(ProjectAPI.GetFileListForPdfArea("s1", token), "GET /project/getFileListForPdfArea/s1");
            Sent(ProjectAPI.GetSubitemFileDrawCodeOfDesignArea("p1", "s1", "ARC", token), "GET /project/drawCodeOfDesignArea/p1/s1/ARC");
        }

        [Fact]
        public void DrawingHistoryAndNewestVersions()
        {
            Sent(ProjectAPI.getFileHistoryListByDwgFileID("p1", "d1", token), "POST /project/GetFileVersionList", "{'dwgFileId':'d1','projectId':'p1'}");
            Sent(ProjectAPI.getFileTempHistoryListByDwgFileID("p1", "d2", token), "POST /project/GetFileTempVersionList", "{'dwgFileId':'d2','projectId':'p1'}");
            // Here the file ids go as an array.
            Sent(ProjectAPI.getNewestDWGFileByFileIds("p1", new[] { "d1" }, token), "POST /project/getNewestDWGFileByFileIds", "{'dwgFileIds':['d1'],'projectId':'p1'}");
            // Here the file ids go as one comma-joined string under the same property name,
            // dwgFileIds.
            Sent(ProjectAPI.GetLatestDwgFileInfoByFileId("p1", "d1,d2", token), "POST /project/getLatestDwgFileByFileId", "{'dwgFileIds':'d1,d2','projectId':'p1'}");
            Sent(ProjectAPI.GetRefDetailInfo("p1", "dd1", token), "GET /project/getRefDetailInfo/p1/dd1");
        }

        [Fact]
        public void CreateDrawingsAndCheckTheirNames()
        {
            // The Hashtable's keys and values go out as the body object as they stand.
            Sent(ProjectAPI.createDwgFile(new Hashtable { { "projectId", "p1" }, { "dwgFileName", "A.dwg" } }, token), "POST /project/createDwgFile",
                "{'dwgFileName':'A.dwg','projectId':'p1'}");
            Sent(ProjectAPI.GetAllowCreateFileNames("p1", "k1", new List<string> { "A.dwg" }, token), "POST /project/getFileNameLegal",
                "{'dwgFileNames':['A.dwg'],'packetId':'k1','projectId':'p1'}");
            Dictionary<string, List<DrawCodeInfoReuse>> codes = new Dictionary<string, List<DrawCodeInfoReuse>>
            {
                { "ARC", new List<DrawCodeInfoReuse> { new DrawCodeInfoReuse { dwgFileId = "d1", drawCode = "A-01" } } }
            };
            // Each dictionary key becomes a property of drawInfo holding its list. "ARC" maps to
            // one entry with d1 and A-01.
            Sent(ProjectAPI.ChechDrawCodeReuse("p1", "k1", "s1", codes, token), "POST /project/checkDrawCodeReuse",
                "{'drawInfo':{'ARC':[{'dwgFileId':'d1','drawCode':'A-01'}]},'projectId':'p1','projectPacketId':'k1','projectSubitemId':'s1'}");
            Sent(ProjectAPI.GetFileIDByFileName("p1", "k1", new List<string> { "A.dwg" }, token), "POST /project/getDwgFileId",
                "{'dwgFileNames':['A.dwg'],'projectId':'p1','projectPacketId':'k1'}");
            // tzUpdate is sent as a PUT with the Hashtable as its body.
            Sent(ProjectAPI.updateProvideInfo(new Hashtable { { "dwgFileId", "d1" } }, token), "PUT /project/tzUpdate", "{'dwgFileId':'d1'}");
        }

        [Fact]
        public void RenameADrawing()
        {
            Sent(ProjectAPI.getAllowRenameDWGFile("p1", "dd1", "B.dwg", token), "POST /project/getAllowUpdateDwgFileName",
                "{'dwgFileDetailId':'dd1','dwgFileName':'B.dwg','projectId':'p1'}");
            // Takes ready-made JSON text and sends it unchanged as the PUT body.
            Sent(ProjectAPI.updateDWGFileName("{\"dwgFileName\":\"B.dwg\"}", token), "PUT /project/updateDwgName", "{'dwgFileName':'B.dwg'}");
        }

        [Fact]
        public void DeleteDrawings()
        {
            // The project and file ids go as a query after the trailing "/".
            Sent(ProjectAPI.getAllowLogicalDel("p1", "d1", token), "GET /project/base/dwgFile/file/removeDwgFile/active/?projectId=p1&dwgFileId=d1");
            // Same query with userId added at the end, on the shorter path.
            Sent(ProjectAPI.GetAllowLogicalDel("p1", "d1", "u1", token), "GET /project/base/dwgFile/file/active/?projectId=p1&dwgFileId=d1&userId=u1");
            Sent(ProjectAPI.logicallyDelDWG("{\"dwgFileId\":\"d1\"}", token), "PUT /project/logicallyDel", "{'dwgFileId':'d1'}");
            // The version argument stays a JSON number, giving dwgFileVer 3.
            Sent(ProjectAPI.deleteDWGFilePhysically("p1", "d1", 3, token), "PUT /project/physicallyDel", "{'dwgFileId':'d1','dwgFileVer':3,'projectId':'p1'}");
        }

        [Fact]
        public void SetFinishedFlags()
        {
            // The drawing and part ids go as comma-joined strings, not arrays.
            Sent(ProjectAPI.UpdateDrawsFinishedFlag("p1", "d1,d2", "t1", token), "PUT /project/updateDrawsFinishedFlag", "{'drawIds':'d1,d2','partIds':'t1','projectId':'p1'}");
            Sent(ProjectAPI.updateFinishedFlagByProfessionalLeader("p1", new[] { "dd1" }, token), "PUT /project/updateFinishedFlag", "{'dwgFileDetailIds':['dd1'],'projectId':'p1'}");
        }

        [Fact]
        public void UploadADrawing()
        {
            // The server's prefix always ends in "/", so its upload address equals serverUrl,
            // which has no trailing slash, plus "/upload".
            Assert.Equal(serverUrl + "/upload", ProjectAPI.GetMisURL());
            RefMainDrawData refInfo = new RefMainDrawData { dwgFileId = "d1", md5 = "m1", refList = new List<RefMainDrawData> { new RefMainDrawData { dwgFileId = "d2", md5 = "m2" } } };
            List<SignatureFileResultData> signatures = new List<SignatureFileResultData> { new SignatureFileResultData { projectId = "p1", dwgFileId = "d1", dwgFileDetailId = "dd1" } };
            // Arguments map to upgradeVerFlag 1, dwgServerUrl, dwgFileUpdateTime, memo,
            // dwgFinishedFlag 0, dwgExternalRel, md5, standardCheck true, signaturePO and
            // dwgFileName. The time is expected as year-month-day hour:minute:second text, and
            // ParseBody turns off date parsing so the text is compared as sent. The nested
            // reference built without refList shows refList null.
            Sent(ProjectAPI.insertUploadFileInfo("p1", "dd1", 1, "/dwg/A.dwg", new DateTime(2026, 3, 4, 15, 6, 7), "memo", 0, token, refInfo, "m1", true, signatures, "A.dwg"),
                "POST /project/insertUploadFileInfo",
                "{'dwgExternalRel':{'md5':'m1','refList':[{'md5':'m2','refList':null,'dwgFileId':'d2'}],'dwgFileId':'d1'},'dwgFileDetailId':'dd1','dwgFileName':'A.dwg'," +
                "'dwgFileUpdateTime':'2026-03-04 15:06:07','dwgFinishedFlag':0,'dwgServerUrl':'/dwg/A.dwg','md5':'m1','memo':'memo','projectId':'p1'," +
                "'signaturePO':[{'projectId':'p1','dwgFileId':'d1','dwgFileDetailId':'dd1'}],'standardCheck':true,'upgradeVerFlag':1}");
        }

        [Fact]
        public void Baselines()
        {
            // Both baseline calls keep a trailing "/" after the request name.
            Sent(ProjectAPI.CreateBaseLine("p1", "k1", "ARC", "B1", "u1", "Zhang", token), "POST /project/createBaseLine/",
                "{'baseLineName':'B1','createUserId':'u1','createUserName':'Zhang','projectId':'p1','projectPacketId':'k1','specialtyCode':'ARC'}");
            Sent(ProjectAPI.GetLatestBaseLine("p1", "k1", "ARC", token), "POST /project/getLatestBaseLine/", "{'projectId':'p1','projectPacketId':'k1','specialtyCode':'ARC'}");
            // The drawing ids travel as an array under dwgIds, next to the baseline and creator
            // ids.
            Sent(ProjectAPI.SetBaseLineDwgs("bl1", "p1", "k1", "u1", new List<string> { "d1" }, token), "POST /project/setBaseLineDwgs",
                "{'baseLineId':'bl1','createUserId':'u1','dwgIds':['d1'],'projectId':'p1','projectPacketId':'k1'}");
            Sent(ProjectAPI.getBaseLineFileListByDwgFileId("p1", "k1", "d1", token), "POST /project/GetBaseLineFiles", "{'dwgFileId':'d1','projectId':'p1','projectPacketId':'k1'}");
        }

        [Fact]
        public void ExternalReferences()
        {
            // The design-area and formal calls send the same body shape and differ only in the
            // path.
            Sent(ProjectAPI.getDesignXrefInfoList("p1", "u1", new List<string> { "d1" }, token), "POST /project/getDesignXrefInfoList", "{'dwgIds':['d1'],'projectId':'p1','userId':'u1'}");
            Sent(ProjectAPI.getFormalXrefInfoList("p1", "u1", new List<string> { "d2" }, token), "POST /project/getFormalXrefInfoList", "{'dwgIds':['d2'],'projectId':'p1','userId':'u1'}");
            RefMainDrawData refData = new RefMainDrawData { dwgFileId = "d1", md5 = "m1", refList = new List<RefMainDrawData>() };
            // The body is the reference data with the detail id and project id added, the shape of
            // RefMainDrawDataUpdate. An empty refList goes out as [].
            Sent(ProjectAPI.CreateDwgFileExternalReferenceRelation(refData, "dd1", "p1", token), "POST /project/createReferenceRelation",
                "{'dwgFileDetailId':'dd1','projectId':'p1','md5':'m1','refList':[],'dwgFileId':'d1'}");
            Sent(ProjectAPI.GetRefRelationList("p1", new List<string> { "dd1" }, token), "POST /project/getDwgRefRelation", "{'dwgDetailIds':['dd1'],'projectId':'p1'}");
            // The parameter object is sent as it is, so the body is just its two fields.
            Sent(ProjectAPI.GetDwgRelateFileInfo(new GetDwgRelateFileInfoPara { projectId = "p1", dwgFileId = "d1" }, token), "POST /project/getExternalRelDwgInfo",
                "{'projectId':'p1','dwgFileId':'d1'}");
        }

        [Fact]
        public void Signing()
        {
            Sent(ProjectAPI.getSignatureFieldList(token), "GET /project/getSignatureFieldList");
            Sent(ProjectAPI.getProjectSignatureFileList("s1", "ARC", token), "GET /project/getSignatureFileList//s1/ARC");
            List<SignatureFileResultData> signatures = new List<SignatureFileResultData> { new SignatureFileResultData { projectId = "p1", dwgFileId = "d1", dwgFileDetailId = "dd1" } };
            // The list is the whole PUT body, a JSON array of signature records.
            Sent(ProjectAPI.SignatureCheck(signatures, token), "PUT /project/base/dwgFile/file/updated-rawings-signature",
                "[{'projectId':'p1','dwgFileId':'d1','dwgFileDetailId':'dd1'}]");
            // Encoded as UTF-8 through GetParmValue: the space becomes + and the non-ASCII
            // character becomes its percent-encoded UTF-8 bytes.
            Sent(ProjectAPI.GetSignatureDataFromServer("A1 横", token), "GET /project/getDrawingSizeByDrawingType?drawingType=A1+%E6%A8%AA");
        }

        [Fact]
        public void Pdfs()
        {
            SubitemSpecialtyDynamicRoleExistRequestData role = new SubitemSpecialtyDynamicRoleExistRequestData { projectId = "p1", projectSubitemId = "s1", specialtyCode = "ARC" };
            Sent(ProjectAPI.GetSubitemSpecialtyDynamicRoleExist(role, token), "POST /project/base/dwgFile/dynamicRoleExist",
                "{'projectId':'p1','projectSubitemId':'s1','specialtyCode':'ARC'}");
            Sent(ProjectAPI.CreateDwgPDF(new CreatePdfValueVO { projectId = "p1", dwgFileId = "d1", dwgFileDetailId = "dd1" }, token), "POST /project/base/dwgFile/createDwgPDF",
                "{'projectId':'p1','dwgFileId':'d1','dwgFileDetailId':'dd1'}");
            // The PDF ids go as one comma-joined string.
            Sent(ProjectAPI.BatchRemovePdf("p1", "f1,f2", token), "PUT /project/batchRemovePdf", "{'pdfFileIds':'f1,f2','projectId':'p1'}");
            // This call and the next send a typed object whose detail ids form an array, and both
            // keep a trailing "/" in the path.
            Sent(ProjectAPI.GetIsAllowedPlotDwgToPdfArea(new IsPdfAllowedPlotedInfo { projectId = "p1", dwgFileDetailIds = new[] { "dd1" } }, token),
                "POST /project/checkWhetherPrintDrawingsToPdfArea/", "{'projectId':'p1','dwgFileDetailIds':['dd1']}");
            Sent(ProjectAPI.InsertToDbAfterPlotedToPdfAaea(new DataOfDwgPlotedToPDFArea { projectId = "p1", dwgFileDetailIds = new[] { "dd2" } }, token),
                "POST /project/printDrawingsToPdfArea/", "{'projectId':'p1','dwgFileDetailIds':['dd2']}");
            Sent(ProjectAPI.getBasePDFInfo("p1", "d1", "dd1", token), "GET /project/basePdf/p1/d1/dd1");
            // Same path form as basePdf, with the type code as a fourth segment.
            Sent(ProjectAPI.getQMPDFInfo("p1", "d1", "dd1", "QM", token), "GET /project/typePdf/p1/d1/dd1/QM");
        }
    }
}
