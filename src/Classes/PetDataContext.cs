/*
 * Maps the site's database to LINQ to SQL: entity classes carry Table, Column and Association
 * attributes, and PetDataContext exposes one Table property per entity type for queries and
 * inserts. Each context builds its own connection from the PetConnectionString entry and picks the
 * ADO.NET provider by the invariant name stored there, so the SQL goes to whatever provider that
 * entry names. Associations join rows by key columns and load lazily through EntityRef and
 * EntitySet. They link an account to its professional, a professional to its available times and
 * fields, an appointment to its account, professional, reasons and reviews, and a pet to its type.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Data.Linq.Mapping;

public partial class PetDataContext : DataContext
{
    /// <summary>
    /// Static, so every context shares one mapping source and the model it builds from the
    /// attributes, instead of reading them again for each new context.
    /// </summary>
    private static MappingSource mappingSource = new AttributeMappingSource();

    /// <summary>
    /// Each context gets a new, unopened connection; DataContext opens it when a query or
    /// SubmitChanges needs it.
    /// </summary>
    public PetDataContext() : base(CreateConnection(), mappingSource)
    {
    }

    // The connection string and its provider come from Web.config.
    private static IDbConnection CreateConnection()
    {
        // If Web.config has no PetConnectionString entry, settings is null and the next line
        // throws NullReferenceException.
        ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["PetConnectionString"];
        // GetFactory looks up the registered provider by its invariant name and throws if none is
        // registered under it; the connection it creates has no connection string yet.
        DbConnection connection = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection();
        connection.ConnectionString = settings.ConnectionString;
        return connection;
    }

    /// <summary>
    /// GetTable returns the context's single table for each entity type, so reading a property
    /// repeatedly gives the same tracked table.
    /// </summary>
    public Table<Account> Accounts { get { return GetTable<Account>(); } }
    /// <summary>
    /// user has its own email and password columns; no association links it to Account.
    /// </summary>
    public Table<user> users { get { return GetTable<user>(); } }
    public Table<Professional> Professionals { get { return GetTable<Professional>(); } }
    public Table<AvailableTime> AvailableTimes { get { return GetTable<AvailableTime>(); } }
    public Table<Appointment> Appointments { get { return GetTable<Appointment>(); } }
    /// <summary>
    /// PetDataContext has no property for VisitReason; those rows load through
    /// AppReason.VisitReason or GetTable&lt;VisitReason&gt;().
    /// </summary>
    public Table<AppReason> AppReasons { get { return GetTable<AppReason>(); } }
    public Table<TypeField> TypeFields { get { return GetTable<TypeField>(); } }
    public Table<ProfessionalField> ProfessionalFields { get { return GetTable<ProfessionalField>(); } }
    public Table<PracticeImage> PracticeImages { get { return GetTable<PracticeImage>(); } }
    public Table<ProfessionalImage> ProfessionalImages { get { return GetTable<ProfessionalImage>(); } }
    public Table<HappyCustomersImage> HappyCustomersImages { get { return GetTable<HappyCustomersImage>(); } }
    public Table<ProfessionalCover> ProfessionalCovers { get { return GetTable<ProfessionalCover>(); } }
    public Table<PetType> PetTypes { get { return GetTable<PetType>(); } }
    public Table<Breed> Breeds { get { return GetTable<Breed>(); } }
    public Table<Pet> Pets { get { return GetTable<Pet>(); } }
    public Table<ProfessionalReview> ProfessionalReviews { get { return GetTable<ProfessionalReview>(); } }
}

[Table(Name = "Accounts")]
public class Account
{
    /// <summary>
    /// IsDbGenerated: the database assigns id on insert and LINQ to SQL reads it back after
    /// SubmitChanges; the same holds for every id in this file.
    /// </summary>
    [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int id { get; set; }
    [Column] public string email { get; set; }
    [Column] public string password { get; set; }
    [Column] public string firstname { get; set; }
    [Column] public string lastname { get; set; }
    [Column] public string phone { get; set; }
    [Column] public bool provider { get; set; }
    /// <summary>
    /// Plain bool maps a non-null column; the two notify flags are bool?, so null stays distinct
    /// from false.
    /// </summary>
    [Column] public bool? notifyemail { get; set; }
    [Column] public bool? notifysms { get; set; }

    /// <summary>
    /// Loads lazily: the Professional row is queried on the first read of Professional, not
    /// together with the account.
    /// </summary>
    private EntityRef<Professional> _Professional;
    /// <summary>
    /// Matches the Professional whose accountid equals this id, e.g. account 5 gets the
    /// professional row with accountid 5; without IsForeignKey, Account is the parent side.
    /// </summary>
    [Association(Storage = "_Professional", ThisKey = "id", OtherKey = "accountid")]
    public Professional Professional { get { return _Professional.Entity; } set { _Professional.Entity = value; } }
}

[Table(Name = "users")]
public class user
{
    [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int id { get; set; }
    [Column] public string email { get; set; }
    [Column] public string password { get; set; }
    [Column] public string type { get; set; }
    [Column] public DateTime? close_date { get; set; }
}

[Table(Name = "Professionals")]
public class Professional
{
    [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int id { get; set; }
    [Column] public int accountid { get; set; }
    [Column] public string name { get; set; }
    [Column] public string firstname { get; set; }
    [Column] public string lastname { get; set; }
    [Column] public string email { get; set; }
    [Column] public string address1 { get; set; }
    [Column] public string address2 { get; set; }
    [Column] public string calendarurl { get; set; }
    /// <summary>
    /// UpdateCheck.Never keeps the image out of the concurrency check, so an update compares only
    /// the other columns, and a changed image in the database raises no conflict.
    /// </summary>
    [Column(UpdateCheck = UpdateCheck.Never)] public Binary image { get; set; }

    /// <summary>
    /// Created with the object, so the getter never returns null; the setter copies the given items
    /// into this set with Assign instead of replacing it, which keeps the set that the context
    /// tracks.
    /// </summary>
    private EntitySet<AvailableTime> _AvailableTimes = new EntitySet<AvailableTime>();
    /// <summary>
    /// Holds every AvailableTime whose professionalid equals this professional's id.
    /// </summary>
    [Association(Storage = "_AvailableTimes", ThisKey = "id", OtherKey = "professionalid")]
    public EntitySet<AvailableTime> AvailableTimes { get { return _AvailableTimes; } set { _AvailableTimes.Assign(value); } }

    private EntitySet<ProfessionalField> _ProfessionalFields = new EntitySet<ProfessionalField>();
    [Association(Storage = "_ProfessionalFields", ThisKey = "id", OtherKey = "professionalid")]
    public EntitySet<ProfessionalField> ProfessionalFields { get { return _ProfessionalFields; } set { _ProfessionalFields.Assign(value); } }
}

[Table(Name = "AvailableTimes")]
public class AvailableTime
{
    [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int id { get; set; }
    [Column] public int professionalid { get; set; }
    [Column] public string eventid { get; set; }
    [Column] public DateTime start { get; set; }
    [Column] public DateTime finish { get; set; }
    [Column] public bool locked { get; set; }
}

[Table(Name = "Appointments")]
public class Appointment
{
    [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int id { get; set; }
    [Column] public int accountid { get; set; }
    [Column] public int professionalid { get; set; }
    [Column] public DateTime start { get; set; }
    [Column] public DateTime finish { get; set; }
    [Column] public bool? newclient { get; set; }
    [Column] public string reason { get; set; }
    [Column] public string petType { get; set; }
    [Column] public string specialInstruction { get; set; }

    private EntityRef<Account> _Account;
    /// <summary>
    /// IsForeignKey marks Appointment as the child: accountid holds the key of the Account row it
    /// belongs to.
    /// </summary>
    [Association(Storage = "_Account", ThisKey = "accountid", OtherKey = "id", IsForeignKey = true)]
    public Account Account { get { return _Account.Entity; } set { _Account.Entity = value; } }

    private EntityRef<Professional> _Professional;
    [Association(Storage = "_Professional", ThisKey = "professionalid", OtherKey = "id", IsForeignKey = true)]
    public Professional Professional { get { return _Professional.Entity; } set { _Professional.Entity = value; } }

    /// <summary>
    /// AppReasons and ProfessionalReviews collect the rows whose appid equals this appointment's
    /// id.
    /// </summary>
    private EntitySet<AppReason> _AppReasons = new EntitySet<AppReason>();
    [Association(Storage = "_AppReasons", ThisKey = "id", OtherKey = "appid")]
    public EntitySet<AppReason> AppReasons { get { return _AppReasons; } set { _AppReasons.Assign(value); } }

    private EntitySet<ProfessionalReview> _ProfessionalReviews = new EntitySet<ProfessionalReview>();
    [Association(Storage = "_ProfessionalReviews", ThisKey = "id", OtherKey = "appid")]
    public EntitySet<ProfessionalReview> ProfessionalReviews { get { return _ProfessionalReviews; } set { _ProfessionalReviews.Assign(value); } }
}

[Table(Name = "AppReasons")]
public class AppReason
{
    [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int id { get; set; }
    /// <summary>
    /// Each row joins one appointment (appid) to one VisitReason (reasonid); an appointment with
    /// three reasons has three rows.
    /// </summary>
    [Column] public int appid { get; set; }
    [Column] public int reasonid { get; set; }

    private EntityRef<VisitReason> _VisitReason;
    [Association(Storage = "_VisitReason", ThisKey = "reasonid", OtherKey = "id", IsForeignKey = true)]
    public VisitReason VisitReason { get { return _VisitReason.Entity; } set { _VisitReason.Entity = value; } }
}

[Table(Name = "VisitReasons")]
public class VisitReason
{
    [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int id { get; set; }
    [Column] public string name { get; set; }
}

[Table(Name = "TypeFields")]
public class TypeField
{
    [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int id { get; set; }
    [Column] public string name { get; set; }
}

[Table(Name = "ProfessionalFields")]
public class ProfessionalField
{
    [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int id { get; set; }
    [Column] public int professionalid { get; set; }
    /// <summary>
    /// typefieldid picks the TypeField row whose name labels this field; contents and image hold
    /// its value for one professional.
    /// </summary>
    [Column] public int typefieldid { get; set; }
    [Column] public string contents { get; set; }
    [Column(UpdateCheck = UpdateCheck.Never)] public Binary image { get; set; }

    private EntityRef<TypeField> _TypeField;
    [Association(Storage = "_TypeField", ThisKey = "typefieldid", OtherKey = "id", IsForeignKey = true)]
    public TypeField TypeField { get { return _TypeField.Entity; } set { _TypeField.Entity = value; } }
}

[Table(Name = "PracticeImages")]
public class PracticeImage
{
    [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int id { get; set; }
    /// <summary>
    /// Keyed by accountid, unlike the other image tables, which use professionalid.
    /// </summary>
    [Column] public int accountid { get; set; }
    [Column(UpdateCheck = UpdateCheck.Never)] public Binary image { get; set; }
}

[Table(Name = "ProfessionalImages")]
public class ProfessionalImage
{
    [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int id { get; set; }
    [Column] public int professionalid { get; set; }
    [Column] public string imageURL { get; set; }
    [Column] public string thumbnailURL { get; set; }
    [Column] public DateTime occurred { get; set; }
}

[Table(Name = "HappyCustomersImages")]
public class HappyCustomersImage
{
    [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int id { get; set; }
    [Column] public int professionalid { get; set; }
    [Column] public string imageURL { get; set; }
    [Column] public string thumbnailURL { get; set; }
    [Column] public DateTime occurred { get; set; }
}

[Table(Name = "ProfessionalCovers")]
public class ProfessionalCover
{
    [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int id { get; set; }
    [Column] public int professionalid { get; set; }
    [Column] public string imageURL { get; set; }
    [Column] public DateTime occurred { get; set; }
}

[Table(Name = "PetTypes")]
public class PetType
{
    [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int id { get; set; }
    [Column] public string pettype { get; set; }
}

[Table(Name = "Breeds")]
public class Breed
{
    [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int id { get; set; }
    [Column] public string breedname { get; set; }
}

[Table(Name = "Pets")]
public class Pet
{
    [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int id { get; set; }
    [Column] public int userid { get; set; }
    /// <summary>
    /// PetType loads the PetTypes row whose id equals pettypeid.
    /// </summary>
    [Column] public int pettypeid { get; set; }
    [Column] public string petname { get; set; }
    [Column] public string gender { get; set; }
    /// <summary>
    /// dob and spayed are strings, so nothing here parses or checks their format.
    /// </summary>
    [Column] public string dob { get; set; }
    [Column] public double? weight { get; set; }
    /// <summary>
    /// May be null, and no association to Breed is declared, so a breed must be looked up by this
    /// id separately.
    /// </summary>
    [Column] public int? breedid { get; set; }
    [Column] public string immunizations { get; set; }
    [Column] public string spayed { get; set; }
    [Column] public string note { get; set; }

    private EntityRef<PetType> _PetType;
    [Association(Storage = "_PetType", ThisKey = "pettypeid", OtherKey = "id", IsForeignKey = true)]
    public PetType PetType { get { return _PetType.Entity; } set { _PetType.Entity = value; } }
}

[Table(Name = "ProfessionalReviews")]
public class ProfessionalReview
{
    [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int id { get; set; }
    /// <summary>
    /// Only id and appid are mapped: a review is tied to its appointment, and through it to the
    /// professional.
    /// </summary>
    [Column] public int appid { get; set; }
}
