/*
 * Checks that the Android effect exported as "Atest1.BorderlessEntryEffect" replaces an EditText
 * background with a transparent ColorDrawable on attach and restores the same drawable object on
 * detach. Resolve finds the effect by reflection over the Android head assembly's attributes,
 * joining the resolution group short name to each export id.
 */
using System;
using System.Linq;
using System.Reflection;
using Android.Graphics.Drawables;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Atest1.Tests
{
    public class AndroidEffectTests
    {
        /// <summary>
        /// An empty Drawable subclass gives a distinct instance, so Assert.Same can prove detach
        /// put back this exact object.
        /// </summary>
        class InitialBackground : Drawable
        {
        }

        // What the platform does: find the effect named "<ResolutionGroupName>.<ExportEffect name>" among the
        // Android head's assembly attributes and make one.
        static PlatformEffect Resolve(string name)
        {
            var assembly = typeof(Atest1.Droid.Resource).Assembly;
            var group = assembly.GetCustomAttribute<ResolutionGroupNameAttribute>().ShortName;
            // Single throws when no export, or more than one, matches the joined name, so the test
            // fails rather than picking one.
            var export = assembly.GetCustomAttributes<ExportEffectAttribute>().Single(a => group + "." + a.Id == name);
            return (PlatformEffect)Activator.CreateInstance(export.Type);
        }

        [Fact]
        public void BorderlessEntryEffect_clears_the_background_and_gives_it_back_on_detach()
        {
            var initial = new InitialBackground();
            var editText = new EditText { Background = initial };
            var effect = Resolve("Atest1.BorderlessEntryEffect");

            effect.Attach(editText);
            var cleared = Assert.IsType<ColorDrawable>(editText.Background);
            Assert.Equal(Android.Graphics.Color.Transparent, cleared.Color);

            effect.Detach();
            Assert.Same(initial, editText.Background);
        }
    }
}
