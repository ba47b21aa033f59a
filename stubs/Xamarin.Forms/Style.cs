// Stands in for Xamarin.Forms.Style and Setter: a list of property values that an element shows
// unless it has a local value of its own.
using System;
using System.Collections.Generic;

namespace Xamarin.Forms
{
    [ContentProperty("Setters")]
    public sealed class Style
    {
        public Style(Type targetType)
        {
            TargetType = targetType;
        }

        public Type TargetType { get; }
        public IList<Setter> Setters { get; } = new List<Setter>();

        // The setter's value for a property; matched by name, so a Label style also serves a Span.
        internal bool TryGetValue(BindableProperty property, out object value)
        {
            for (int i = Setters.Count - 1; i >= 0; i--)
            {
                var setter = Setters[i];
                if (setter.Property == property || setter.Property?.PropertyName == property.PropertyName)
                {
                    value = setter.Value;
                    return true;
                }
            }
            value = null;
            return false;
        }
    }

    public sealed class Setter
    {
        public BindableProperty Property { get; set; }
        public object Value { get; set; }
    }
}
