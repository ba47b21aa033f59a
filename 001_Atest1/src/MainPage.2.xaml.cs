using Xamarin.Forms;

namespace Atest1
{
    public partial class MainPage : ContentPage
    {
    }
}
