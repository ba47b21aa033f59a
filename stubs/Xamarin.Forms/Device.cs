// Stands in for Xamarin.Forms.Device: the stand-in is a phone; named font sizes come from a fixed table;
// the main thread is whatever thread calls (work sent to it runs at once); feature flags are ignored.
using System;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public static class Device
    {
        public static TargetIdiom Idiom { get; internal set; } = TargetIdiom.Phone;

        public static double GetNamedSize(NamedSize size, Type targetElementType)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                default: return 14;
            }
        }

        /// <summary>
        /// The action runs before this returns, unlike Xamarin.Forms, which queues it.
        /// </summary>
        public static void BeginInvokeOnMainThread(Action action) => action();

        public static Task InvokeOnMainThreadAsync(Action action)
        {
            action();
            return Task.CompletedTask;
        }

        public static void SetFlags(string[] flags) { }
    }
}
