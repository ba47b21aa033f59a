/*
 * Checks that a fresh start opens the home page with its title, the guide button and the theme
 * switch.
 */
using Xunit;

namespace Atest1.Tests
{
    public class StartTests : AppTest
    {
        [Fact]
        public void A_new_app_shows_the_home_page()
        {
            Start();

            Assert.IsType<MainPage>(Visible);
            Assert.Contains("Advance", Shown);
            Assert.Contains("[continue1] Intro & Guide", Shown);
            Assert.Contains("[them1] Switch to light mode", Shown);
        }
    }
}
