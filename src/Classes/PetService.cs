/*
 * Account and picture services for the site. They create accounts and sign in through
 * PetDataContext, list an account's appointments, and store professional, practice and specials
 * pictures as binary columns. They also write uploaded pictures, plus a 100-pixel-wide JPEG
 * thumbnail, to configured folders. Each database method opens and disposes its own PetDataContext
 * and submits before returning. CreateLogin mails a confirmation through userprofileservice only
 * after the account is saved.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Linq;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Web;

/// <summary>
/// Result of a sign-in or of creating a login: the account id, or the error message.
/// </summary>
public class LoginResult
{
    /// <summary>
    /// Stays 0, the int default, when no account was created or signed in.
    /// </summary>
    public int id;
    /// <summary>
    /// Null on success, otherwise the reason the call failed.
    /// </summary>
    public string errormsg;
}

public class PetService
{
    public LoginResult CreateLogin(string email, string password, string firstname, string lastname, string phone, bool provider)
    {
        LoginResult result = new LoginResult();
        using (PetDataContext db = new PetDataContext())
        {
            // A duplicate email returns at once with id left 0 and no mail sent.
            if (db.Accounts.Any(a => a.email == email))
            {
                result.errormsg = "An account with this email already exists!";
                return result;
            }
            Account account = new Account();
            account.email = email;
            account.password = password;
            account.firstname = firstname;
            account.lastname = lastname;
            account.phone = phone;
            account.provider = provider;
            db.Accounts.InsertOnSubmit(account);
            db.SubmitChanges();
            // Read after SubmitChanges, when the database has generated the id.
            result.id = account.id;
        }

        // The mail goes out after the context is disposed; if sending throws, the account is
        // already saved and the caller gets the exception rather than the result.
        MailMessage message = new MailMessage(userprofileservice.SmtpSettings.From, email);
        message.Subject = Global.SiteName + " account";
        message.Body = "Hello " + firstname + ",\r\n\r\nyour " + Global.SiteName + " login " + email + " has been created.";
        userprofileservice.CreateSmtpClient().Send(message);
        return result;
    }

    /// <summary>
    /// Signs the account in: Session["petlog"] holds its id.
    /// </summary>
    public LoginResult Login(string email, string password)
    {
        LoginResult result = new LoginResult();
        using (PetDataContext db = new PetDataContext())
        {
            // FirstOrDefault gives null for an unknown email, which selects the first error
            // message.
            Account account = db.Accounts.Where(a => a.email == email).FirstOrDefault();
            if (account == null)
                result.errormsg = "Unknown email address!";
            else if (account.password != password)
                result.errormsg = "Wrong password!";
            else
            {
                result.id = account.id;
                // Needs a current HTTP request with session state; outside one,
                // HttpContext.Current is null.
                HttpContext.Current.Session["petlog"] = account.id;
            }
        }
        return result;
    }

    public AppointmentInfo[] GetAppointments(int accountId)
    {
        using (PetDataContext db = new PetDataContext())
        {
            // ToList runs the query in the database ordered by start. The projection then runs in
            // memory, reading Professional and AppReasons through the still-open context, e.g.
            // reasonslist "Checkup, Vaccination". ToArray finishes inside the using block, so
            // nothing is read after disposal.
            return db.Appointments.Where(a => a.accountid == accountId).OrderBy(a => a.start).ToList().Select(a => new AppointmentInfo
            {
                id = a.id,
                start = a.start,
                professionalid = a.professionalid,
                professionalname = a.Professional.firstname + " " + a.Professional.lastname,
                reasonslist = String.Join(", ", a.AppReasons.Select(r => r.VisitReason.name).ToArray()),
                Professional = a.Professional
            }).ToArray();
        }
    }

    public void EditProfessionalImage(int professionalId, byte[] image)
    {
        using (PetDataContext db = new PetDataContext())
        {
            // First throws when no professional has the id.
            db.Professionals.Where(p => p.id == professionalId).First().image = new Binary(image);
            db.SubmitChanges();
        }
    }

    public void EditPracticeImage(int accountId, byte[] image, HttpContext context)
    {
        using (PetDataContext db = new PetDataContext())
        {
            // The account's PracticeImage row is created on the first upload; later uploads
            // overwrite the image of the first row found.
            PracticeImage practiceImage = db.PracticeImages.Where(p => p.accountid == accountId).FirstOrDefault();
            if (practiceImage == null)
            {
                practiceImage = new PracticeImage();
                practiceImage.accountid = accountId;
                db.PracticeImages.InsertOnSubmit(practiceImage);
            }
            practiceImage.image = new Binary(image);
            db.SubmitChanges();
        }
    }

    // The picture of the professional's "specials" field.
    public void EditSpecialsImage(int professionalId, byte[] image)
    {
        using (PetDataContext db = new PetDataContext())
        {
            // Finds the field type named "specials" in any letter case; First throws if none
            // exists, before anything is written.
            TypeField specials = db.TypeFields.Where(t => t.name.ToLower() == "specials").First();
            // The professional's value for that field is created on first upload and overwritten
            // afterwards.
            ProfessionalField field = db.ProfessionalFields.Where(f => f.professionalid == professionalId && f.typefieldid == specials.id).FirstOrDefault();
            if (field == null)
            {
                field = new ProfessionalField();
                field.professionalid = professionalId;
                field.typefieldid = specials.id;
                db.ProfessionalFields.InsertOnSubmit(field);
            }
            field.image = new Binary(image);
            db.SubmitChanges();
        }
    }

    public List<string> AddProfessionalImage(int professionalId, HttpPostedFile file, byte[] image)
    {
        return SaveImage(ConfigurationManager.AppSettings["ProfessionalImageFolder"], professionalId, file, image);
    }

    public List<string> AddHappyCustomersImage(int professionalId, HttpPostedFile file, byte[] image)
    {
        return SaveImage(ConfigurationManager.AppSettings["PracticeImageHappyCustomersFolder"], professionalId, file, image);
    }

    // Saves the picture and its thumbnail in the folder; returns their file names.
    private List<string> SaveImage(string folder, int professionalId, HttpPostedFile file, byte[] image)
    {
        // The configured folder is taken relative to the site root and must already exist, since
        // File.WriteAllBytes does not create directories.
        string path = HttpContext.Current.Server.MapPath("~/" + folder);
        // Example: professional 5 uploading "Dog.PNG" gives "5_" followed by 32 hex digits and
        // ".png", so repeated uploads never overwrite each other.
        string name = professionalId + "_" + Guid.NewGuid().ToString("N") + Path.GetExtension(file.FileName).ToLower();
        File.WriteAllBytes(Path.Combine(path, name), image);

        ImageHelper helper = new ImageHelper();
        using (Image picture = Image.FromStream(new MemoryStream(image)))
        {
            // Width is fixed at 100 and height keeps the aspect ratio with integer division, at
            // least 1. A 400x300 picture gives 100x75; a 1000x5 one gives 5*100/1000 = 0, raised
            // to 1.
            Bitmap thumbnail = helper.resizeImage(picture, new Size(100, Math.Max(1, picture.Height * 100 / picture.Width)));
            // Written as "thumb_" plus the stored name without extension and ".jpeg", at quality
            // 90, in the same folder.
            string thumbnailName = helper.saveJpeg(thumbnail, "thumb_" + Path.GetFileNameWithoutExtension(name) + ".jpeg", path, 90);
            thumbnail.Dispose();
            // Always two names: the original's first, then the thumbnail's.
            return new List<string> { name, thumbnailName };
        }
    }
}
