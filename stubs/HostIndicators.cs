// Stand-in for the charting host's own indicators that src/ calls (NinjaTrader.NinjaScript.Indicators):
// LinReg does its real work; the others are plain classes holding the parameters their factories
// pass. Each has the Indicator part of its generated factory region. See ../shared/HOST.md.
using System;
using NinjaTrader.Data;

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// These enums have no members here, unlike NinjaTrader's, so only their default value 0 can be
	/// passed.
	/// </summary>
	public enum HLCCalculationModeWoodie { }
	public enum CumulativeDeltaType { }
	public enum CumulativeDeltaPeriod { }
	public enum BaseVolumeRange { }
	public enum OpacityDistribution { }
	public enum VWAPResolution { }
	public enum VWAPStandardDeviations { }
	public enum TradeDetectorBaseLargeVolumeOn { }
	public enum TradeDetectorSizeBase { }

	/// <summary>The value at the current bar of the least-squares line through the last Period inputs.</summary>
	public class LinReg : Indicator
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "LinReg";
				IsOverlay = true;
				Period = 14;
				AddPlot(System.Windows.Media.Brushes.Goldenrod, "LinReg");
			}
		}

		protected override void OnBarUpdate()
		{
			// x runs 0 (oldest) to count - 1 (current bar).
			int count = Math.Min(Period, CurrentBar + 1);
			double sumX = 0, sumY = 0, sumXY = 0, sumXX = 0;
			for (int x = 0; x < count; x++)
			{
				double y = Input[count - 1 - x];
				sumX += x;
				sumY += y;
				sumXY += x * y;
				sumXX += x * x;
			}
			double divisor = count * sumXX - sumX * sumX;
			double slope = divisor == 0 ? 0 : (count * sumXY - sumX * sumY) / divisor;
			Value[0] = (sumY - slope * sumX) / count + slope * (count - 1);
		}

		public int Period { get; set; }
	}

	/// <summary>
	/// This class and every one after it in this file has no OnStateChange or OnBarUpdate. It only
	/// holds the factory's parameters and computes and plots nothing, unlike the NinjaTrader
	/// indicator of the same name.
	/// </summary>
	public class WoodiesCCI : Indicator
	{
		public int ChopIndicatorWidth { get; set; }
		public int NeutralBars { get; set; }
		public int Period { get; set; }
		public int PeriodEma { get; set; }
		public int PeriodLinReg { get; set; }
		public int PeriodTurbo { get; set; }
		public int SideWinderLimit0 { get; set; }
		public int SideWinderLimit1 { get; set; }
		public int SideWinderWidth { get; set; }
	}

	public class WoodiesPivots : Indicator
	{
		public HLCCalculationModeWoodie PriorDayHlc { get; set; }
		public int Width { get; set; }
	}

	public class WisemanAlligator : Indicator
	{
		public int JawPeriod { get; set; }
		public int TeethPeriod { get; set; }
		public int LipsPeriod { get; set; }
		public int JawOffset { get; set; }
		public int TeethOffset { get; set; }
		public int LipsOffset { get; set; }
	}

	public class WisemanAwesomeOscillator : Indicator
	{
	}

	public class WisemanFractal : Indicator
	{
		public int Strength { get; set; }
		public int TriangleOffset { get; set; }
	}

	public class OrderFlowCumulativeDelta : Indicator
	{
		public CumulativeDeltaType DeltaType { get; set; }
		public CumulativeDeltaPeriod Period { get; set; }
		public int SizeFilter { get; set; }
	}

	public class OrderFlowMarketDepthMap : Indicator
	{
		public BaseVolumeRange BaseRange { get; set; }
		public int MaxRange { get; set; }
		public int MinRange { get; set; }
		public OpacityDistribution OpacityDistribution { get; set; }
		public int DepthMargin { get; set; }
		public bool ExtendLastKnown { get; set; }
		public bool ShowBidAskLine { get; set; }
	}

	public class OrderFlowVWAP : Indicator
	{
		public VWAPResolution Resolution { get; set; }
		public TradingHours TradingHoursInstance { get; set; }
		public VWAPStandardDeviations NumStandardDeviations { get; set; }
		public double SD1Multiplier { get; set; }
		public double SD2Multiplier { get; set; }
		public double SD3Multiplier { get; set; }
	}

	public class OrderFlowTradeDetector : Indicator
	{
		public TradeDetectorBaseLargeVolumeOn BaseLargeVolumeOn { get; set; }
		public int MinimumVolumeForMarker { get; set; }
		public int MaximumMarkerSize { get; set; }
		public TradeDetectorSizeBase BaseMarkerSizeOn { get; set; }
		public bool HoverValues { get; set; }
	}

	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		private LinReg[] cacheLinReg;
		private WoodiesCCI[] cacheWoodiesCCI;
		private WoodiesPivots[] cacheWoodiesPivots;
		private WisemanAlligator[] cacheWisemanAlligator;
		private WisemanAwesomeOscillator[] cacheWisemanAwesomeOscillator;
		private WisemanFractal[] cacheWisemanFractal;
		private OrderFlowCumulativeDelta[] cacheOrderFlowCumulativeDelta;
		private OrderFlowMarketDepthMap[] cacheOrderFlowMarketDepthMap;
		private OrderFlowVWAP[] cacheOrderFlowVWAP;
		private OrderFlowTradeDetector[] cacheOrderFlowTradeDetector;

		/// <summary>The cached instance whose parameters and input match, else null.</summary>
		private static T Cached<T>(T[] cache, ISeries<double> input, Func<T, bool> matches) where T : Indicator
		{
			if (cache != null)
				foreach (T cached in cache)
					if (cached != null && matches(cached) && cached.EqualsInput(input))
						return cached;
			return null;
		}

		/// <summary>
		/// Only overloads that take an input series exist here. NinjaTrader's generated code also
		/// has overloads without an input, which use the caller's Input.
		/// </summary>
		public LinReg LinReg(ISeries<double> input, int period)
		{
			return Cached(cacheLinReg, input, c => c.Period == period)
				?? CacheIndicator<LinReg>(new LinReg(){ Period = period }, input, ref cacheLinReg);
		}

		public WoodiesCCI WoodiesCCI(ISeries<double> input, int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			return Cached(cacheWoodiesCCI, input, c => c.ChopIndicatorWidth == chopIndicatorWidth && c.NeutralBars == neutralBars && c.Period == period && c.PeriodEma == periodEma && c.PeriodLinReg == periodLinReg && c.PeriodTurbo == periodTurbo && c.SideWinderLimit0 == sideWinderLimit0 && c.SideWinderLimit1 == sideWinderLimit1 && c.SideWinderWidth == sideWinderWidth)
				?? CacheIndicator<WoodiesCCI>(new WoodiesCCI(){ ChopIndicatorWidth = chopIndicatorWidth, NeutralBars = neutralBars, Period = period, PeriodEma = periodEma, PeriodLinReg = periodLinReg, PeriodTurbo = periodTurbo, SideWinderLimit0 = sideWinderLimit0, SideWinderLimit1 = sideWinderLimit1, SideWinderWidth = sideWinderWidth }, input, ref cacheWoodiesCCI);
		}

		public WoodiesPivots WoodiesPivots(ISeries<double> input, HLCCalculationModeWoodie priorDayHlc, int width)
		{
			return Cached(cacheWoodiesPivots, input, c => c.PriorDayHlc == priorDayHlc && c.Width == width)
				?? CacheIndicator<WoodiesPivots>(new WoodiesPivots(){ PriorDayHlc = priorDayHlc, Width = width }, input, ref cacheWoodiesPivots);
		}

		public WisemanAlligator WisemanAlligator(ISeries<double> input, int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			return Cached(cacheWisemanAlligator, input, c => c.JawPeriod == jawPeriod && c.TeethPeriod == teethPeriod && c.LipsPeriod == lipsPeriod && c.JawOffset == jawOffset && c.TeethOffset == teethOffset && c.LipsOffset == lipsOffset)
				?? CacheIndicator<WisemanAlligator>(new WisemanAlligator(){ JawPeriod = jawPeriod, TeethPeriod = teethPeriod, LipsPeriod = lipsPeriod, JawOffset = jawOffset, TeethOffset = teethOffset, LipsOffset = lipsOffset }, input, ref cacheWisemanAlligator);
		}

		public WisemanAwesomeOscillator WisemanAwesomeOscillator(ISeries<double> input)
		{
			return Cached(cacheWisemanAwesomeOscillator, input, c => true)
				?? CacheIndicator<WisemanAwesomeOscillator>(new WisemanAwesomeOscillator(), input, ref cacheWisemanAwesomeOscillator);
		}

		public WisemanFractal WisemanFractal(ISeries<double> input, int strength, int triangleOffset)
		{
			return Cached(cacheWisemanFractal, input, c => c.Strength == strength && c.TriangleOffset == triangleOffset)
				?? CacheIndicator<WisemanFractal>(new WisemanFractal(){ Strength = strength, TriangleOffset = triangleOffset }, input, ref cacheWisemanFractal);
		}

		public OrderFlowCumulativeDelta OrderFlowCumulativeDelta(ISeries<double> input, CumulativeDeltaType deltaType, CumulativeDeltaPeriod period, int sizeFilter)
		{
			return Cached(cacheOrderFlowCumulativeDelta, input, c => c.DeltaType == deltaType && c.Period == period && c.SizeFilter == sizeFilter)
				?? CacheIndicator<OrderFlowCumulativeDelta>(new OrderFlowCumulativeDelta(){ DeltaType = deltaType, Period = period, SizeFilter = sizeFilter }, input, ref cacheOrderFlowCumulativeDelta);
		}

		public OrderFlowMarketDepthMap OrderFlowMarketDepthMap(ISeries<double> input, BaseVolumeRange baseRange, int maxRange, int minRange, OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			return Cached(cacheOrderFlowMarketDepthMap, input, c => c.BaseRange == baseRange && c.MaxRange == maxRange && c.MinRange == minRange && c.OpacityDistribution == opacityDistribution && c.DepthMargin == depthMargin && c.ExtendLastKnown == extendLastKnown && c.ShowBidAskLine == showBidAskLine)
				?? CacheIndicator<OrderFlowMarketDepthMap>(new OrderFlowMarketDepthMap(){ BaseRange = baseRange, MaxRange = maxRange, MinRange = minRange, OpacityDistribution = opacityDistribution, DepthMargin = depthMargin, ExtendLastKnown = extendLastKnown, ShowBidAskLine = showBidAskLine }, input, ref cacheOrderFlowMarketDepthMap);
		}

		public OrderFlowVWAP OrderFlowVWAP(ISeries<double> input, VWAPResolution resolution, TradingHours tradingHoursInstance, VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			return Cached(cacheOrderFlowVWAP, input, c => c.Resolution == resolution && c.TradingHoursInstance == tradingHoursInstance && c.NumStandardDeviations == numStandardDeviations && c.SD1Multiplier == sD1Multiplier && c.SD2Multiplier == sD2Multiplier && c.SD3Multiplier == sD3Multiplier)
				?? CacheIndicator<OrderFlowVWAP>(new OrderFlowVWAP(){ Resolution = resolution, TradingHoursInstance = tradingHoursInstance, NumStandardDeviations = numStandardDeviations, SD1Multiplier = sD1Multiplier, SD2Multiplier = sD2Multiplier, SD3Multiplier = sD3Multiplier }, input, ref cacheOrderFlowVWAP);
		}

		public OrderFlowTradeDetector OrderFlowTradeDetector(ISeries<double> input, TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			return Cached(cacheOrderFlowTradeDetector, input, c => c.BaseLargeVolumeOn == baseLargeVolumeOn && c.MinimumVolumeForMarker == minimumVolumeForMarker && c.MaximumMarkerSize == maximumMarkerSize && c.BaseMarkerSizeOn == baseMarkerSizeOn && c.HoverValues == hoverValues)
				?? CacheIndicator<OrderFlowTradeDetector>(new OrderFlowTradeDetector(){ BaseLargeVolumeOn = baseLargeVolumeOn, MinimumVolumeForMarker = minimumVolumeForMarker, MaximumMarkerSize = maximumMarkerSize, BaseMarkerSizeOn = baseMarkerSizeOn, HoverValues = hoverValues }, input, ref cacheOrderFlowTradeDetector);
		}
	}
}
