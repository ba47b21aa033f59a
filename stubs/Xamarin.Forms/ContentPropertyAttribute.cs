// Stands in for Xamarin.Forms.ContentPropertyAttribute: names the property that an element's XAML
// content (or a markup extension's positional argument) goes to.
using System;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
