// Stands in for Mono.Android's Android.Widget.EditText: the native control behind a Xamarin.Forms Entry,
// which BorderlessEntryEffect casts its Control to. It adds nothing to View here.
namespace Android.Widget
{
    public class EditText : Android.Views.View
    {
    }
}
