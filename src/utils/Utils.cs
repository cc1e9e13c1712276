/*
 * Holds the role names as constants, so callers compare against one shared spelling.
 */
using System;

namespace WhitePagesWebsite.utils
{
    public class Utils
    {
        // users.type
        public const String PROVIDER_TYPE = "provider";
        public const String ADMIN_TYPE = "admin";
    }
}
