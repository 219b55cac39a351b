using System.Collections.Generic;
using System.Text;
using System.Web;

namespace CDCS_Util
{
    public class CommonUtil
    {
        /// <summary>
        /// Adds a "/" at the end when the string has none, so the next part can be appended.
        /// </summary>
        public static string ToRealURL(string url)
        {
            if (url.EndsWith("/"))
            {
                return url;
            }
            return url + "/";
        }

        /// <summary>
        /// "" for null, else the object's text.
        /// </summary>
        public static string objToStr(object obj)
        {
            if (obj == null)
            {
                return "";
            }
            return obj.ToString();
        }

        /// <summary>
        /// The query string "k=v&amp;k=v" in the dictionary's order, each value URL-encoded; a null
        /// value gives "k=".
        /// </summary>
        public static string GetParmValue(Dictionary<string, string> formData)
        {
            List<string> parms = new List<string>();
            foreach (KeyValuePair<string, string> kv in formData)
            {
                parms.Add(kv.Key + "=" + HttpUtility.UrlEncode(kv.Value, Encoding.UTF8));
            }
            return string.Join("&", parms);
        }
    }
}
