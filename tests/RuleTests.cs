/*
 * Tests of the API wrappers' error paths and request shapes, run against the stub server after the
 * base constructor has logged in. Some tests aim the library at a port where nothing listens, so
 * that any request fails. Others pass each reply to Sent, which compares the server's echo of the
 * request. The tests change static state such as SERVER_URL and the stored user, and the base
 * constructor sets both again before every test.
 */
using CDCS_Static;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Net;
using Xunit;

namespace CDCS_API.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests : ServerTest
    {
        public RuleTests(ServerFixture fixture) : base(fixture)
        {
        }

        // An address on this machine where nothing listens.
        private static void PointAtNothing()
        {
            // No server listens on a port fresh from FreePort, so requests fail without any HTTP
            // reply, unlike a 401.
            CommonConstant.SERVER_URL = "http://127.0.0.1:" + FreePort();
        }

        [Fact]
        public void FailedLoginAgain_RethrowsTheOriginal401()
        {
            // The stale token gets a 401, and this wrong stored password makes the login that
            // follows fail as well.
            ApplicationVariable.userInfo.OBJ.userLoginPassword = "wrong";
            WebException e = Assert.Throws<WebException>(() => CommonAPI.getSpecialtyList("stale"));
            Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)e.Response).StatusCode);
            // The failed login must leave the stored access token as it was.
            Assert.Equal(token, ApplicationVariable.tokenInfo.access_token);
        }

        [Fact]
        public void NothingListening_ErrorReachesTheCallerWithoutLogin()
        {
            PointAtNothing();
            // With no stored user a login would throw NullReferenceException instead.
            ApplicationVariable.userInfo = null;
            WebException e = Assert.Throws<WebException>(() => CommonAPI.getSpecialtyList(token));
            // Any status other than ProtocolError shows that the failure came from the connection,
            // not from an HTTP response.
            Assert.NotEqual(WebExceptionStatus.ProtocolError, e.Status);
        }

        [Fact]
        public void Refresh_RetiresTheOldTokens()
        {
            JToken pair = Parse(OAuthAPI.login(Designer, Password))["data"]["tokenInfo"];
            string refresh = (string)pair["refresh_token"];
            // This refresh uses the pair from a second login, which should retire both its refresh
            // token and its access token.
            OAuthAPI.refreshToken(refresh, token);
            // The repeat after one login again fails too, and that error reaches the caller.
            Assert.Throws<WebException>(() => OAuthAPI.refreshToken_new(refresh));
            ApplicationVariable.userInfo.OBJ.userLoginPassword = "wrong";
            // The wrong password makes the login after the expected 401 fail, so the exception
            // should reach the test.
            Assert.Throws<WebException>(() => CommonAPI.getSpecialtyList((string)pair["access_token"]));
        }

        [Fact]
        public void PutWrappers_TurnAnyFailureIntoEmpty()
        {
            PointAtNothing();
            // With nothing listening, each PUT wrapper is expected to return an empty string
            // rather than throw.
            Assert.Equal("", ProjectAPI.updateDWGFileName("{}", token));
            Assert.Equal("", ProjectAPI.logicallyDelDWG("{}", token));
            Assert.Equal("", ProjectAPI.UpdateDrawsFinishedFlag("p1", "d1", "t1", token));
            Assert.Equal("", ProjectAPI.updateFinishedFlagByProfessionalLeader("p1", new[] { "dd1" }, token));
        }

        [Fact]
        public void EmptyNameTypeOrToken_ReturnsNullWithoutRequest()
        {
            PointAtNothing();
            // Any request would throw here, so a null result shows that the call returned before
            // sending anything.
            Assert.Null(SystemManageAPI.GetSignPictureFromServerByUserName("", token));
            Assert.Null(SystemManageAPI.GetSignPictureFromServerByUserName("zhang", null));
            Assert.Null(SystemManageAPI.GetSealImageByName(null, token));
            Assert.Null(SystemManageAPI.GetSealImageByName("seal1", ""));
            Assert.Null(ProjectAPI.GetSignatureDataFromServer("", token));
        }

        [Fact]
        public void EmptyCodes_AreSentAsEmptyArrays()
        {
            // An empty code array must arrive as [], not be dropped or sent as null.
            Sent(CooperationSystemAPI.getTemplateListByCodes(new string[0], token), "POST /cooperationSystem/template", "[]");
            // The comparison is textual, so the expected keys follow the echo's order, and the
            // null user id arrives as an empty string.
            Sent(ProjectAPI.getProjectSubitemFileList("s1", null, new string[0], 0, 0, token), "POST /project/getFileList",
                "{'designOrFinishedFlag':0,'partsFlag':0,'projectSubitemId':'s1','specialtyAllCodes':[],'specialtyProvideCodes':[],'userId':''}");
        }

        [Fact]
        public void HashtableBodies_SendStringsAndRefuseDuplicateKeysBeforeAnyRequest()
        {
            // Covers an int, a bool and a null value, which reach the server as '3', 'True' and
            // ''.
            Hashtable values = new Hashtable { { "dwgFileVer", 3 }, { "standardCheck", true }, { "memo", null } };
            Sent(ProjectAPI.createDwgFile(values, token), "POST /project/createDwgFile", "{'dwgFileVer':'3','memo':'','standardCheck':'True'}");
            Sent(ProjectAPI.updateProvideInfo(values, token), "PUT /project/tzUpdate", "{'dwgFileVer':'3','memo':'','standardCheck':'True'}");
            PointAtNothing();
            // The int 1 and the string "1" are separate Hashtable keys but become the same text
            // key, so building the body must fail.
            Hashtable twice = new Hashtable { { 1, "a" }, { "1", "b" } };
            // Since nothing listens, a sent request would raise WebException, so ArgumentException
            // proves the refusal came first.
            Assert.Throws<ArgumentException>(() => ProjectAPI.createDwgFile(twice, token));
            Assert.Throws<ArgumentException>(() => ProjectAPI.updateProvideInfo(twice, token));
        }

        [Fact]
        public void ProjectList_LeavesOutNoYearAndNoCmd()
        {
            // A year of 0 and a null cmd add no parameters, while the null search is still sent as
            // an empty value.
            Sent(ProjectAPI.getProjectList(0, null, false, null, token), "GET /project/getListOfCurUser?bCollect=False&search=");
        }

        [Fact]
        public void UploadInfo_LeavesOutNullReferencesAndSignatures()
        {
            // The expected body has no keys for the other null arguments, but memo stays as an
            // explicit null.
            Sent(ProjectAPI.insertUploadFileInfo("p1", "dd1", 0, "/dwg/A.dwg", new DateTime(2026, 12, 31, 9, 5, 0), null, 1, token, null, "m1", false, null, "A.dwg"),
                "POST /project/insertUploadFileInfo",
                "{'dwgFileDetailId':'dd1','dwgFileName':'A.dwg','dwgFileUpdateTime':'2026-12-31 09:05:00','dwgFinishedFlag':1,'dwgServerUrl':'/dwg/A.dwg'," +
                "'md5':'m1','memo':null,'projectId':'p1','standardCheck':false,'upgradeVerFlag':0}");
        }
    }
}
