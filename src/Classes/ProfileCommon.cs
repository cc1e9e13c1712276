/*
 * Gives the site's profile typed SearchText and UserType properties, each reading and writing
 * ProfileBase's store by name, and lets Global and CreateUser reach the current request's profile
 * as this type.
 */
using System;
using System.Configuration;
using System.Web.Profile;
using WhitePagesWebsite;

namespace WhitePagesWebsite
{
// The profile class (Web.config: profile inherits) and the Profile properties that a precompiled site generates.
public class ProfileCommon : ProfileBase
{
    /// <summary>
    /// Anonymous visitors can hold this value; before any set it reads search.aspx, while UserType
    /// declares no default.
    /// </summary>
    [SettingsAllowAnonymous(true)]
    [DefaultSettingValue("search.aspx")]
    public virtual string SearchText
    {
        get { return (string)GetPropertyValue("SearchText"); }
        set { SetPropertyValue("SearchText", value); }
    }

    [SettingsAllowAnonymous(true)]
    public virtual string UserType
    {
        get { return (string)GetPropertyValue("UserType"); }
        set { SetPropertyValue("UserType", value); }
    }

    public virtual ProfileCommon GetProfile(string username)
    {
        return (ProfileCommon)ProfileBase.Create(username);
    }
}
}

public partial class Global
{
    protected ProfileCommon Profile
    {
        get { return (ProfileCommon)Context.Profile; }
    }
}

public partial class CreateUser
{
    protected ProfileCommon Profile
    {
        get { return (ProfileCommon)Context.Profile; }
    }
}
