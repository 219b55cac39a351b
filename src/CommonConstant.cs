/*
 * Gathers the server root and the path names that the API calls join into request URLs. Each root
 * property prepends SERVER_URL at every read, and each request name is appended to a root after
 * ToRealURL. For example, API_URL_OAUTH_LOGIN with API_REQ_NAME_OAUTH_LOGIN gives SERVER_URL +
 * "/oauth/login". The test server builds its login, refresh and upload-address paths from the same
 * constants, so a change here moves both the client and that server.
 */
namespace CDCS_Static
{
    /// <summary>
    /// Server roots and request paths. The caller sets SERVER_URL before its first call; every
    /// API_URL_* follows it. ToRealURL adds the "/" between the parts, so no constant ends in "/".
    /// </summary>
    public class CommonConstant
    {
        // 服务器地址
        public static string SERVER_URL = "http://localhost:5080";

        // 请求成功
        public const int REQ_STATUS_CODE_OK = 200;

        /// <summary>
        /// A property rather than a stored string, so a SERVER_URL set after startup still reaches
        /// every URL built later. With SERVER_URL "S" this gives "S/common".
        /// </summary>
        public static string API_URL_COMMON
        {
            get { return SERVER_URL + "/common"; }
        }

        /// <summary>
        /// Root of the template, draw-frame, layer-standard, configuration-file and program-version
        /// requests, which come out as SERVER_URL + "/cooperationSystem/" + name.
        /// </summary>
        public static string API_URL_COOPERATION_SYSTEM
        {
            get { return SERVER_URL + "/cooperationSystem"; }
        }

        /// <summary>
        /// Root of both token requests. The test server compares the whole path with this root plus
        /// "login" or "refresh" to pick its answer.
        /// </summary>
        public static string API_URL_OAUTH_LOGIN
        {
            get { return SERVER_URL + "/oauth"; }
        }

        /// <summary>
        /// Root of the largest group of requests. The names below, from
        /// API_REQ_NAME_NEWEST_DWG_FILE on, are appended to this root.
        /// </summary>
        public static string API_URL_PROJECT
        {
            get { return SERVER_URL + "/project"; }
        }

        public static string API_URL_SYSTEM_MANAGE
        {
            get { return SERVER_URL + "/systemManage"; }
        }

        // common
        public const string API_URL_COMMON_GETSPECIALTYLIST = "getSpecialtyList";
        /// <summary>
        /// The tests expect this request without an accessToken header, so it reaches the server
        /// with no user.
        /// </summary>
        public const string API_URL_COMMON_GETPRIMARYKEYID = "getPrimaryKeyId";

        // oauth
        public const string API_REQ_NAME_OAUTH_LOGIN = "login";
        /// <summary>
        /// The test server reads the whole request body as the refresh token to look up, so this
        /// request carries the token as its raw body.
        /// </summary>
        public const string API_REQ_NAME_OAUTH_REFRESH = "refresh";

        // cooperation system
        public const string API_REQ_NAME_TEMPLATE = "template";
        public const string API_REQ_NAME_GETLAYTRANSSTANDARD = "getLayTransStandard";
        public const string API_REQ_NAME_UPDATELAYTRANSSTANDARD = "updateLayTransStandard";
        public const string API_REQ_NAME_NEWEST_PROGRAM_VERSION_INFO = "newestProgramVersionInfo";
        public const string API_REQ_NAME_DRAWFRAME = "drawFrame";
        public const string API_REQ_NAME_UPDATEDRAWFRAMEANDATTRIBUTES = "updateDrawFrameAndAttributes";
        public const string API_REQ_NAME_REMOVEDRAWFRAME = "removeDrawFrame";
        public const string API_REQ_NAME_GETCATALOGKEYSORTLIST = "getCatalogKeySortList";
        public const string API_REQ_NAME_GETCATALOGDRAWFRAME = "getCatalogDrawFrame";
        public const string API_REQ_NAME_DOWN_LOAD_CONFIG_FILE = "downLoadConfigFile";
        public const string API_REQ_NAME_CONFIG_FILE_LIST = "configFileList";

        // system manage
        public const string API_REQ_NAME_USER_DETAIL = "userDetail";
        public const string API_REQ_NAME_SYSTEM_GET_STANDARD_CHECKCONFIGS = "getStandardCheckConfigs";
        public const string API_REQ_NAME_SYSTEM_GETUSERSIGNATUREPICTUREBYUSERNAME = "getUserSignaturePictureByUserName";
        public const string API_REQ_NAME_SYSTEM_GET_SEALIMAGE_BYNAME = "getSealImageByName";

