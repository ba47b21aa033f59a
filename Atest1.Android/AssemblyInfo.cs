// The Android head's effect registration: the platform finds an effect by "<ResolutionGroupName>.<ExportEffect
// name>", so "Atest1.BorderlessEntryEffect" names BorderlessEntryEffect, which it then attaches to an Entry.
using Xamarin.Forms;

[assembly: ResolutionGroupName("Atest1")]
[assembly: ExportEffect(typeof(Atest1.Droid.Effects.BorderlessEntryEffect), nameof(Atest1.Droid.Effects.BorderlessEntryEffect))]
