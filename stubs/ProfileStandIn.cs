// Stand-in for the SQL Server profile provider: keeps the profiles in the site's database (tables
// Profiles and ProfileData of schema.sql). Mono's SqliteProfileProvider can't save a profile over a
// SQLite file: it updates the activity dates over a second connection while its own transaction
// holds the database's write lock, and fails after the busy timeout.
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Web.Profile;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public class ProfileStandIn : ProfileProvider
    {
        private string connectionString;

        public override string ApplicationName { get; set; }

        public override void Initialize(string name, NameValueCollection config)
        {
            connectionString = ConfigurationManager.ConnectionStrings[config["connectionStringName"]].ConnectionString;
            // A missing applicationName becomes "/" here; SqlProfileProvider defaults to the
            // application's virtual path instead.
            ApplicationName = config["applicationName"] ?? "/";
            base.Initialize(name, config);
        }

        private static SqliteCommand Command(SqliteConnection connection, string sql, params object[] args)
        {
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < args.Length; i++) command.Parameters.AddWithValue("@p" + i, args[i]);
            return command;
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection properties)
        {
            SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in properties)
            {
                if (property.SerializeAs == SettingsSerializeAs.ProviderSpecific)
                    property.SerializeAs = property.PropertyType.IsPrimitive || property.PropertyType == typeof(string) ? SettingsSerializeAs.String : SettingsSerializeAs.Xml;
                values.Add(new SettingsPropertyValue(property));
            }
            using (SqliteConnection connection = new SqliteConnection(connectionString))
            {
                connection.Open();
                SqliteDataReader reader = Command(connection, "SELECT d.Name, d.ValueString FROM ProfileData d JOIN Profiles p ON d.Profile = p.pId WHERE p.Username = @p0 AND p.ApplicationName = @p1",
                    context["UserName"], ApplicationName).ExecuteReader();
                while (reader.Read())
                {
                    SettingsPropertyValue value = values[reader.GetString(0)];
                    if (value == null || reader.IsDBNull(1)) continue;
                    // Only the string form is read back here; SqlProfileProvider also stores and
                    // restores binary-serialized values.
                    value.SerializedValue = reader.GetString(1);
                    value.Deserialized = false;
                }
                reader.Close();
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection values)
        {
            using (SqliteConnection connection = new SqliteConnection(connectionString))
            {
                connection.Open();
                SqliteTransaction transaction = connection.BeginTransaction();
                object id = Command(connection, "SELECT CAST(pId AS TEXT) FROM Profiles WHERE Username = @p0 AND ApplicationName = @p1", context["UserName"], ApplicationName).ExecuteScalar();
                if (id == null)
                {
                    id = Guid.NewGuid().ToString();
                    Command(connection, "INSERT INTO Profiles (pId, Username, ApplicationName, IsAnonymous, LastActivityDate, LastUpdatedDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p4)",
                        id, context["UserName"], ApplicationName, !(bool)context["IsAuthenticated"], DateTime.Now).ExecuteNonQuery();
                }
                Command(connection, "UPDATE Profiles SET LastActivityDate = @p1, LastUpdatedDate = @p1 WHERE pId = @p0", id, DateTime.Now).ExecuteNonQuery();
                foreach (SettingsPropertyValue value in values)
                {
                    if (!value.IsDirty) continue;
                    Command(connection, "DELETE FROM ProfileData WHERE Profile = @p0 AND Name = @p1", id, value.Name).ExecuteNonQuery();
                    Command(connection, "INSERT INTO ProfileData (pId, Profile, Name, ValueString) VALUES (@p0, @p1, @p2, @p3)", Guid.NewGuid().ToString(), id, value.Name, value.SerializedValue).ExecuteNonQuery();
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Each of these management methods throws NotSupportedException in this stub, whereas
        /// SqlProfileProvider deletes, counts, lists and searches stored profiles.
        /// </summary>
        public override int DeleteProfiles(ProfileInfoCollection profiles) { throw new NotSupportedException(); }
        public override int DeleteProfiles(string[] usernames) { throw new NotSupportedException(); }
        public override int DeleteInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate) { throw new NotSupportedException(); }
        public override int GetNumberOfInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate) { throw new NotSupportedException(); }
        public override ProfileInfoCollection GetAllProfiles(ProfileAuthenticationOption authenticationOption, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override ProfileInfoCollection GetAllInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override ProfileInfoCollection FindProfilesByUserName(ProfileAuthenticationOption authenticationOption, string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override ProfileInfoCollection FindInactiveProfilesByUserName(ProfileAuthenticationOption authenticationOption, string usernameToMatch, DateTime userInactiveSinceDate, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
    }
}
