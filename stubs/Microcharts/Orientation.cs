// Stands in for Microcharts.Orientation: the two label orientations the app sets on its bar charts.
namespace Microcharts
{
    public enum Orientation
    {
        Horizontal,
        Vertical,
    }
}
