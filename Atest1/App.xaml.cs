using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Atest1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
    }
}
