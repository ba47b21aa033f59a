// Stands in for Xamarin.Forms.BindableObject: the value store every control of the stand-in keeps its
// properties in. A value read is, in order: the local value, the value of the object's Style, the
// property's default. Theme-aware values (SetAppThemeColor, SetOnAppTheme, {AppThemeBinding}) are kept
// as they are and resolved on every read from Application.Current.RequestedTheme.
using System;
using System.Collections.Generic;

namespace Xamarin.Forms
{
    public class BindableObject
    {
        readonly Dictionary<BindableProperty, object> values = new Dictionary<BindableProperty, object>();
        readonly Dictionary<BindableProperty, string> bindings = new Dictionary<BindableProperty, string>();
        object bindingContext;

        public object BindingContext
        {
            get => bindingContext;
            set
            {
                bindingContext = value;
                foreach (var binding in bindings)
                    ApplyBinding(binding.Key, binding.Value);
            }
        }

        public object GetValue(BindableProperty property)
        {
            if (values.TryGetValue(property, out var value))
                return AppThemeValue.Resolve(value);
            var style = StyleForRead();
            if (style != null && style.TryGetValue(property, out value))
                return AppThemeValue.Resolve(value);
            return property.DefaultValue;
        }

        public void SetValue(BindableProperty property, object value) => values[property] = value;

        // Binds a property to a property of BindingContext (one way, applied when the context is set).
        public void SetBinding(BindableProperty targetProperty, string path)
        {
            bindings[targetProperty] = path;
            ApplyBinding(targetProperty, path);
        }

        void ApplyBinding(BindableProperty property, string path)
        {
            if (bindingContext == null)
                return;
            var source = bindingContext.GetType().GetProperty(path);
            if (source != null)
                SetValue(property, source.GetValue(bindingContext));
        }

        // A light/dark pair read by the current theme.
        public void SetAppThemeColor(BindableProperty targetProperty, Color light, Color dark) =>
            SetValue(targetProperty, new AppThemeValue(light, dark));

        public void SetOnAppTheme<T>(BindableProperty targetProperty, T light, T dark) =>
            SetValue(targetProperty, new AppThemeValue(light, dark));

        // The style whose setters stand under the local values (VisualElement and Span have one).
        internal virtual Style StyleForRead() => null;
    }
}
