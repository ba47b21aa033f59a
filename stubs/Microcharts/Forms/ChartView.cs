// Stands in for Microcharts.Forms.ChartView: the Xamarin.Forms view that shows a chart. Here it only
// holds the chart (a bindable Chart property); nothing is drawn. The app only gives it BarCharts.
using Xamarin.Forms;

namespace Microcharts.Forms
{
    public class ChartView : View
    {
        public static readonly BindableProperty ChartProperty =
            BindableProperty.Create(nameof(Chart), typeof(BarChart), typeof(ChartView));

        public BarChart Chart
        {
            get => (BarChart)GetValue(ChartProperty);
            set => SetValue(ChartProperty, value);
        }
    }
}
