/*
 * Wraps Mono's SQLite membership provider, created by reflection in Initialize, which must run
 * before any other member because every member goes through the field it sets. Most calls pass
 * straight through. Counting users on line, resetting passwords, signing in and GetUser by name
 * add their own steps. The latter two share one helper, which opens its own connection from the
 * settings stored at Initialize to write the activity time.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data.Common;
using System.Text.RegularExpressions;
using System.Web.Security;

/// <summary>
/// Membership through Mono's own SQLite provider (App_Data/aspnetdb.sqlite). Every call goes to
/// it, but for three of Mono's faults: its count of users on line unboxes SQLite's 64-bit count as an
/// Int32 and throws, so the count is made here from the users it lists; its reset may give a
/// password that request validation refuses at sign-in, which .NET's generator never gives; and
/// neither its sign-in nor its GetUser(name, true) records the user's activity, as .NET's do, so no
/// user who signs in shows as on line: the activity is recorded here.
/// </summary>
public class ProveedorMembresia : MembershipProvider
{
    /// <summary>
    /// The inner provider that every member forwards to; it stays null until Initialize has run.
    /// </summary>
    private MembershipProvider p;
    /// <summary>
    /// Settings named by connectionStringName, kept only so RegistrarActividad can reach the same
    /// database as the inner provider.
    /// </summary>
    private ConnectionStringSettings cadena;

    public override void Initialize(string name, NameValueCollection config)
    {
        cadena = ConfigurationManager.ConnectionStrings[config["connectionStringName"]];
        // The `true` lets Activator use a non-public constructor.
        p = (MembershipProvider)Activator.CreateInstance(Type.GetType("System.Web.Security.SqliteMembershipProvider, System.Web, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"), true);
        // The inner provider gets the whole configuration, so every setting exposed below is the
        // one it read.
        p.Initialize(name, config);
        // The base gets an empty collection, so it keeps only the name and none of the
        // configuration entries.
        base.Initialize(name, new NameValueCollection());
    }

    public override int GetNumberOfUsersOnline()
    {
        int total;
        int enLinea = 0;
        // Page 0 with size int.MaxValue lists every user in one page, and the total is ignored.
        // With three users last active 5, 20 and 40 minutes ago and a 15-minute window, IsOnline
        // is true for one user, so the result is 1.
        foreach (MembershipUser u in p.GetAllUsers(0, int.MaxValue, out total))
            if (u.IsOnline) enLinea++;
        return enLinea;
    }

    /// <summary>Records now as the user's last activity, on the provider's own file.</summary>
    private void RegistrarActividad(string username)
    {
        // The factory comes from the connection string's own provider name, so the update runs on
        // the inner provider's database.
        using (DbConnection cn = DbProviderFactories.GetFactory(cadena.ProviderName).CreateConnection())
        using (DbCommand cmd = cn.CreateCommand())
        {
            cn.ConnectionString = cadena.ConnectionString;
            // Only the row of the configured application is touched. An unknown username updates
            // no row and raises no error.
            cmd.CommandText = "UPDATE Users SET LastActivityDate = @p0 WHERE Username = @p1 AND ApplicationName = @p2";
            object[] valores = { DateTime.Now, username, p.ApplicationName };
            // Parameter names are built as "@p" plus the index, so the order of valores must match
            // @p0, @p1 and @p2 in the command text.
            for (int i = 0; i < valores.Length; i++)
            {
                DbParameter prm = cmd.CreateParameter();
                prm.ParameterName = "@p" + i;
                prm.Value = valores[i];
                cmd.Parameters.Add(prm);
            }
            cn.Open();
            cmd.ExecuteNonQuery();
        }
    }

    public override string ApplicationName { get { return p.ApplicationName; } set { p.ApplicationName = value; } }
    public override bool EnablePasswordReset { get { return p.EnablePasswordReset; } }
    public override bool EnablePasswordRetrieval { get { return p.EnablePasswordRetrieval; } }
    public override int MaxInvalidPasswordAttempts { get { return p.MaxInvalidPasswordAttempts; } }
    public override int MinRequiredNonAlphanumericCharacters { get { return p.MinRequiredNonAlphanumericCharacters; } }
    public override int MinRequiredPasswordLength { get { return p.MinRequiredPasswordLength; } }
    public override int PasswordAttemptWindow { get { return p.PasswordAttemptWindow; } }
    public override MembershipPasswordFormat PasswordFormat { get { return p.PasswordFormat; } }
    public override string PasswordStrengthRegularExpression { get { return p.PasswordStrengthRegularExpression; } }
    public override bool RequiresQuestionAndAnswer { get { return p.RequiresQuestionAndAnswer; } }
    public override bool RequiresUniqueEmail { get { return p.RequiresUniqueEmail; } }

    public override bool ChangePassword(string username, string oldPassword, string newPassword) { return p.ChangePassword(username, oldPassword, newPassword); }
    public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer) { return p.ChangePasswordQuestionAndAnswer(username, password, newPasswordQuestion, newPasswordAnswer); }
    public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status) { return p.CreateUser(username, password, email, passwordQuestion, passwordAnswer, isApproved, providerUserKey, out status); }
    public override bool DeleteUser(string username, bool deleteAllRelatedData) { return p.DeleteUser(username, deleteAllRelatedData); }
    public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) { return p.FindUsersByEmail(emailToMatch, pageIndex, pageSize, out totalRecords); }
    public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { return p.FindUsersByName(usernameToMatch, pageIndex, pageSize, out totalRecords); }
    public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords) { return p.GetAllUsers(pageIndex, pageSize, out totalRecords); }
    public override string GetPassword(string username, string answer) { return p.GetPassword(username, answer); }
    public override MembershipUser GetUser(string username, bool userIsOnline)
    {
        // The inner provider is always asked with false, and activity is then recorded here. The
        // username stored on the record is used, not the name as passed in. The returned user was
        // read before the update, so it still shows the previous activity time.
        MembershipUser u = p.GetUser(username, false);
        if (u != null && userIsOnline) RegistrarActividad(u.UserName);
        return u;
    }
    /// <summary>
    /// The key overload passes the flag through unchanged, so the inner provider's own handling
    /// applies.
    /// </summary>
    public override MembershipUser GetUser(object providerUserKey, bool userIsOnline) { return p.GetUser(providerUserKey, userIsOnline); }
    public override string GetUserNameByEmail(string email) { return p.GetUserNameByEmail(email); }
    public override string ResetPassword(string username, string answer)
    {
        string clave;
        // Each pass is a real reset, and every rejected password is replaced by the next one. A
        // password is rejected if it contains "<" followed by a letter, "!", "/" or "?", or if it
        // contains "&#". For example, "x<b2" is rejected and the reset is retried, while "x<2" is
        // kept.
        do clave = p.ResetPassword(username, answer);
        while (Regex.IsMatch(clave, "<[a-zA-Z!/?]|&#"));
        return clave;
    }
    public override bool UnlockUser(string userName) { return p.UnlockUser(userName); }
    public override void UpdateUser(MembershipUser user) { p.UpdateUser(user); }
    public override bool ValidateUser(string username, string password)
    {
        // Activity is recorded only after a successful sign-in. A failed attempt leaves the last
        // activity time unchanged.
        if (!p.ValidateUser(username, password)) return false;
        RegistrarActividad(username);
        return true;
    }
}
