using System;

namespace WhitePagesWebsite.utils
{
    public class HttpUtils
    {
        /// <summary>
        /// The same page on the secure site.
        /// </summary>
        public static String MakeSecUrl(String url)
        {
            Uri uri = new Uri(url);
            return Global.Secure_URL + (Global.Secure_URL.Contains(":") ? "" : ":" + Global.Secure__Port) + uri.PathAndQuery;
        }
    }
}
