// Stands in for Xamarin.Forms.TapGestureRecognizer: a tap on the view or span it is attached to raises
// Tapped; SendTapped(sender) is how the host delivers that tap.
using System;

namespace Xamarin.Forms
{
    public interface IGestureRecognizer
    {
    }

    public class TapGestureRecognizer : Element, IGestureRecognizer
    {
        public event EventHandler Tapped;

        public void SendTapped(object sender) => Tapped?.Invoke(sender, EventArgs.Empty);
    }
}
