// Stands in for Microcharts.BarChart: the settings the app gives its bar charts, kept as a plain
// property bag (nothing is drawn; the host reads Entries to show the bars as text).
using System.Collections.Generic;
using SkiaSharp;

namespace Microcharts
{
    public class BarChart
    {
        public IEnumerable<ChartEntry> Entries { get; set; }
        public SKColor BackgroundColor { get; set; }
        public SKColor LabelColor { get; set; }
        public Orientation LabelOrientation { get; set; }
        public Orientation ValueLabelOrientation { get; set; }
        public float LabelTextSize { get; set; }
        public float MaxValue { get; set; }
        public float MinValue { get; set; }
        public float Margin { get; set; }
    }
}
