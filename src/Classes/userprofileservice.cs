using System;
using System.Configuration;
using System.Net.Configuration;
using System.Net.Mail;
using System.Web;

public class userprofileservice
{
    /// <summary>
    /// Mails the error to the site's address (Web.config, smtp from).
    /// </summary>
    public static void Sendemailwithexception(Exception ex)
    {
        MailMessage message = new MailMessage();
        message.To.Add(SmtpSettings.From);
        message.Subject = Global.SiteName + " error: " + ex.Message;
        message.Body = ex.ToString();
        CreateSmtpClient().Send(message);
    }

    public static SmtpSection SmtpSettings
    {
        get { return (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp"); }
    }

    // Mono's SmtpClient takes only host, port and from of Web.config's smtp settings: the delivery method and pickup folder are set here.
    public static SmtpClient CreateSmtpClient()
    {
        SmtpClient client = new SmtpClient();
        client.DeliveryMethod = SmtpSettings.DeliveryMethod;
        if (client.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
            client.PickupDirectoryLocation = HttpContext.Current.Server.MapPath(SmtpSettings.SpecifiedPickupDirectory.PickupDirectoryLocation);
        return client;
    }
}
