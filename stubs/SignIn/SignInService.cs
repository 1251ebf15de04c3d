// Stand-in for the sign-in platforms the game logs in with (Facebook, Google Play, TelroLio): nobody is signed in and no account exists until a test, the host or the player's own registration makes one.
using System.Collections.Generic;

namespace SignIn
{
    public static class SignInService
    {
        static readonly Dictionary<string, KeyValuePair<string, string>> signedIn = new Dictionary<string, KeyValuePair<string, string>>();
        static readonly Dictionary<string, string> passwords = new Dictionary<string, string>();
        static int nextToken;

        public static void SignIn(string platform, string user, string token)
        {
            signedIn[platform] = new KeyValuePair<string, string>(user, token);
        }

        public static void SignOut(string platform)
        {
            signedIn.Remove(platform);
        }

        // The user signed in on the platform, or null.
        public static string User(string platform)
        {
            KeyValuePair<string, string> account;
            return signedIn.TryGetValue(platform, out account) ? account.Key : null;
        }

        // The signed-in user's access token, or null.
        public static string Token(string platform)
        {
            KeyValuePair<string, string> account;
            return signedIn.TryGetValue(platform, out account) ? account.Value : null;
        }

        // A client token for a game that gives its client credentials; null when any is missing.
        public static string ClientToken(string clientId, string clientSecret, string grantType)
        {
            return string.IsNullOrEmpty(clientId) || string.IsNullOrEmpty(clientSecret) || string.IsNullOrEmpty(grantType) ? null : "client-token-" + (++nextToken);
        }

        // Creates an account, checking the fields as the account service does: 0 when made, 1 with
        // the messages of the invalid fields, 2 when the name is taken.
        public static int Register(string platform, string user, string password, string firstName, string lastName, string email, out string[] messages)
        {
            List<string> errors = new List<string>();
            if (string.IsNullOrEmpty(user)) errors.Add("Username cannot be empty");
            if (string.IsNullOrEmpty(password)) errors.Add("Password cannot be empty");
            else if (password.Length < 6) errors.Add("The Password must be at least 6 characters long.");
            if (string.IsNullOrEmpty(firstName)) errors.Add("FirstName cannot be empty");
            if (string.IsNullOrEmpty(lastName)) errors.Add("LastName cannot be empty");
            if (string.IsNullOrEmpty(email)) errors.Add("Email cannot be empty");
            else if (email.IndexOf('@') <= 0 || email.IndexOf('@') == email.Length - 1) errors.Add("Email is not valid");
            messages = errors.Count > 0 ? errors.ToArray() : null;
            if (messages != null) return 1;
            string key = platform + "/" + user;
            if (passwords.ContainsKey(key)) return 2;
            passwords[key] = password;
            return 0;
        }

        // Signs the account in when the password is its own.
        public static bool Authenticate(string platform, string user, string password)
        {
            string known;
            if (!passwords.TryGetValue(platform + "/" + user, out known) || known != password) return false;
            SignIn(platform, user, platform + "-token-" + (++nextToken));
            return true;
        }
    }
}
