// Stands in for Xamarin.Forms.OnIdiom<T>: a value per device kind, read as the phone's value
// (or the tablet's when Device.Idiom says Tablet).
namespace Xamarin.Forms
{
    public class OnIdiom<T>
    {
        public T Phone { get; set; }
        public T Tablet { get; set; }

        public static implicit operator T(OnIdiom<T> onIdiom) => Device.Idiom == TargetIdiom.Tablet ? onIdiom.Tablet : onIdiom.Phone;
    }
}
