// Stand-ins for the Android plug-ins the app starts (popups, dialogs, current activity, languages,
// image loading, the progress HUD, the community toolkit, Xamarin.Essentials): called members only.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        public static Context Context { get; private set; }
        public static void Init(Context context) => Context = context;

        // No popup is open here, so the back press goes on to the handler.
        public static bool SendBackPressed(Action backPressedHandler = null)
        {
            backPressedHandler?.Invoke();
            return false;
        }
    }
}

namespace Acr.UserDialogs
{
    public static class UserDialogs
    {
        public static Activity Activity { get; private set; }
        public static void Init(Activity activity) => Activity = activity;
    }
}

namespace Plugin.CurrentActivity
{
    public class CrossCurrentActivity
    {
        public static CrossCurrentActivity Current { get; } = new CrossCurrentActivity();
        public Activity Activity { get; private set; }
        public void Init(Activity activity, Bundle bundle) => Activity = activity;
    }
}

namespace Plugin.Multilingual
{
    public class CrossMultilingual
    {
        public static CrossMultilingual Current { get; } = new CrossMultilingual();
        public CultureInfo CurrentCultureInfo { get; set; }
    }
}

namespace FFImageLoading.Svg.Forms
{
    public static class SvgCachedImage
    {
        public static void Init() { }
    }
}

namespace FFImageLoading.Forms.Platform
{
    public static class CachedImageRenderer
    {
        public static bool? FastRenderer { get; private set; }
        public static void Init(bool? enableFastRenderer) => FastRenderer = enableFastRenderer;
        public static void InitImageViewHandler() { }
    }
}

namespace AndroidHUD
{
    public enum MaskType { None = 1, Clear, Black }

    public class AndHUD
    {
        public static AndHUD Shared { get; } = new AndHUD();
        public bool IsShowing { get; private set; }
        public string Status { get; private set; }
        public MaskType Mask { get; private set; }

        /// <summary>
        /// Only the status and mask are recorded; the context and progress are ignored and nothing
        /// appears on screen.
        /// </summary>
        public void Show(Context context, string status = null, int progress = -1, MaskType maskType = MaskType.Black)
        {
            IsShowing = true;
            Status = status;
            Mask = maskType;
        }

        public void Dismiss(Context context = null) => IsShowing = false;
    }
}

namespace Xamarin.CommunityToolkit.Helpers
{
    public static class XCT
    {
        public static void Init() { }
    }
}

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Activity CurrentActivity { get; private set; }
        public static void Init(Activity activity, Bundle bundle) => CurrentActivity = activity;

        // Answers permission requests; none is asked for on this host.
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
    }

    // Kept in preferences.json beside the program, so a later start sees them.
    public static class Preferences
    {
        static readonly string file = Path.Combine(AppContext.BaseDirectory, "preferences.json");

        public static string Get(string key, string defaultValue) => Load().TryGetValue(key, out var value) ? value : defaultValue;

        public static void Set(string key, string value)
        {
            var all = Load();
            // A null value is stored as null here, so Get then returns null rather than the
            // default; Xamarin.Essentials removes the key instead.
            all[key] = value;
            File.WriteAllText(file, JsonSerializer.Serialize(all));
        }

        static Dictionary<string, string> Load() =>
            File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
    }
}
