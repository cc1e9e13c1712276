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
            // url must be absolute, or new Uri throws.
            Uri uri = new Uri(url);
            return Global.Secure_URL + (Global.Secure_URL.Contains(":") ? "" : ":" + Global.Secure__Port) + uri.PathAndQuery;
        }

        /// <summary>
        /// Whether the url is a path on this site, not an address elsewhere.
        /// </summary>
        public static Boolean IsLocalUrl(String url)
        {
            // Browsers read a leading "//" or "/\" as an address on another host.
            return url.StartsWith("/") && !url.StartsWith("//") && !url.StartsWith("/\\");
        }
    }
}
