// Stands in for Microcharts.ChartEntry: one bar of a chart, a plain property bag (no drawing).
using SkiaSharp;

namespace Microcharts
{
    public class ChartEntry
    {
        public ChartEntry(float value)
        {
            Value = value;
        }

        public float Value { get; }
        public string Label { get; set; }
        public string ValueLabel { get; set; }
        public SKColor Color { get; set; }
        public SKColor ValueLabelColor { get; set; }
    }
}
