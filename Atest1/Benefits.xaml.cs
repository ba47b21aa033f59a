/*
 * A modal page that shows a fixed block of promotional text and a continue button whose handler
 * closes it. The constructor builds the XAML content, turns on the iOS safe area, widens the
 * button on tablets and then fills the text label. The hardware back button is overridden so that
 * pressing it leaves the page open.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace Atest1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Benefits : ContentPage
    {

        /// <summary>
        /// Pops the topmost modal page, which is this page when it was opened with PushModalAsync.
        /// Because it is an async void event handler, any exception from the pop is not returned to
        /// the caller.
        /// </summary>
        private async void continue2_Clicked(object sender, System.EventArgs e)
        {
            await Navigation.PopModalAsync();
        }
        
        // block back navigation from here
        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so Android's hardware back button
            // does nothing here and the continue button's handler is what dismisses the page.
            return true;
        }

       
        

        public Benefits()
        {

            // Must run first, because the named elements continue2 and BenefitsText are assigned
            // from the XAML here; touching them earlier would throw a null reference.
            InitializeComponent();
            // Insets the page content away from the iOS notch and home indicator; this
            // platform-specific setting has no effect on other platforms.
            this.On<Xamarin.Forms.PlatformConfiguration.iOS>().SetUseSafeArea(true);
            // Phones keep the button width defined in the XAML; only tablets take the wider size
            // below.
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                // A width request of 400 device-independent units gives the button a fixed width
                // on the larger tablet screen.
                continue2.WidthRequest = 400;
            }
           

            // Paragraphs are separated by \n\n, and list lines end in \r\n with a tab after each
            // bullet or number for indentation. The final empty string adds nothing to the text.
            BenefitsText.Text = "Tired of fake news and manipulation? Want to spot the truth? Advance: Life Training is here to help!\n\n" +

                "Our freedoms and security are stressed by deliberate misinformation. Be part of the solution by learning how reliable facts are discovered before these facts get twisted by bias.\n\n" +

                "You can only spot misinformation if you know:\r\n•\tWhat good information looks like\r\n•\tHow misinformation tricks your brain\r\nOur app teaches both; there is no other app like this out there!\n\n" +
                "Make a difference today and try the app now!\n\n" +
               "Avoiding misinformation with your improved critical thinking skills can boost your health, finances, and relationships — and lower your stress too! Don't fall behind – Advance today and protect your freedom!\n\n" +
                "Through fun quizzes, you'll learn:\r\n" +

               "•\tHow to compare different information sources \r\n" +
               "•\tHow humans invented ways to generated reliable facts\r\n" +
               "•\tHow biases, motivations, and conflicts of interest can hurt information reliability\r\n" +
               "•\tHow the human brain reacts to information\r\n" +
               "•\tHow instincts can be exploited by others\n\n" +
               "You'll discover fascinating insights through our deep comparisons of your typical information sources like talk show hosts, social media, journalists, scientists, the media, politicians, and the judicial system.\n\n" +

                "AMAZING POTENTIAL BENEFITS\r\n" +
                "1.\tProtect yourself and your freedom by recognizing how others try to manipulate you.\r\n" +
                "2.\tSave time and protect your security by avoiding conspiracy theories and fake news.\r\n" +
                "3.\tMake better life decisions by finding good sources and understanding the facts.\r\n" +
                "4.\tBetter choices can improve your health, finances, work, and relationships.\r\n" +
                "5.\tReduce societal divisions by believing in more reliable facts instead of incorrect ones.\r\n" +
                "6.\tEducate yourself to avoid depending on censorship and manipulation.\r\n" +
                "7.\tReduce the chance of being tricked by artificial intelligence (AI) tools.\r\n" +
                "8.\tImprove your critical thinking, analysis, and research skills.\r\n" +
                "9.\tGain an advantage by understanding biases and motivations in yourself and others.\r\n" +
                "10.\tHandle stress from ads, media, news, social media, and politicians competing for your attention.\r\n" +
                "11.\tHelp solve problems by making sure your communication is based on evidence and honesty.\r\n" +
                "12.\tAdapt by learning how substances and stress affect your brain's decisions.\r\n" +
                "13.\tLearn how the world works, both the good and the bad.\r\n" +
                "14.\tGet more immediate benefits for life decisions compared to other brain training apps.\n\n" +

                "AWESOME FEATURES\r\n" +
                "•\tLearn by doing! Our fun quizzes help you remember better than just reading or watching videos.\r\n" +
                "•\tThere's no other app like this! Get the full picture with quizzes in four key areas:\r\n" +
                "  1. Which information sources can you trust, and why?\r\n" +
                "  2. What makes information more trustworthy?\r\n" +
                "  3. Who shows bias and why? \r\n" +
                "  4. How does your brain influence decisions?\r\n" +
                "•\tChoose your challenge: Easy, Medium, or Hard levels available!\r\n" +
                "•\tGet instant feedback and level up your skills!\r\n" +
                "•\tCurious? Tap on resources to see where our facts come from. We're all about being open!\r\n" +
                "•\tKeep score and see how you improve. Share your progress if you want!\r\n" +

                "•\tTrack your info stress: See how learning helps you worry less about fake news and manipulation!\r\n"+
              ""; 
        }
    }
};
