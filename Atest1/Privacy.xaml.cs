/*
 * Shows a fixed privacy policy as a page that the user leaves with a single button. The
 * constructor builds the page from its XAML, keeps content out of the iOS notch and status bar
 * areas, widens the button on tablets and fills the policy label. The button's click handler pops
 * the modal stack, and the hardware back button is swallowed, so that button is the page's way to
 * dismiss itself.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace Atest1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Privacy : ContentPage
    {
        public Privacy()
        {
            // Builds the XAML tree and assigns the named elements, so continue2 and PrivacyText
            // stay null until this call; the lines below depend on it running first.
            InitializeComponent();
            // Platform-specific call that pads the page to the iOS safe area so text isn't hidden
            // under the notch or home indicator; other platforms ignore it.
            this.On<iOS>().SetUseSafeArea(true);
            // Only tablets get the wider button; phones keep whatever width the XAML gives it.
            if (Device.Idiom==TargetIdiom.Tablet)
            {
                // WidthRequest is in device-independent units and is a request, so the layout can
                // still shrink the button if the container is narrower than 400.
                continue2.WidthRequest = 400;
            }

            // The policy is one verbatim string, so its blank lines and line breaks are kept and
            // become the paragraph spacing in the label; any edit to the wording or update note
            // must be made here in code.
            PrivacyText.Text =
                @"We respect your privacy and are committed to protecting it through our compliance with this privacy policy (“Policy”). This Policy describes the types of information we may collect from you or that you may provide (“Personal Information”) on the brightpath.example website (“Website”) and the “Advance: Life training” mobile application (“Mobile Application”), along with our practices for collecting, using, maintaining, protecting, and disclosing that Personal Information. It also outlines the choices available to you regarding our use of your Personal Information and how you can access and update it.

This Policy is a legally binding agreement between you (“User”, “you” or “your”) and Brightpath Learning Inc. (“Brightpath Learning”, “we”, “us” or “our”). If you are entering into this Policy on behalf of a business or other legal entity, you represent that you have the authority to bind such entity to this Policy, in which case the terms “User”, “you” or “your” shall refer to such entity. If you do not have such authority, or if you do not agree with the terms of this Policy, you must not accept this Policy and may not use the Website or Application. By accessing and using the Website or Mobile Application, you acknowledge that you have read, understood, and agree to be bound by the terms of this Policy. This Policy does not apply to the practices of companies that we do not own or control, or to individuals that we do not employ or manage.

COLLECTION OF INFORMATION

Our top priority is the security of customer data, and we adhere to a no logs policy. We process only minimal user data, strictly to the extent necessary to maintain the Website and Mobile Application. Information collected automatically is used solely to identify potential cases of abuse and compile statistical information regarding Website and Mobile Application traffic and usage. This statistical information is not aggregated in a manner that would identify any specific user of the system. The Mobile Application does not require the creation of an account for access and, as such, does not collect any personally identifiable information. The Advance app contains no ads, ensuring there is neither tailored advertising nor any advertising of any kind. The Mobile Application retains only the quiz scores and, if provided, the user's self-reported quantitative assessment metrics reflecting their perceived impact and learning from the quiz content. Users have the option to withhold entering self-assessment metrics. All retained data, including quiz and any self-reported metrics, are stored exclusively on the user's device, are not transmitted to us or any third parties, and may be deleted at the user's discretion. If users opt to share their quiz scores from the App on social media or other platforms using the Share button, they assume the risk associated with such sharing. While the App does not allow sharing of self-assessment metrics via the Share button, users who share this information through screen captures also do so at their own risk. 

LINKS TO OTHER RESOURCES

The Mobile App contains hyperlinks to third-party websites or other resources that are not owned or controlled by us. Please be aware that we are not responsible for the privacy practices of such other resources or third parties. We encourage you to be aware when you leave the Mobile App and to read the privacy statements of each and every resource that may collect Personal Information.

CALIFORNIA PRIVACY RIGHTS

Under the California Consumer Privacy Act (“CCPA”), California residents are granted specific rights regarding their Personal Information. If you are a California resident, this section is applicable to you. However, since our Mobile App does not collect any Personal Information, there are no personal data to disclose, access, or delete in accordance with the CCPA. 

CHANGES AND AMENDMENTS

We reserve the right to modify this Policy or its terms relating to the Website and Mobile App at any time, at our discretion. When we do, we will update the “last modified” date at the bottom of this page and provide a notification within the Mobile App and on the Website. Additionally, should you have provided us with your contact information when emailing us with questions or feedback, we may choose to notify you of any changes through other methods as well.

A revised version of this Policy will become effective immediately upon the posting of the updated Policy, unless otherwise noted. Your continued use of the Website and Mobile App after the effective date of the revised Policy will constitute your acceptance of those changes.

ACCEPTANCE OF THIS POLICY

You acknowledge that you have read this Policy and consent to all its terms and conditions. By using the Mobile App, you agree to be bound by this Policy. If you do not agree to the terms of this Policy, you are not authorized to use the Mobile App.

CONTACTING US

Should you have any questions, concerns, or complaints regarding this Policy or if you wish to exercise your rights, please contact us at: 

support@brightpath.example

This document was last updated on December 18, 2023

";
        }

        /// <summary>
        /// Wired to the button in XAML; async void is the shape event handlers need, so the caller
        /// does not wait for the pop to finish.
        /// </summary>
        async void continue2_Clicked(System.Object sender, System.EventArgs e)
        {
            // Removes the top page of the modal stack, which is this page only if it was shown
            // with PushModalAsync; pushed normally, this would pop a different modal page or none.
            await Navigation.PopModalAsync();
        }
        /// <summary>
        /// Called for the hardware or software back button on platforms that have one, not for the
        /// button on this page.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            // Returning true reports the press as handled, so the system does not pop the page and
            // the user has to use the button instead.
            return true;
        }
    }
}
