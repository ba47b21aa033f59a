/*
 * Fills four category elements and a button on a startup page with text from static App values and
 * with styles from application resources. Pressing continue replaces the app's whole main page
 * with a navigation page rooted at PageThree, and the hardware back button is swallowed meanwhile.
 */
using System;
using Atest1;

using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using System.Runtime.CompilerServices;

namespace Atest1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PageTwo : ContentPage
    {


        public PageTwo()
        {
            InitializeComponent();
            // Insets content on iOS so it clears the status bar and screen edges.
            On<iOS>().SetUseSafeArea(true);
            this.category1.Text = App.Category1;
            this.category1.Style = (Style)Xamarin.Forms.Application.Current.Resources["SCategory1"];
            this.category2.Text = App.Category2;
            this.category2.Style = (Style)Xamarin.Forms.Application.Current.Resources["SCategory2"];
            this.category3.Text = App.Category3;
            this.category3.Style = (Style)Xamarin.Forms.Application.Current.Resources["SCategory3"];
            this.category4.Text = App.Category4;
            this.category4.Style = (Style)Xamarin.Forms.Application.Current.Resources["SCategory4"];
            this.advance1.Text = App.Tapbutton;

            if (Device.Idiom == TargetIdiom.Tablet)
            {
                    // Only tablets get this fixed width; other idioms keep the width set in XAML.
                    this.advance1.WidthRequest = 400;
            }

        }
        void Continue2_Clicked(object sender, EventArgs e)

        {
            category1 = category2 = category3 = category4 = null;
            // Replacing MainPage, rather than pushing, leaves no back entry to this page.
            Xamarin.Forms.Application.Current.MainPage = new Xamarin.Forms.NavigationPage(new PageThree());


        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the press as handled, so back neither leaves nor closes the
            // page.
            return true;
        }


    }
}
