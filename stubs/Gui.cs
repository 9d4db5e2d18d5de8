// Stand-in for the charting host's GUI types (NinjaTrader.Gui, .Tools, .Chart): strokes, plots,
// brush serialization, fonts and the chart window that runs a script. See ../shared/HOST.md.
using System;
using System.Globalization;
using System.Linq;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript;
using Brush = System.Windows.Media.Brush;
using SolidColorBrush = System.Windows.Media.SolidColorBrush;

namespace NinjaTrader.Gui
{
	public enum DashStyleHelper { Solid, Dash, DashDot, DashDotDot, Dot }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class CategoryOrderAttribute : Attribute
	{
		/// <summary>
		/// The category and order are discarded in this stub, while NinjaTrader uses them to order
		/// the property groups in a script's settings grid.
		/// </summary>
		public CategoryOrderAttribute(string category, int order) { }
	}

	public class Stroke
	{
		public Stroke(Brush brush, int width) : this(brush, DashStyleHelper.Solid, width) { }

		public Stroke(Brush brush, DashStyleHelper dashStyleHelper, float width)
		{
			Brush = brush;
			DashStyleHelper = dashStyleHelper;
			Width = width;
			Opacity = 100;
		}

		public Brush Brush { get; set; }
		public DashStyleHelper DashStyleHelper { get; set; }
		public float Width { get; set; }
		/// <summary>0 to 100.</summary>
		public int Opacity { get; set; }
	}

	public class Plot : Stroke
	{
		public Plot(Stroke stroke, PlotStyle plotStyle, string name) : base(stroke.Brush, stroke.DashStyleHelper, stroke.Width)
		{
			PlotStyle = plotStyle;
			Name = name;
		}

		public string Name { get; set; }
		public PlotStyle PlotStyle { get; set; }
		public bool AutoWidth { get; set; }
	}

	public class Line : Stroke
	{
		public Line(Stroke stroke, double value, string name) : base(stroke.Brush, stroke.DashStyleHelper, stroke.Width)
		{
			Value = value;
			Name = name;
		}

		public string Name { get; set; }
		public double Value { get; set; }
	}

	/// <summary>Brushes saved as text: #AARRGGBB, then ;opacity when it is not 1. A name of Brushes reads too.</summary>
	public static class Serialize
	{
		public static string BrushToString(Brush brush)
		{
			SolidColorBrush solid = brush as SolidColorBrush;
			if (solid == null)
				return null;
			return solid.Color + (solid.Opacity == 1 ? "" : ";" + solid.Opacity.ToString("R", CultureInfo.InvariantCulture));
		}

		public static Brush StringToBrush(string text)
		{
			if (string.IsNullOrEmpty(text))
				return null;
			string[] parts = text.Split(';');
			System.Reflection.FieldInfo named = typeof(System.Windows.Media.Brushes).GetField(parts[0]);
			SolidColorBrush brush = named != null
				? (SolidColorBrush)named.GetValue(null)
				: new SolidColorBrush(System.Windows.Media.Color.Parse(parts[0]));
			if (parts.Length > 1)
			{
				brush = (SolidColorBrush)brush.Clone();
				brush.Opacity = double.Parse(parts[1], CultureInfo.InvariantCulture);
			}
			brush.Freeze();
			return brush;
		}
	}

	public static class DxExtensions
	{
		/// <summary>Needs a Direct2D render target, which nothing here creates.</summary>
		public static SharpDX.Direct2D1.Brush ToDxBrush(this Brush brush, SharpDX.Direct2D1.RenderTarget renderTarget)
		{
			System.Windows.Media.Color color = ((SolidColorBrush)brush).Color;
			return new SharpDX.Direct2D1.SolidColorBrush(renderTarget,
				new SharpDX.Mathematics.Interop.RawColor4(color.R / 255f, color.G / 255f, color.B / 255f, (float)(color.A / 255.0 * brush.Opacity)));
		}
	}
}

namespace NinjaTrader.Gui.Custom
{
}

namespace NinjaTrader.Gui.Tools
{
	public class SimpleFont
	{
		public SimpleFont(string family, double size)
		{
			Family = family;
			Size = size;
		}

		public string Family { get; set; }
		public double Size { get; set; }
		public bool Bold { get; set; }

		/// <summary>Needs the DirectWrite factory, which is null here.</summary>
		public SharpDX.DirectWrite.TextFormat ToDirectWriteTextFormat()
		{
			return new SharpDX.DirectWrite.TextFormat(NinjaTrader.Core.Globals.DirectWriteFactory, Family,
				Bold ? SharpDX.DirectWrite.FontWeight.Bold : SharpDX.DirectWrite.FontWeight.Normal, SharpDX.DirectWrite.FontStyle.Normal, (float)Size);
		}
	}
}

namespace NinjaTrader.Gui.Chart
{
	public enum ScaleJustification { Right }

	public class ChartBars
	{
		public int FromIndex { get; set; }
		public int ToIndex { get; set; }
	}

	public class ChartPanel
	{
		public int X { get; set; }
		public int W { get; set; } = 1000;
	}

	public class ChartControl
	{
		public float BarDistance { get; set; } = 10;

		public float GetXByBarIndex(ChartBars chartBars, int barIndex) { return (barIndex - chartBars.FromIndex) * BarDistance; }
	}

	public class ChartScale
	{
		public double PixelsPerUnit { get; set; } = 1;

		/// <summary>
		/// Here y is the negated value times PixelsPerUnit, with no panel height or visible price
		/// range, both of which NinjaTrader's ChartScale uses to place a price inside the panel.
		/// </summary>
		public float GetYByValue(double value) { return (float)(-value * PixelsPerUnit); }
	}

	/// <summary>Stand-in of a chart window: runs a script on its bars as the host does.</summary>
	public class Chart
	{
		private readonly Bars bars;

		public Chart(Bars bars) { this.bars = bars; }

		/// <summary>A script whose licence was refused is not run: the refusal is printed instead.</summary>
		public void Add(NinjaScriptBase script)
		{
			if (script.LicenseError != null)
			{
				Console.WriteLine(script.LicenseError);
				return;
			}
			Run(script);
		}

		/// <summary>The run after the licence check; tests call it.</summary>
		internal void Run(NinjaScriptBase script)
		{
			script.SetState(State.Configure);
			Bars[] all = new[] { bars }.Concat(script.AddedMinutes.Select(minutes => Bars.FromMinuteBars(bars.MinuteBars, minutes))).ToArray();
			script.Load(all, Enumerable.Repeat(-1, all.Length).ToArray());
			script.SetState(State.DataLoaded);
			script.SetState(State.Historical);
			int[] next = new int[all.Length];
			while (true)
			{
				// Time order; at the same time series 0 goes first.
				int series = -1;
				for (int i = 0; i < all.Length; i++)
					if (next[i] < all[i].Count && (series < 0 || all[i].GetTime(next[i]) < all[series].GetTime(next[series])))
						series = i;
				if (series < 0)
					break;
				all[series].CurrentIndex = next[series];
				script.CurrentBars[series] = next[series]++;
				if (script.CurrentBars.All(bar => bar >= 0))
					script.ProcessBar(series);
			}
			script.Render();
			script.SetState(State.Terminated);
		}
	}
}
