/*
 * A Picker that carries an Image name in a bindable property, empty by default; this class stores
 * the value but draws nothing with it.
 */
using Xamarin.Forms;

namespace App_eParkingXamarin.Renderer
{
    public class PickerBorder : Picker
    {
        public static readonly BindableProperty ImageProperty = BindableProperty.Create(nameof(Image), typeof(string), typeof(PickerBorder), string.Empty);

        public string Image
        {
            get => (string)GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }
    }
}
