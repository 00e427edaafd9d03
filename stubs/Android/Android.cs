// Stand-in for the Android platform (Mono.Android and the AndroidX pieces the app calls) on a machine
// with no device: called members only, plus the host's launch entry (Activity.Launch).
using System;
using System.Linq;
using System.Reflection;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    public class Activity : Content.Context
    {
        public Views.Window Window { get; } = new Views.Window();
        public int Theme { get; private set; }
        public bool IsFinishing { get; private set; }

        // The host's launch entry: makes the app's MainLauncher activity and brings it up as Android does.
        public static Activity Launch(Assembly app)
        {
            var type = app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            var activity = (Activity)System.Activator.CreateInstance(type);
            activity.OnCreate(null);
            activity.OnStart();
            activity.OnResume();
            return activity;
        }

        public void SetTheme(int resid) => Theme = resid;
        public void Finish() => IsFinishing = true;
        /// <summary>
        /// These are empty here, and nothing checks that overrides call them; Android throws
        /// SuperNotCalledException when an override of OnCreate, OnStart or OnResume skips the base
        /// call.
        /// </summary>
        protected virtual void OnCreate(OS.Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        public virtual void OnBackPressed() => Finish();
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Content.Intent data) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Content.PM.Permission[] grantResults) { }
    }
}

namespace Android.Content
{
    public class Context
    {
        Res.Resources resources;

        // Resources on the device's configuration, as the app's own Resource tables name them.
        public virtual Res.Resources Resources => resources ??= new Res.Resources(GetType().Assembly, Res.Resources.System.Configuration);
        public string PackageName => GetType().Assembly.GetName().Name;

        public Context CreateConfigurationContext(Res.Configuration overrideConfiguration) =>
            new Context { resources = new Res.Resources(GetType().Assembly, overrideConfiguration) };
    }

    public class Intent { }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Orientation = 128, ScreenSize = 1024 }

    public enum Permission { Granted = 0, Denied = -1 }
}

namespace Android.Content.Res
{
    public class Configuration
    {
        // 0 until set, as on Android; SetToDefaults gives the default scale 1.
        public float FontScale { get; set; }
        public void SetToDefaults() => FontScale = 1f;
    }

    public class Resources
    {
        readonly Assembly app;

        public Resources(Assembly app, Configuration configuration)
        {
            this.app = app;
            Configuration = configuration;
        }

        // The device's own: its font scale is the user's setting.
        public static Resources System { get; } = new Resources(null, new Configuration { FontScale = 1f });

        public Configuration Configuration { get; }

        // The app's generated constant Resource.<DefType>.<name>, 0 when there is none.
        public int GetIdentifier(string name, string defType, string defPackage) =>
            (int?)Table(defType)?.GetField(name)?.GetRawConstantValue() ?? 0;

        // No image is decoded here: a drawable of the app is a bitmap of one pixel.
        internal Drawable GetDrawable(int id) =>
            Table("drawable")?.GetFields().Any(f => (int)f.GetRawConstantValue() == id) == true
                ? new BitmapDrawable(this, new Bitmap(1, 1))
                : throw new NotFoundException($"Resource ID #0x{id:x}");

        Type Table(string type) =>
            app?.GetTypes().FirstOrDefault(t => t.DeclaringType?.Name == "Resource" && t.Name.Equals(type, StringComparison.OrdinalIgnoreCase));

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }
}

namespace Android.OS
{
    public class Bundle { }
}

namespace Android.Views
{
    public enum WindowFeatures { ActionBar = 8 }

    [Flags]
    public enum GravityFlags { Right = 5 }

    public class Window
    {
        /// <summary>
        /// Always true here; on Android the answer says whether the feature is supported, and the
        /// call throws once content has been added.
        /// </summary>
        public bool RequestFeature(WindowFeatures featureId) => true;
    }

    public class View
    {
        public View(Content.Context context) => Context = context;
        public Content.Context Context { get; }
        public Content.Res.Resources Resources => Context.Resources;
        public Drawable Background { get; set; }
        public void SetBackgroundDrawable(Drawable d) => Background = d;
    }
}

namespace Android.Widget
{
    public class EditText : Views.View
    {
        public EditText(Content.Context context) : base(context) { }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;
        public Color(int argb) => this.argb = argb;
        public static Color Transparent => new Color(0);
        public static explicit operator int(Color color) => color.argb;
    }

    public class Paint
    {
        Style style;
        public Color Color { get; set; }
        /// <summary>
        /// A new Paint gives null here, where Android's default style is Fill.
        /// </summary>
        public Style GetStyle() => style;
        public void SetStyle(Style style) => this.style = style;

        public sealed class Style
        {
            public static readonly Style Stroke = new Style();
        }
    }

    public class Bitmap
    {
        internal Bitmap(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }
        /// <summary>
        /// Only the size is kept here: the result is a blank bitmap, where Android copies and
        /// scales the source's pixels.
        /// </summary>
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) => new Bitmap(dstWidth, dstHeight);
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable { }

    public class GradientDrawable : Drawable
    {
        public int Color { get; private set; }
        public void SetColor(int argb) => Color = argb;
    }

    public class ShapeDrawable : Drawable
    {
        public Paint Paint { get; } = new Paint();
        public int[] Padding { get; private set; }
        public void SetPadding(int left, int top, int right, int bottom) => Padding = new[] { left, top, right, bottom };
    }

    public class LayerDrawable : Drawable
    {
        public LayerDrawable(Drawable[] layers) => Layers = layers;
        public Drawable[] Layers { get; }

        // Insets only move a layer when it is drawn, and nothing is drawn here.
        public void SetLayerInset(int index, int l, int t, int r, int b) { }
    }

    public class BitmapDrawable : Drawable
    {
        /// <summary>
        /// The Resources argument is ignored here; Android uses it to set the drawable's target
        /// density.
        /// </summary>
        public BitmapDrawable(Content.Res.Resources res, Bitmap bitmap) => Bitmap = bitmap;
        public Bitmap Bitmap { get; }
        public Views.GravityFlags Gravity { get; set; }
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        public static Drawable GetDrawable(Android.Content.Context context, int id) => context.Resources.GetDrawable(id);
    }
}

namespace AndroidX.Fragment.App
{
    public class FragmentActivity : Android.App.Activity { }
}
