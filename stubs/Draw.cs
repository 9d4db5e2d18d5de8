// Stand-in for the charting host's drawing tools (NinjaTrader.NinjaScript.DrawingTools): each
// Draw call keeps what it was given in the owner's DrawObjects under its tag. See ../shared/HOST.md.
using System;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Tools;
using System.Windows;
using Brush = System.Windows.Media.Brush;

namespace NinjaTrader.NinjaScript.DrawingTools
{
	public abstract class DrawingTool
	{
		public string Tag { get; internal set; }
	}

	public class PriceLevel : DrawingTool
	{
	}

	public class Line : DrawingTool
	{
		public bool IsAutoScale { get; set; }
		public DateTime StartTime { get; set; }
		public double StartY { get; set; }
		public DateTime EndTime { get; set; }
		public double EndY { get; set; }
		public Stroke Stroke { get; set; }
	}

	public class HorizontalLine : DrawingTool
	{
		public double Y { get; set; }
		public Stroke Stroke { get; set; }
		public bool DrawOnPricePanel { get; set; }
	}

	public class Region : DrawingTool
	{
		public int StartBar { get; set; }
		public int EndBar { get; set; }
		public ISeries<double> Series1 { get; set; }
		public ISeries<double> Series2 { get; set; }
		public Brush OutlineBrush { get; set; }
		public Brush AreaBrush { get; set; }
		public int AreaOpacity { get; set; }
		public int Displacement { get; set; }
	}

	public class RegionHighlightX : DrawingTool
	{
		public DateTime StartTime { get; set; }
		public DateTime EndTime { get; set; }
		public Brush OutlineBrush { get; set; }
		public Brush AreaBrush { get; set; }
		public int AreaOpacity { get; set; }
	}

	public class Text : DrawingTool
	{
		public bool IsAutoScale { get; set; }
		public string DisplayText { get; set; }
		public int BarIndex { get; set; }
		public double Y { get; set; }
		public int YPixelOffset { get; set; }
		public Brush TextBrush { get; set; }
		public SimpleFont Font { get; set; }
		public TextAlignment Alignment { get; set; }
		public Brush OutlineBrush { get; set; }
		public Brush AreaBrush { get; set; }
		public int AreaOpacity { get; set; }
	}

	/// <summary>The same tag replaces the object; bars-ago become bar indices at draw time.</summary>
	public static class Draw
	{
		/// <summary>
		/// This only stores the object in owner.DrawObjects under its tag and returns it; nothing
		/// is rendered, unlike NinjaTrader, whose drawing tools appear on the chart. Region and
		/// Text keep bar indices computed from CurrentBar at the moment of the call.
		/// </summary>
		private static T Add<T>(NinjaScriptBase owner, string tag, T tool) where T : DrawingTool
		{
			tool.Tag = tag;
			owner.DrawObjects[tag] = tool;
			return tool;
		}

		public static Line Line(NinjaScriptBase owner, string tag, bool isAutoScale, DateTime startTime, double startY, DateTime endTime, double endY, Brush brush, DashStyleHelper dashStyle, int width)
		{
			return Add(owner, tag, new Line { IsAutoScale = isAutoScale, StartTime = startTime, StartY = startY, EndTime = endTime, EndY = endY, Stroke = new Stroke(brush, dashStyle, width) });
		}

		public static HorizontalLine HorizontalLine(NinjaScriptBase owner, string tag, double y, Brush brush, DashStyleHelper dashStyle, int width, bool drawOnPricePanel)
		{
			return Add(owner, tag, new HorizontalLine { Y = y, Stroke = new Stroke(brush, dashStyle, width), DrawOnPricePanel = drawOnPricePanel });
		}

		public static Region Region(NinjaScriptBase owner, string tag, int startBarsAgo, int endBarsAgo, ISeries<double> series1, ISeries<double> series2, Brush outlineBrush, Brush areaBrush, int areaOpacity, int displacement)
		{
			return Add(owner, tag, new Region { StartBar = owner.CurrentBar - startBarsAgo, EndBar = owner.CurrentBar - endBarsAgo, Series1 = series1, Series2 = series2,
				OutlineBrush = outlineBrush, AreaBrush = areaBrush, AreaOpacity = areaOpacity, Displacement = displacement });
		}

		public static RegionHighlightX RegionHighlightX(NinjaScriptBase owner, string tag, DateTime startTime, DateTime endTime, Brush brush, Brush areaBrush, int areaOpacity)
		{
			return Add(owner, tag, new RegionHighlightX { StartTime = startTime, EndTime = endTime, OutlineBrush = brush, AreaBrush = areaBrush, AreaOpacity = areaOpacity });
		}

		public static Text Text(NinjaScriptBase owner, string tag, bool isAutoScale, string text, int barsAgo, double y, int yPixelOffset, Brush textBrush, SimpleFont font, TextAlignment alignment, Brush outlineBrush, Brush areaBrush, int areaOpacity)
		{
			return Add(owner, tag, new Text { IsAutoScale = isAutoScale, DisplayText = text, BarIndex = owner.CurrentBar - barsAgo, Y = y, YPixelOffset = yPixelOffset,
				TextBrush = textBrush, Font = font, Alignment = alignment, OutlineBrush = outlineBrush, AreaBrush = areaBrush, AreaOpacity = areaOpacity });
		}
	}
}
