using CDCD_JasonSerielData;

namespace CDCS_Static
{
    /// <summary>
    /// The logged-in user and the current token. The caller sets userInfo when its user logs in;
    /// BaseHttpRequest reads it to log in again and writes tokenInfo.
    /// </summary>
    public class ApplicationVariable
    {
        public static UserInfo userInfo;

        public static TokenInfo tokenInfo;
    }
}
