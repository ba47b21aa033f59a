// Stands in for Xamarin.Forms.Picker: a list of items (from ItemsSource or Items) and the selected index;
// a change of the index raises SelectedIndexChanged.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Xamarin.Forms
{
    public class Picker : View
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(Picker));
        public static readonly BindableProperty TitleColorProperty = BindableProperty.Create(nameof(TitleColor), typeof(Color), typeof(Picker));
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(Picker));

        IList itemsSource;
        int selectedIndex = -1;

        public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
        public Color TitleColor { get => (Color)GetValue(TitleColorProperty); set => SetValue(TitleColorProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }

        /// <summary>
        /// A plain list that can be changed while ItemsSource is set; Xamarin.Forms throws
        /// InvalidOperationException in that case.
        /// </summary>
        public IList<string> Items { get; } = new List<string>();

        public IList ItemsSource
        {
            get => itemsSource;
            set
            {
                itemsSource = value;
                Items.Clear();
                if (value != null)
                    foreach (var item in value)
                        Items.Add(item?.ToString());
                SelectedIndex = Math.Min(SelectedIndex, Items.Count - 1);
            }
        }

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                var index = Math.Max(-1, Math.Min(value, Items.Count - 1));
                if (index == selectedIndex)
                    return;
                selectedIndex = index;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler SelectedIndexChanged;
    }
}
