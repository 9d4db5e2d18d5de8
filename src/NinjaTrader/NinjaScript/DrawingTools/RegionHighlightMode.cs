/*
 * Internal enum with two values, Time and Price, for drawing tools.
 */
namespace NinjaTrader.NinjaScript.DrawingTools
{
    internal enum RegionHighlightMode
    {
        Time,
        Price
    }
}
