using CDCD_JasonSerielData;
using CDCS_API;
using CDCS_Static;
using Newtonsoft.Json;
using System;

namespace Example
{
    /// <summary>
    /// The library's caller as a CAD client would be: logs in, then lists projects and drawing frames.
    /// Usage: Example SERVER_URL LOGIN_NAME PASSWORD
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            CommonConstant.SERVER_URL = args[0];

            LoginVerifyRequestData login = JsonConvert.DeserializeObject<LoginVerifyRequestData>(OAuthAPI.login(args[1], args[2]));
            if (login.code != CommonConstant.REQ_STATUS_CODE_OK || login.data.loginflag != 0)
            {
                Console.WriteLine("Login failed for " + args[1]);
                return 1;
            }

            // Kept for BaseHttpRequest's login again on an error status.
            ApplicationVariable.userInfo = new UserInfo { OBJ = new UserInfoObj { userLoginName = args[1], userLoginPassword = args[2] } };
            ApplicationVariable.tokenInfo = login.data.tokenInfo;

            string token = ApplicationVariable.tokenInfo.access_token;
            Console.WriteLine(ProjectAPI.getProjectList(0, null, false, "", token));
            Console.WriteLine(CooperationSystemAPI.getDrawFrameList(token));
            return 0;
        }
    }
}