        // project
        public const string API_REQ_NAME_NEWEST_DWG_FILE = "getNewestDWGFileByFileIds";
        /// <summary>
        /// The capital G is part of the path the server receives and echoes; it is not lowercased
        /// anywhere on the way. The same holds for the next two names.
        /// </summary>
        public const string API_REQ_NAME_PROJECT_GETFILEVERSIONLIST = "GetFileVersionList";
        public const string API_REQ_NAME_PROJECT_GETFILETEMPVERSIONLIST = "GetFileTempVersionList";
        public const string API_REQ_NAME_PROJECT_GETBASELINEFILES = "GetBaseLineFiles";
        public const string API_REQ_NAME_PROJECT_TZ_UPDATE = "tzUpdate";
        public const string API_REQ_NAME_PROJECT_CREATE_DWG_FILE = "createDwgFile";
        public const string API_REQ_NAME_PROJECT_GETLIST_OF_CURUSER = "getListOfCurUser";
        public const string API_REQ_NAME_PROJECT_GETPACKET = "getPacket";
        public const string API_REQ_NAME_PROJECT_GETBATCH = "getBatch";
        public const string API_REQ_NAME_PROJECT_GETSUBITEM = "getSubitem";
        public const string API_REQ_NAME_PROJECT_UPD_DWG_DESIGNER = "updDwgDesigner";
        public const string API_REQ_NAME_PROJECT_GET_PROJECT_USER_LIST = "getProjectUserList";
        public const string API_REQ_NAME_PROJECT_GETPROJECTSPECIAL = "getProjectSpecial";
        public const string API_REQ_NAME_PROJECT_CREATEBASELINE = "createBaseLine";
        public const string API_REQ_NAME_PROJECT_GETLATESTBASELINE = "getLatestBaseLine";
        public const string API_REQ_NAME_PROJECT_GETFILELIST = "getFileList";
        public const string API_REQ_NAME_PROJECT_GETFILELIST_NEW = "getFileListNew";
        public const string API_REQ_NAME_PROJECT_DRAWCODEOFDESIGNAREA = "drawCodeOfDesignArea";
        public const string API_REQ_NAME_PROJECT_UPDATE_DWGNAME = "updateDwgName";
        public const string API_REQ_NAME_PROJECT_LOGICALLY_DEL = "logicallyDel";
        public const string API_REQ_NAME_PROJECT_GETDESIGNXREFINFOLIST = "getDesignXrefInfoList";
        public const string API_REQ_NAME_PROJECT_GETFORMALXREFINFOLIST = "getFormalXrefInfoList";
        public const string API_REQ_NAME_PROJECT_SETBASELINEDWGS = "setBaseLineDwgs";
        public const string API_REQ_NAME_PROJECT_PHYSICALLY_DEL = "physicallyDel";
        public const string API_REQ_NAME_PROJECT_INSERT_UPLOADFILEINFO = "insertUploadFileInfo";
        public const string API_REQ_NAME_PROJECT_GETSUBITEMTYPE = "getSubitemType";
        /// <summary>
        /// A name may hold several segments. Appended to API_URL_PROJECT this gives
        /// "/project/base/dwgFile/file/removeDwgFile/active", and the "projectId" and "dwgFileId"
        /// values follow as a query.
        /// </summary>
        public const string API_REQ_NAME_PROJECT_ALLOWREMOVEDWGFILELOGICALLY = "base/dwgFile/file/removeDwgFile/active";
        /// <summary>
        /// Same path as the name above without "removeDwgFile". The call built on it also sends a
        /// "userId" query value.
        /// </summary>
        public const string API_REQ_NAME_PROJECT_GETALLOWREMOVEDWGFILE = "base/dwgFile/file/active";
        public const string API_REQ_NAME_PROJECT_GETALLOWUPDATEDWGFILENAME = "getAllowUpdateDwgFileName";
        public const string API_REQ_NAME_PROJECT_GETSIGNATUREFIELDLIST = "getSignatureFieldList";
        public const string API_REQ_NAME_PROJECT_GETSIGNATUREFILELIST = "getSignatureFileList";
        /// <summary>
        /// Has the same text as API_URL_COMMON_GETSPECIALTYLIST, but sits under API_URL_PROJECT and
        /// is followed by a subitem id, giving "/project/getSpecialtyList/{id}" rather than
        /// "/common/getSpecialtyList".
        /// </summary>
        public const string API_REQ_NAME_PROJECT_GET_SPECIALTYLIST = "getSpecialtyList";
        public const string API_REQ_NAME_PROJECT_GET_MYDWGLIST = "getMyDwgList";
        public const string API_REQ_NAME_PROJECT_UPDATE_DRAWS_FINISHED_FLAG = "updateDrawsFinishedFlag";
        public const string API_REQ_NAME_PROJECT_GET_RELATE_SUBITEMLIST = "getRelateSubitemList";
        public const string API_REQ_NAME_PROJECT_GET_SUBITEM_DWGLIST = "getSubitemDwgList";
        public const string API_REQ_NAME_PROJECT_UPDATE_FINISHED_FLAG = "updateFinishedFlag";
        public const string API_REQ_NAME_PROJECT_GETDWGFILEID = "getDwgFileId";
        public const string API_REQ_NAME_PROJECT_GET_DWGREFRELATION = "getDwgRefRelation";
        public const string API_REQ_NAME_PROJECT_GET_PROJECT_USER_ROLELIST = "getProjectUserRoleList";
        public const string API_REQ_NAME_PROJECT_GET_FILELIST_DESIGNAREA = "getFileListDesignArea";
        public const string API_REQ_NAME_PROJECT_GET_FILELIST_FININSHED = "getFileListFinished";
        public const string API_REQ_NAME_PROJECT_BASE_PDF = "basePdf";
        public const string API_REQ_NAME_PROJECT_TYPE_PDF = "typePdf";
        /// <summary>
        /// Starts with "cad/", so the full path is "/project/cad/base/dwgFile/globalAttrs". The
        /// key, subitem and specialty segments follow it.
        /// </summary>
        public const string API_REQ_NAME_PROJECT_GET_DRAWFRAME_ATTRDATA_1 = "cad/base/dwgFile/globalAttrs";
        public const string API_REQ_NAME_PROJECT_CREATE_REFERENCERELATION = "createReferenceRelation";
        public const string API_REQ_NAME_PROJECT_GET_FINISHED_FILE_LIST = "getFinishedFileList";
        public const string API_REQ_NAME_PROJECT_GET_REFDETAILINFO = "getRefDetailInfo";
        public const string API_REQ_NAME_PROJECT_GET_LATEST_DWGFILE_BYFILEID = "getLatestDwgFileByFileId";
        public const string API_REQ_NAME_PROJECT_CHECK_DRAWCODE_REUSE = "checkDrawCodeReuse";
        /// <summary>
        /// Used for a PUT whose body is a JSON array of SignatureFileResultData.
        /// </summary>
        public const string API_REQ_NAME_PROJECT_UPDATED_RAWINGS_SIGNATURE = "base/dwgFile/file/updated-rawings-signature";
        public const string API_REQ_NAME_PROJECT_DYNAMIC_ROLE_EXIST = "base/dwgFile/dynamicRoleExist";
        /// <summary>
        /// Takes a CreatePdfValueVO as its POST body, with its three fields in declaration order.
        /// </summary>
        public const string API_REQ_NAME_PROJECT_CREATEDWGPDF = "base/dwgFile/createDwgPDF";
        public const string API_REQ_NAME_PROJECT_GETFILENAMELEGAL = "getFileNameLegal";
        public const string API_REQ_NAME_PROJECT_GETDRAWINGSIZEBYDRAWINGTYPE = "getDrawingSizeByDrawingType";
        public const string API_REQ_NAME_PROJECT_GET_RESPONSIBLE_SUBITEM_LIST = "getResponsibleSubitemList";
        public const string API_REQ_NAME_PROJECT_GET_EXTERNAL_RELDWGINFO = "getExternalRelDwgInfo";
        public const string API_REQ_NAME_PROJECT_GETFILELISTFORPDFAREA = "getFileListForPdfArea";
        public const string API_REQ_NAME_PROJECT_BATCH_REMOVEPDF = "batchRemovePdf";
        /// <summary>
        /// The requests on this name and on the next one are sent with a trailing "/" after the
        /// name.
        /// </summary>
        public const string API_REQ_NAME_PROJECT_CHECKWHETHERPRINTDRAWINGSTOPDFAREA = "checkWhetherPrintDrawingsToPdfArea";
        public const string API_REQ_NAME_PROJECT_PRINTDRAWINGSTOPDFAREA = "printDrawingsToPdfArea";
        /// <summary>
        /// The test server answers this path itself: it returns its own prefix followed by "upload"
        /// as data.MSG and echoes nothing.
        /// </summary>
        public const string API_REQ_NAME_PROJECT_MISURL = "misUrl";
    }
}
