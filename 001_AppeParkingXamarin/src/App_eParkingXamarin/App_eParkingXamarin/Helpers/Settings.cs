using Xamarin.Essentials;

namespace App_eParkingXamarin.Helpers
{
    public static class Settings
    {
        // The login of this session, kept in memory only.
        public static string lastEmailSess { get; set; }
        public static string lastPasswordSess { get; set; }

        // The remembered login, kept across starts.
        public static string lastEmail
        {
            get => Preferences.Get(nameof(lastEmail), string.Empty);
            set => Preferences.Set(nameof(lastEmail), value);
        }

        public static string lastPassword
        {
            get => Preferences.Get(nameof(lastPassword), string.Empty);
            set => Preferences.Set(nameof(lastPassword), value);
        }
    }
}
