#region Using declarations
using System.ComponentModel;
using System.Windows;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
using SharpDX;
#endregion

namespace NinjaTrader.NinjaScript.DrawingTools
{
    /// <summary>
    /// The position of a draw text drawing tool.
    /// </summary>
    /// <seealso cref="Draw"/>
    [TypeConverter("NinjaTrader.Custom.ResourceEnumConverter")]
    public enum TextPosition
    {
        /// <summary>
        /// The text will be located in the bottom left corner of the chart panel and clipped off by its edge.
        /// </summary>
        BottomLeft,
        /// <summary>
        /// The text will be located in the bottom right corner of the chart panel and clipped off by its edge.
        /// </summary>
        BottomRight,
        /// <summary>
        /// The text will be located in the top center of the chart panel and clipped off by its edge.
        /// </summary>
        Center,
        /// <summary>
        /// The text will be located in the top left corner of the chart panel and clipped off by its edge.
        /// </summary>
        TopLeft,
        /// <summary>
        /// The text will be located in the top right corner of the chart panel and clipped off by its edge.
        /// </summary>
        TopRight
    }
}
