// Stand-in for the charting host's script base classes (NinjaTrader.NinjaScript and
// NinjaTrader.Gui.NinjaScript): the life cycle, licence call, bars, series, plots, draw objects
// and child indicators that src/ uses. The host itself is not rebuilt. See ../shared/HOST.md.
using System;
using System.Collections.Generic;
using System.Linq;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using Brush = System.Windows.Media.Brush;

namespace NinjaTrader.NinjaScript
{
	/// <summary>
	/// There are five states only: unlike NinjaTrader, there is no Active, Transition or Realtime
	/// state, so a script run here never leaves history before Terminated.
	/// </summary>
	public enum State { SetDefaults, Configure, DataLoaded, Historical, Terminated }

	public enum Calculate { OnBarClose, OnEachTick, OnPriceChange }

	public enum PlotStyle { Line, Dot, PriceBox, TriangleUp }

	[AttributeUsage(AttributeTargets.Property)]
	public class NinjaScriptPropertyAttribute : Attribute
	{
	}

	public interface ISeries<T>
	{
		T this[int barsAgo] { get; }
		T GetValueAt(int index);
		int Count { get; }
	}

	/// <summary>
	/// One value per bar of the owner's primary series; [barsAgo] counts back from the owner's
	/// current bar, and a negative barsAgo reaches a bar ahead. An unset value reads as default(T).
	/// </summary>
	public class Series<T> : ISeries<T>
	{
		private readonly NinjaScriptBase owner;
		private readonly List<T> values = new List<T>();

		public Series(NinjaScriptBase owner) { this.owner = owner; }

		public T this[int barsAgo]
		{
			get { return GetValueAt(owner.CurrentBars[0] - barsAgo); }
			set
			{
				int index = owner.CurrentBars[0] - barsAgo;
				while (values.Count <= index)
					values.Add(default(T));
				values[index] = value;
			}
		}

		public T GetValueAt(int index) { return index >= 0 && index < values.Count ? values[index] : default(T); }

		public int Count { get { return owner.BarsArray != null ? owner.BarsArray[0].Count : values.Count; } }
	}

	/// <summary>A value of every bar of one loaded series, read at the script's current bar of it.</summary>
	internal class BarSeries<T> : ISeries<T>
	{
		private readonly NinjaScriptBase owner;
		private readonly int series;
		private readonly Func<Bars, int, T> read;

		public BarSeries(NinjaScriptBase owner, int series, Func<Bars, int, T> read)
		{
			this.owner = owner;
			this.series = series;
			this.read = read;
		}

		public T this[int barsAgo] { get { return GetValueAt(owner.CurrentBars[series] - barsAgo); } }
		public T GetValueAt(int index) { return read(owner.BarsArray[series], index); }
		public int Count { get { return owner.BarsArray[series].Count; } }
	}

	/// <summary>The input a child indicator was given, read at the child's own current bar.</summary>
	internal class InputSeries : ISeries<double>
	{
		private readonly NinjaScriptBase owner;
		internal readonly ISeries<double> Source;

		public InputSeries(NinjaScriptBase owner, ISeries<double> source)
		{
			this.owner = owner;
			Source = source;
		}

		public double this[int barsAgo] { get { return Source.GetValueAt(owner.CurrentBars[0] - barsAgo); } }
		public double GetValueAt(int index) { return Source.GetValueAt(index); }
		public int Count { get { return Source.Count; } }
	}

	public abstract class NinjaScriptBase
	{
		private Plot[] plots = new Plot[0];
		private Series<double>[] values = new Series<double>[0];
		private Series<Brush>[] plotBrushes = new Series<Brush>[0];
		private InputSeries input;
		private bool isChild, updating;
		internal readonly List<int> AddedMinutes = new List<int>();

		/// <summary>C# has run the derived class's field initializers by now; an object initializer runs after.</summary>
		protected NinjaScriptBase()
		{
			BarsRequiredToPlot = 20;
			Lines = new Line[0];
			BarBrushes = new Series<Brush>(this);
			DrawObjects = new Dictionary<string, DrawingTools.DrawingTool>();
			NinjaScripts = new List<NinjaScriptBase>();
			State = State.SetDefaults;
			OnStateChange();
		}

