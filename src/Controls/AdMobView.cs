/*
 * A Xamarin.Forms view with no drawing logic of its own that only carries an ad unit id string,
 * which defaults to empty and binds one way.
 */
using Xamarin.Forms;

namespace TestesAprendizadoBD.Controls
{
    public class AdMobView : View
    {
        public static readonly BindableProperty AdUnitIdProperty =
        BindableProperty.Create("AdUnitId", typeof(string), typeof(AdMobView), string.Empty, BindingMode.OneWay);

        public string AdUnitId
        {
            // Reads through the bindable property so that bound values are returned.
            get { return (string)GetValue(AdUnitIdProperty); }
            set { SetValue(AdUnitIdProperty, value);  }
        }

        public AdMobView()
        {
            
        }
    }
}
