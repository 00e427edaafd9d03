// Stand-in for Xamarin.Forms' Android platform: Forms.Init sets up the real Xamarin.Forms core
// (platform services, ExportRenderer and Dependency registration) and renderers are made from the registrar.
using System;
using System.ComponentModel;
using System.Reflection;
using Android.Content;
using Android.OS;
using Android.Widget;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target) { }
    }

    public static class Forms
    {
        public static Context Context { get; private set; }

        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            Device.PlatformServices = DispatchProxy.Create<IPlatformServices, PlatformServices>();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
        }

        // Main-thread work runs at once; what a phone would measure or draw answers its default.
        public class PlatformServices : DispatchProxy
        {
            protected override object Invoke(MethodInfo method, object[] args)
            {
                switch (method.Name)
                {
                    case nameof(IPlatformServices.BeginInvokeOnMainThread):
                        ((Action)args[0])();
                        return null;
                    case nameof(IPlatformServices.GetAssemblies):
                        return AppDomain.CurrentDomain.GetAssemblies();
                    case "get_RuntimePlatform":
                        return Device.Android;
                    default:
                        return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
                }
            }
        }

        class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        public static int TabLayoutResource { get; set; }
        public static int ToolbarResource { get; set; }

        /// <summary>
        /// Nothing is built for the MainPage here, where Xamarin.Forms makes its native views and
        /// shows them in this activity.
        /// </summary>
        protected void LoadApplication(Application application)
        {
            Application.Current = application;
            Console.WriteLine($"{application.GetType().FullName} loaded");
        }
    }

    public interface IVisualElementRenderer : IRegisterable
    {
        void SetElement(VisualElement element);
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    public abstract class ViewRenderer<TElement> : global::Android.Views.View, IVisualElementRenderer where TElement : VisualElement
    {
        protected ViewRenderer(Context context) : base(context) { }

        public TElement Element { get; private set; }
        public EditText Control { get; private set; }

        public void SetElement(VisualElement element)
        {
            var oldElement = Element;
            Element = (TElement)element;
            // Every renderer gets a new EditText as Control before OnElementChanged runs, pickers
            // included; in Xamarin.Forms each concrete renderer makes its own native control.
            Control = new EditText(Context);
            OnElementChanged(new ElementChangedEventArgs<TElement>(oldElement, Element));
            element.PropertyChanged += OnElementPropertyChanged;
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e) { }
        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) { }
    }

    public class EntryRenderer : ViewRenderer<Entry>
    {
        public EntryRenderer(Context context) : base(context) { }
    }

    public class PickerRenderer : ViewRenderer<Picker>
    {
        public PickerRenderer(Context context) : base(context) { }
    }

    public static class Platform
    {
        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            // With no renderer registered for the element this is null and SetElement throws;
            // Xamarin.Forms falls back to a default renderer instead.
            var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, context);
            renderer.SetElement(element);
            return renderer;
        }
    }
}
