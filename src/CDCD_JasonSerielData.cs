/*
 * Plain public-field classes that Newtonsoft.Json maps to and from the server's JSON, each field
 * name becoming the JSON property name. Program reads the login reply into LoginVerifyRequestData,
 * the server's upload-address reply has the shape of MisUrl, and the tests send the other classes
 * as request bodies.
 */
using System.Collections.Generic;

namespace CDCD_JasonSerielData
{
    // 登录结果
    public class LoginVerifyRequestData
    {
        public int code;
        public LoginVerifyData data;
    }

    public class LoginVerifyData
    {
        // 0: 登录成功
        public int loginflag;
        /// <summary>
        /// The test server sends tokenInfo only with loginflag 0, so after a failed login this
        /// stays null; read it only after checking loginflag.
        /// </summary>
        public TokenInfo tokenInfo;
    }

    public class TokenInfo
    {
        /// <summary>
        /// The server also sends refresh_token, but this class has no field for it, so that value
        /// is lost on deserializing; the tests read refresh_token from the raw JSON instead.
        /// </summary>
        public string access_token;
    }

    // 登录用户
    public class UserInfo
    {
        public UserInfoObj OBJ;
    }

    public class UserInfoObj
    {
        public string userLoginName;
        public string userLoginPassword;
    }

    // 上传文件URL
    public class MisUrl
    {
        public int code;
        public MisUrlData data;
    }

    public class MisUrlData
    {
        public string MSG;
    }

    // 外参关系
    public class RefMainDrawData
    {
        public string md5;
        /// <summary>
        /// Each entry of refList is itself a RefMainDrawData, so references nest to any depth. An
        /// entry built without refList goes out as "refList":null.
        /// </summary>
        public List<RefMainDrawData> refList;
        public string dwgFileId;
    }

    /// <summary>
    /// Adds the detail id and the project id to the reference data. The body that
    /// createReferenceRelation is expected to carry has exactly this shape.
    /// </summary>
    public class RefMainDrawDataUpdate : RefMainDrawData
    {
        public string dwgFileDetailId;
        public string projectId;
    }

    // 签署文件
    public class SignatureFileResultData
    {
        public string projectId;
        public string dwgFileId;
        public string dwgFileDetailId;
    }

    // 图框属性
    public class DrawframeAttribute
    {
        public string attributeName;
        public string attributeValue;
    }

    // 图纸名称再利用
    public class DrawCodeInfoReuse
    {
        public string dwgFileId;
        public string drawCode;
    }

    // 图层转换标准
    public class LayTransStandrad
    {
        public string specialtyCode;
        public string sourceLayer;
        public string targetLayer;
    }

    public class SubitemSpecialtyDynamicRoleExistRequestData
    {
        public string projectId;
        public string projectSubitemId;
        public string specialtyCode;
    }

    public class CreatePdfValueVO
    {
        public string projectId;
        public string dwgFileId;
        public string dwgFileDetailId;
    }

    public class GetDwgRelateFileInfoPara
    {
        public string projectId;
        public string dwgFileId;
    }

    public class IsPdfAllowedPlotedInfo
    {
        public string projectId;
        public string[] dwgFileDetailIds;
    }

    public class DataOfDwgPlotedToPDFArea
    {
        public string projectId;
        public string[] dwgFileDetailIds;
    }
}
