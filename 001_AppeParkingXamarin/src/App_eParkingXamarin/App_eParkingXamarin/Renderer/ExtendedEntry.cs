/*
 * An Entry with a boolean isRequired flag stored in a bindable property, so bindings and styles
 * can set it; it defaults to false.
 */
using Xamarin.Forms;

namespace App_eParkingXamarin.Renderer
{
    public class ExtendedEntry : Entry
    {
        public static readonly BindableProperty required = BindableProperty.Create(nameof(isRequired), typeof(bool), typeof(ExtendedEntry), false);

        public bool isRequired
        {
            get => (bool)GetValue(required);
            set => SetValue(required, value);
        }
    }
}