		#region Settings
		public State State { get; private set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public Calculate Calculate { get; set; }
		public bool IsOverlay { get; set; }
		public bool DisplayInDataBox { get; set; }
		public bool DrawOnPricePanel { get; set; }
		public bool DrawHorizontalGridLines { get; set; }
		public bool DrawVerticalGridLines { get; set; }
		public bool PaintPriceMarkers { get; set; }
		public ScaleJustification ScaleJustification { get; set; }
		public bool IsSuspendedWhileInactive { get; set; }
		public bool IsAutoScale { get; set; }
		public bool ArePlotsConfigurable { get; set; }
		public bool IsDataSeriesRequired { get; set; }
		public int Displacement { get; set; }
		public int BarsRequiredToPlot { get; set; }
		public int ZOrder { get; private set; }
		public double MinValue { get; set; }
		public double MaxValue { get; set; }
		public NinjaScriptBase Parent { get; set; }
		public List<NinjaScriptBase> NinjaScripts { get; private set; }

		/// <summary>The licence server's refusal, or null.</summary>
		public string LicenseError { get; private set; }

		public void SetZOrder(int zOrder) { ZOrder = zOrder; }

		protected void VendorLicense(string vendor, string module, string url, string email, Func<bool> callback = null)
		{
			LicenseError = NinjaTrader.Core.LicenseServer.Ask(vendor, module, email);
		}

		/// <summary>
		/// Every value is taken as a minute count and the period type is ignored, while NinjaTrader
		/// adds a series of the given period type.
		/// </summary>
		protected void AddDataSeries(BarsPeriodType barsPeriodType, int value) { AddedMinutes.Add(value); }
		#endregion

		#region Bars
		public Bars[] BarsArray { get; private set; }
		public int[] CurrentBars { get; private set; }
		public int BarsInProgress { get; private set; }
		public bool IsFirstTickOfBar { get; private set; }
		public Bars Bars { get { return BarsArray[0]; } }
		public BarsPeriod BarsPeriod { get { return Bars.BarsPeriod; } }
		public int CurrentBar { get { return CurrentBars[BarsInProgress]; } }
		public double TickSize { get { return Bars.TickSize; } }

		public ISeries<double>[] Opens { get; private set; }
		public ISeries<double>[] Highs { get; private set; }
		public ISeries<double>[] Lows { get; private set; }
		public ISeries<double>[] Closes { get; private set; }
		public ISeries<double>[] Volumes { get; private set; }
		public ISeries<DateTime>[] Times { get; private set; }
		public ISeries<double> Open { get { return Opens[BarsInProgress]; } }
		public ISeries<double> High { get { return Highs[BarsInProgress]; } }
		public ISeries<double> Low { get { return Lows[BarsInProgress]; } }
		public ISeries<double> Close { get { return Closes[BarsInProgress]; } }
		public ISeries<double> Volume { get { return Volumes[BarsInProgress]; } }
		public ISeries<DateTime> Time { get { return Times[BarsInProgress]; } }

		/// <summary>The primary close series unless the script was given another input.</summary>
		public ISeries<double> Input { get { return input != null ? input : Closes != null ? Closes[0] : null; } }
		#endregion

		#region Plots and drawing
		public Plot[] Plots { get { return plots; } }
		public Series<double>[] Values { get { Update(); return values; } }
		public Series<double> Value { get { return Values[0]; } }
		public Series<Brush>[] PlotBrushes { get { return plotBrushes; } }
		public Line[] Lines { get; private set; }
		public Series<Brush> BarBrushes { get; private set; }
		public Dictionary<string, DrawingTools.DrawingTool> DrawObjects { get; private set; }

		public Brush BarBrush
		{
			get { return BarBrushes[0]; }
			set { BarBrushes[0] = value; }
		}

		protected void AddPlot(Brush brush, string name) { AddPlot(new Stroke(brush, 1), PlotStyle.Line, name); }

		protected void AddPlot(Stroke stroke, PlotStyle plotStyle, string name)
		{
			plots = plots.Append(new Plot(stroke, plotStyle, name)).ToArray();
			values = values.Append(new Series<double>(this)).ToArray();
			plotBrushes = plotBrushes.Append(new Series<Brush>(this)).ToArray();
		}

		protected void AddLine(Stroke stroke, double value, string name) { Lines = Lines.Append(new Line(stroke, value, name)).ToArray(); }

		public bool IsRising(ISeries<double> series) { return CurrentBar > 0 && series[0] > series[1]; }
		public bool IsFalling(ISeries<double> series) { return CurrentBar > 0 && series[0] < series[1]; }

		public void RemoveDrawObject(string tag) { DrawObjects.Remove(tag); }
		#endregion

		#region Render pass
		public ChartBars ChartBars { get; private set; }
		public ChartControl ChartControl { get; private set; }
		public ChartPanel ChartPanel { get; private set; }
		public ChartScale ChartScale { get; private set; }

		/// <summary>No Direct2D device here, so the render target stays null.</summary>
		public SharpDX.Direct2D1.RenderTarget RenderTarget { get { return null; } }

		public virtual void OnCalculateMinMax() { }
		public virtual void OnRenderTargetChanged() { }
		protected virtual void OnRender(ChartControl chartControl, ChartScale chartScale) { }
		/// <summary>
		/// The raw number is printed in the invariant culture, while NinjaTrader's default formats
		/// the price to the instrument's tick size.
		/// </summary>
		public virtual string FormatPriceMarker(double price) { return price.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endregion

		protected virtual void OnStateChange() { }
		protected virtual void OnBarUpdate() { }

		#region Run by the stand-in chart
		/// <summary>Moves the script, and the helper scripts it holds, to the next state.</summary>
		internal void SetState(State state)
		{
			State = state;
			OnStateChange();
			foreach (NinjaScriptBase helper in NinjaScripts)
				if (helper.Parent == this)
					helper.SetState(state);
		}

		/// <summary>A helper script in NinjaScripts shares its parent's bars and current bar.</summary>
		internal void Load(Bars[] barsArray, int[] currentBars)
		{
			BarsArray = barsArray;
			CurrentBars = currentBars;
			Opens = MakeSeries((bars, index) => bars.GetOpen(index));
			Highs = MakeSeries((bars, index) => bars.GetHigh(index));
			Lows = MakeSeries((bars, index) => bars.GetLow(index));
			Closes = MakeSeries((bars, index) => bars.GetClose(index));
			Volumes = MakeSeries((bars, index) => bars.GetVolume(index));
			Times = MakeSeries((bars, index) => bars.GetTime(index));
			foreach (NinjaScriptBase helper in NinjaScripts)
				if (helper.Parent == this)
					helper.Load(barsArray, currentBars);
		}

		private ISeries<T>[] MakeSeries<T>(Func<Bars, int, T> read)
		{
			return Enumerable.Range(0, BarsArray.Length).Select(series => (ISeries<T>)new BarSeries<T>(this, series, read)).ToArray();
		}

		internal void ProcessBar(int barsInProgress)
		{
			BarsInProgress = barsInProgress;
			// Each bar runs once and always counts as a first tick, so the Calculate setting has
			// no effect here, unlike NinjaTrader, where OnEachTick and OnPriceChange call
			// OnBarUpdate within a forming real-time bar.
			IsFirstTickOfBar = true;
			OnBarUpdate();
		}

		internal void Render()
		{
			ChartBars = new ChartBars { FromIndex = 0, ToIndex = Bars.Count - 1 };
			ChartControl = new ChartControl();
			ChartPanel = new ChartPanel();
			ChartScale = new ChartScale();
			// OnRender is never called in this stub, while NinjaTrader calls it each time the
			// chart is drawn.
			OnCalculateMinMax();
		}
		#endregion

		#region Child indicators
		/// <summary>
		/// Gives the new indicator the input and the caller's bars, records the caller as its parent,
		/// brings it to the caller's state and appends it to the cache.
		/// </summary>
		protected T CacheIndicator<T>(T indicator, ISeries<double> input, ref T[] cache) where T : NinjaScriptBase
		{
			indicator.Parent = this;
			indicator.isChild = true;
			indicator.input = new InputSeries(indicator, input);
			if (BarsArray != null)
				indicator.Load(BarsArray, Enumerable.Repeat(-1, BarsArray.Length).ToArray());
			if (indicator.LicenseError == null)
				for (State state = State.Configure; state <= State && state <= State.Historical; state++)
					indicator.SetState(state);
			cache = (cache ?? new T[0]).Append(indicator).ToArray();
			return indicator;
		}

		public bool EqualsInput(ISeries<double> other) { return input != null && input.Source == other; }

		/// <summary>Runs OnBarUpdate for each bar not processed yet, up to the parent's current bar.</summary>
		internal void Update()
		{
			if (!isChild || updating || LicenseError != null || State < State.Historical || Parent.CurrentBars == null)
				return;
			updating = true;
			try
			{
				while (CurrentBars[0] < Parent.CurrentBars[0])
				{
					CurrentBars[0]++;
					for (int series = 1; series < CurrentBars.Length; series++)
						CurrentBars[series] = Parent.CurrentBars[series];
					ProcessBar(0);
				}
			}
			finally
			{
				updating = false;
			}
		}
		#endregion
	}

	public class MarketAnalyzerColumnBase : NinjaScriptBase
	{
	}
}

namespace NinjaTrader.Gui.NinjaScript
{
	using NinjaTrader.NinjaScript;

	/// <summary>An indicator is a series: reading it first brings it up to its parent's current bar.</summary>
	public class IndicatorRenderBase : NinjaScriptBase, ISeries<double>
	{
		public double this[int barsAgo] { get { return Values[0][barsAgo]; } }
		public double GetValueAt(int index) { return Values[0].GetValueAt(index); }
		public int Count { get { return Values[0].Count; } }
	}

	/// <summary>
	/// This is empty here, unlike NinjaTrader's strategy base, which provides order methods such as
	/// EnterLong.
	/// </summary>
	public class StrategyRenderBase : NinjaScriptBase
	{
	}
}
