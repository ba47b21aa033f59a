// Stands in for Xamarin.Forms.ResourceDictionary: the keyed resources (styles, colours) of a page or of
// the application, looked up by {StaticResource} and by the app's code.
using System.Collections;
using System.Collections.Generic;

namespace Xamarin.Forms
{
    public class ResourceDictionary : IEnumerable<KeyValuePair<string, object>>
    {
        readonly Dictionary<string, object> items = new Dictionary<string, object>();

        public object this[string key]
        {
            get
            {
                if (items.TryGetValue(key, out var value))
                    return value;
                throw new KeyNotFoundException($"The resource '{key}' is not present in the dictionary.");
            }
            set => items[key] = value;
        }

        public void Add(string key, object value) => items.Add(key, value);

        // A style without a key applies to every element of its target type.
        public void Add(Style implicitStyle) => items[implicitStyle.TargetType.FullName] = implicitStyle;

        public bool TryGetValue(string key, out object value) => items.TryGetValue(key, out value);

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
