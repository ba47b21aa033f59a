// Stands in for Xamarin.Forms.Grid with its row and column definitions and the attached Row, Column,
// RowSpan and ColumnSpan of its children (kept on the child, never laid out).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Xamarin.Forms
{
    public class Grid : Layout<View>
    {
        /// <summary>
        /// Nothing is validated here; Xamarin.Forms rejects a negative Row or Column and a span
        /// below 1.
        /// </summary>
        public static readonly BindableProperty RowProperty = BindableProperty.CreateAttached("Row", typeof(int), typeof(Grid), 0);
        public static readonly BindableProperty ColumnProperty = BindableProperty.CreateAttached("Column", typeof(int), typeof(Grid), 0);
        public static readonly BindableProperty RowSpanProperty = BindableProperty.CreateAttached("RowSpan", typeof(int), typeof(Grid), 1);
        public static readonly BindableProperty ColumnSpanProperty = BindableProperty.CreateAttached("ColumnSpan", typeof(int), typeof(Grid), 1);
        public static readonly BindableProperty RowSpacingProperty = BindableProperty.Create(nameof(RowSpacing), typeof(double), typeof(Grid), 6.0);
        public static readonly BindableProperty ColumnSpacingProperty = BindableProperty.Create(nameof(ColumnSpacing), typeof(double), typeof(Grid), 6.0);

        public Grid()
        {
            children = new GridList();
        }

        public new IGridList<View> Children => (GridList)children;
        public RowDefinitionCollection RowDefinitions { get; set; } = new RowDefinitionCollection();
        public ColumnDefinitionCollection ColumnDefinitions { get; set; } = new ColumnDefinitionCollection();
        public double RowSpacing { get => (double)GetValue(RowSpacingProperty); set => SetValue(RowSpacingProperty, value); }
        public double ColumnSpacing { get => (double)GetValue(ColumnSpacingProperty); set => SetValue(ColumnSpacingProperty, value); }

        public static int GetRow(BindableObject bindable) => (int)bindable.GetValue(RowProperty);
        public static int GetColumn(BindableObject bindable) => (int)bindable.GetValue(ColumnProperty);
        public static void SetRow(BindableObject bindable, int value) => bindable.SetValue(RowProperty, value);
        public static void SetColumn(BindableObject bindable, int value) => bindable.SetValue(ColumnProperty, value);
        public static void SetRowSpan(BindableObject bindable, int value) => bindable.SetValue(RowSpanProperty, value);
        public static void SetColumnSpan(BindableObject bindable, int value) => bindable.SetValue(ColumnSpanProperty, value);

        public interface IGridList<T> : IList<T> where T : View
        {
            void Add(View view, int left, int right, int top, int bottom);
        }

        sealed class GridList : Collection<View>, IGridList<View>
        {
            /// <summary>
            /// Checks no bounds, so right &lt;= left or bottom &lt;= top gives a span of 0 or less,
            /// where Xamarin.Forms throws ArgumentOutOfRangeException, as it also does for a
            /// negative left or top. Example: Add(v, 1, 3, 0, 1) puts v in column 1, row 0,
            /// spanning 2 columns and 1 row.
            /// </summary>
            public void Add(View view, int left, int right, int top, int bottom)
            {
                SetColumn(view, left);
                SetRow(view, top);
                SetColumnSpan(view, right - left);
                SetRowSpan(view, bottom - top);
                Add(view);
            }
        }
    }

    public sealed class RowDefinition
    {
        public GridLength Height { get; set; } = GridLength.Star;
    }

    public sealed class ColumnDefinition
    {
        public GridLength Width { get; set; } = GridLength.Star;
    }

    public sealed class RowDefinitionCollection : List<RowDefinition>
    {
    }

    public sealed class ColumnDefinitionCollection : List<ColumnDefinition>
    {
    }

    // Stands in for Xamarin.Forms.TypeConverter: turns a XAML string into a value.
    public abstract class TypeConverter
    {
        public abstract object ConvertFromInvariantString(string value);
    }

    // "*,2*,Auto,40" → one row per length.
    public sealed class RowDefinitionCollectionTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            var rows = new RowDefinitionCollection();
            foreach (var part in value.Split(','))
                rows.Add(new RowDefinition { Height = GridLength.Parse(part) });
            return rows;
        }
    }

    // "*,2*,Auto,40" → one column per length.
    public sealed class ColumnDefinitionCollectionTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            var columns = new ColumnDefinitionCollection();
            foreach (var part in value.Split(','))
                columns.Add(new ColumnDefinition { Width = GridLength.Parse(part) });
            return columns;
        }
    }
}
