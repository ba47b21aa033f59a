/*
 * Code-behind for a modal information page. The constructor builds the XAML-defined controls,
 * turns on iOS safe-area padding, widens the continue button on tablets and fills the about label
 * with fixed text. The button's handler is the page's own way to close it, since the hardware back
 * button is swallowed.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.Xaml;
using iOSSpecific = Xamarin.Forms.PlatformConfiguration.iOSSpecific;


namespace Atest1
{
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class About : ContentPage
{
    public About()
    {
        // This must run first so that continue2 and AboutText exist before the lines below touch
        // them.
        InitializeComponent();

        // Keeps content clear of the iOS status bar and screen notches. Other platforms ignore
        // this setting.
        iOSSpecific.Page.SetUseSafeArea(On<iOS>(), true);

        if(Device.Idiom == TargetIdiom.Tablet)
        {
            // Only tablets get this fixed width. On phones, the button keeps the sizing from the
            // XAML.
            continue2.WidthRequest = 400;
        }
        AboutText.Text = "Designed by experienced biomedical knowledge experts:\r\n•\tOur team includes tenured scientists from one of the most rigorous fields where data is often validated prior to publication. One of us even developed a validation tool.\r\n•\tCollectively, we've published extensively in peer-reviewed scientific journals, including esteemed publications such as Nature.\r\n•\tOur credentials extend to securing numerous research grants.\r\n•\tBeyond research, we're educators at a university, specializing in scientific methods and their rigor, and scientific writing.\r\n•\tOur commitment to science and its rigor is further reflected in our extensive peer-review contributions for both national funding agencies and premier academic journals.\n\nPlease note, while the app is an initiative under Brightfield Labs Inc, a nonprofit organization, it operates independently of the university with which we're affiliated. The university has no association or involvement with the app.\n\nThis app is offered free of charge and contains no ads, underscoring our dedication to unbiased information dissemination. Furthermore, the app’s development was self-funded and is also devoid of external influences from governments, corporations, industries, or institutions. These measures reinforce one of the app’s core messages about the influence of profit-driven motives and potential conflicts of interest on content. The first version of this app, v1.0, was published on 2/5/24.\n\n";
    }
    
    async void continue2_Clicked(System.Object sender, System.EventArgs e)
    {
        // Removes the topmost modal page, which returns the user to whatever page is beneath it.
        await Navigation.PopModalAsync();
    }

    protected override bool OnBackButtonPressed()
    {
          
          // Returning true marks the back press as handled, so the hardware back button does not
          // close the page.
          return true;      
    } 
}
}
