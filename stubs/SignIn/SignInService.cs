// Stand-in for the sign-in platforms the game logs in with (Facebook, Google Play, TelroLio): nobody is signed in until a test or the host signs a user in.
using System.Collections.Generic;

namespace SignIn
{
    public static class SignInService
    {
        static readonly Dictionary<string, KeyValuePair<string, string>> signedIn = new Dictionary<string, KeyValuePair<string, string>>();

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
    }
}
