/*
 * Lets a Market Analyzer column create indicators by holding one private Indicator object and
 * forwarding every factory call to it. The constructor builds that Indicator, adds it to the
 * shared NinjaScripts collection under a lock, and sets the column as its Parent. The
 * IsDataSeriesRequired property keeps the flag on the column and on the held Indicator in step.
 * Each indicator comes as a pair of overloads: one uses the column's own Input series, and the
 * other takes an explicit ISeries<double>. The column keeps no indicator state itself, so every
 * returned object comes straight from the held Indicator.
 */
#region Using declarations
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui;
using System.ComponentModel;
using NinjaTrader.Core.FloatingPoint;
using NinjaTrader.NinjaScript.Indicators;
using SharpDX.DirectWrite;
using Brush = System.Windows.Media.Brush;
#endregion

// This namespace holds Market Analyzer columns in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.MarketAnalyzerColumns
{
	public partial class MarketAnalyzerColumn : MarketAnalyzerColumnBase
	{
		/// <summary>
		/// The single helper that every factory method below forwards to. It is assigned once, in
		/// the constructor, and the property setter further down still checks it for null before
		/// using it.
		/// </summary>
		private Indicator indicator;
		
		#region Constructor
		/// <summary>
		/// Creates and registers the helper in one step. Without this, every forwarding method
		/// would dereference a null field.
		/// </summary>
		public MarketAnalyzerColumn()
		{
			// Locking on the NinjaScripts collection keeps this Add from interleaving with any
			// other code that locks on the same object.
			lock (NinjaScripts)
			{
				// The assignment inside the Add call stores the new Indicator in the field and
				// registers it at once. IsDataSeriesRequired is read here through the getter
				// below, which returns the base value at construction time. Parent = this links
				// the helper back to this column. After this point, the flag reaches the helper
				// only through the setter.
				NinjaScripts.Add(indicator = new Indicator
				{
					IsDataSeriesRequired = IsDataSeriesRequired,
					Parent               = this,
				});
			}
		}
		
		/// <summary>
		/// Hidden from property grids by the Browsable attribute. Because the property is declared
		/// with new rather than override, only assignments made through a MarketAnalyzerColumn
		/// reference run this setter. An assignment through a MarketAnalyzerColumnBase reference
		/// changes the base flag but leaves the helper's flag as it was.
		/// </summary>
		[Browsable(false)]
		public new bool IsDataSeriesRequired
		{
			// Reads the base value, so the column and its helper report the same flag as long as
			// the setter below has been used.
			get { return base.IsDataSeriesRequired; }
			// Writes the base value first and then mirrors it to the helper, so both agree after
			// each assignment.
			set
			{
				base.IsDataSeriesRequired = value;
				// The null check lets the setter work even if it runs while the helper field is
				// still unassigned.
				if (indicator != null)
					 indicator.IsDataSeriesRequired = value;
			}
		}
		#endregion

		#region WoodiesCCI start

		/// <summary>
		/// The short overload passes the column's Input as the series, so WoodiesCCI(a, b, …) gives
		/// the same result as WoodiesCCI(Input, a, b, …). Every other argument is passed in the
		/// same order.
		/// </summary>
		public WoodiesCCI WoodiesCCI(int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			return indicator.WoodiesCCI(Input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth);
		}

		/// <summary>
		/// The explicit-input form lets a caller compute this indicator on another series, such as
		/// another indicator's output, instead of the column's Input.
		/// </summary>
		public WoodiesCCI WoodiesCCI(ISeries<double> input, int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			return indicator.WoodiesCCI(input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth);
		}

		/// <summary>
		/// The prior-day HLC mode and the width are passed through unchanged; only Input is added
		/// in front of them.
		/// </summary>
		public WoodiesPivots WoodiesPivots(HLCCalculationModeWoodie priorDayHlc, int width)
		{
			return indicator.WoodiesPivots(Input, priorDayHlc, width);
		}

		public WoodiesPivots WoodiesPivots(ISeries<double> input, HLCCalculationModeWoodie priorDayHlc, int width)
		{
			return indicator.WoodiesPivots(input, priorDayHlc, width);
		}
		#endregion

		#region WisemanIndicators start

		/// <summary>
		/// The jaw, teeth and lips periods and offsets are all ints passed by position. Swapping
		/// two of them still compiles, so the argument order must match the indicator's own
		/// signature.
		/// </summary>
		public WisemanAlligator WisemanAlligator(int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			return indicator.WisemanAlligator(Input, jawPeriod, teethPeriod, lipsPeriod, jawOffset, teethOffset, lipsOffset);
		}

		public WisemanAlligator WisemanAlligator(ISeries<double> input, int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			return indicator.WisemanAlligator(input, jawPeriod, teethPeriod, lipsPeriod, jawOffset, teethOffset, lipsOffset);
		}

		/// <summary>
		/// This indicator takes no settings, so the short overload only supplies the column's
		/// Input.
		/// </summary>
		public WisemanAwesomeOscillator WisemanAwesomeOscillator()
		{
			return indicator.WisemanAwesomeOscillator(Input);
		}

		public WisemanAwesomeOscillator WisemanAwesomeOscillator(ISeries<double> input)
		{
			return indicator.WisemanAwesomeOscillator(input);
		}

		/// <summary>
		/// Strength and triangle offset are forwarded unchanged, with the column's Input placed in
		/// front.
		/// </summary>
		public WisemanFractal WisemanFractal(int strength, int triangleOffset)
		{
			return indicator.WisemanFractal(Input, strength, triangleOffset);
		}

		public WisemanFractal WisemanFractal(ISeries<double> input, int strength, int triangleOffset)
		{
			return indicator.WisemanFractal(input, strength, triangleOffset);
		}
		#endregion

		#region OrderFlow start

		/// <summary>
		/// The delta type, period and size filter are forwarded as given, on the column's Input
		/// series.
		/// </summary>
		public OrderFlowCumulativeDelta OrderFlowCumulativeDelta(CumulativeDeltaType deltaType, CumulativeDeltaPeriod period, int sizeFilter)
		{
			return indicator.OrderFlowCumulativeDelta(Input, deltaType, period, sizeFilter);
		}

		public OrderFlowCumulativeDelta OrderFlowCumulativeDelta(ISeries<double> input, CumulativeDeltaType deltaType, CumulativeDeltaPeriod period, int sizeFilter)
		{
			return indicator.OrderFlowCumulativeDelta(input, deltaType, period, sizeFilter);
		}

		/// <summary>
		/// The depth-map settings, including the two bool switches at the end, are forwarded by
		/// position. The two bools must keep their order because swapping them still compiles.
		/// </summary>
		public OrderFlowMarketDepthMap OrderFlowMarketDepthMap(BaseVolumeRange baseRange, int maxRange, int minRange, OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			return indicator.OrderFlowMarketDepthMap(Input, baseRange, maxRange, minRange, opacityDistribution, depthMargin, extendLastKnown, showBidAskLine);
		}

		public OrderFlowMarketDepthMap OrderFlowMarketDepthMap(ISeries<double> input, BaseVolumeRange baseRange, int maxRange, int minRange, OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			return indicator.OrderFlowMarketDepthMap(input, baseRange, maxRange, minRange, opacityDistribution, depthMargin, extendLastKnown, showBidAskLine);
		}

		/// <summary>
		/// The TradingHours object is handed through as given, along with the three
		/// standard-deviation multipliers in SD1, SD2, SD3 order.
		/// </summary>
		public OrderFlowVWAP OrderFlowVWAP(VWAPResolution resolution, TradingHours tradingHoursInstance, VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			return indicator.OrderFlowVWAP(Input, resolution, tradingHoursInstance, numStandardDeviations, sD1Multiplier, sD2Multiplier, sD3Multiplier);
		}

		public OrderFlowVWAP OrderFlowVWAP(ISeries<double> input, VWAPResolution resolution, TradingHours tradingHoursInstance, VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			return indicator.OrderFlowVWAP(input, resolution, tradingHoursInstance, numStandardDeviations, sD1Multiplier, sD2Multiplier, sD3Multiplier);
		}

		/// <summary>
		/// The trade-detector settings are forwarded unchanged, on the column's Input series.
		/// </summary>
		public OrderFlowTradeDetector OrderFlowTradeDetector(TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			return indicator.OrderFlowTradeDetector(Input, baseLargeVolumeOn, minimumVolumeForMarker, maximumMarkerSize, baseMarkerSizeOn, hoverValues);
		}

		public OrderFlowTradeDetector OrderFlowTradeDetector(ISeries<double> input, TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			return indicator.OrderFlowTradeDetector(input, baseLargeVolumeOn, minimumVolumeForMarker, maximumMarkerSize, baseMarkerSizeOn, hoverValues);
		}
		#endregion

		#region LANVEMEX start

		/// <summary>
		/// The return type is written out with its full namespace because these indicators live in
		/// the LANVEMEX sub-namespace, which is not imported at the top of the file.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.LANVEMEX.LANVEMEX_Energizer LANVEMEX_Energizer(System.Windows.Media.Brush color0, int width0, NinjaTrader.Gui.DashStyleHelper dshStyle0)
		{
			// Like every short overload, this supplies the column's Input before the line color,
			// width and dash style.
			return indicator.LANVEMEX_Energizer(Input, color0, width0, dshStyle0);
		}

		public NinjaTrader.NinjaScript.Indicators.LANVEMEX.LANVEMEX_Energizer LANVEMEX_Energizer(ISeries<double> input, System.Windows.Media.Brush color0, int width0, NinjaTrader.Gui.DashStyleHelper dshStyle0)
		{
			return indicator.LANVEMEX_Energizer(input, color0, width0, dshStyle0);
		}

		/// <summary>
		/// The marshal type comes from the nsLANVEMEX namespace, named in full here, while
		/// PlotStyle resolves through the usings at the top.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.LANVEMEX.LANVEMEX_Marshal LANVEMEX_Marshal(nsLANVEMEX.eMarshalType marshalType, System.Windows.Media.Brush upColor, System.Windows.Media.Brush dnColor, int width, PlotStyle pltStyle, NinjaTrader.Gui.DashStyleHelper dshStyle)
		{
			return indicator.LANVEMEX_Marshal(Input, marshalType, upColor, dnColor, width, pltStyle, dshStyle);
		}

		public NinjaTrader.NinjaScript.Indicators.LANVEMEX.LANVEMEX_Marshal LANVEMEX_Marshal(ISeries<double> input, nsLANVEMEX.eMarshalType marshalType, System.Windows.Media.Brush upColor, System.Windows.Media.Brush dnColor, int width, PlotStyle pltStyle, NinjaTrader.Gui.DashStyleHelper dshStyle)
		{
			return indicator.LANVEMEX_Marshal(input, marshalType, upColor, dnColor, width, pltStyle, dshStyle);
		}

		/// <summary>
		/// This overload forwards a long run of brushes, ints and a bool strictly by position. Many
		/// neighbouring parameters share a type, such as the up and down widths and opacities for
		/// the h1, h2 and h3 lines. A reordered argument would compile and silently change the
		/// indicator, so any edit must keep this list and the call below in the same order.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.LANVEMEX.LANVEMEX_Oddsmaker LANVEMEX_Oddsmaker(double lineWhiteSpace, nsLANVEMEX.eChartsType chartType, nsLANVEMEX.eScalingLineAnchorType scalingLineAnchor, System.Windows.Media.Brush indicatorUpColor, System.Windows.Media.Brush indicatorDnColor, bool matchDataSeries, nsLANVEMEX.eColorBarsType colorBars, System.Windows.Media.Brush bullColor, System.Windows.Media.Brush bearColor, System.Windows.Media.Brush h1linesUpColor, System.Windows.Media.Brush h1linesDnColor, System.Windows.Media.Brush h2linesUpColor, System.Windows.Media.Brush h2linesDnColor, System.Windows.Media.Brush h3linesUpColor, System.Windows.Media.Brush h3linesDnColor, int h1LineUpWidth, int h1LineDnWidth, int h2LineUpWidth, int h2LineDnWidth, int h3LineUpWidth, int h3LineDnWidth, int h1UpOpacity, int h1DnOpacity, int h2UpOpacity, int h2DnOpacity, int h3UpOpacity, int h3DnOpacity)
		{
			return indicator.LANVEMEX_Oddsmaker(Input, lineWhiteSpace, chartType, scalingLineAnchor, indicatorUpColor, indicatorDnColor, matchDataSeries, colorBars, bullColor, bearColor, h1linesUpColor, h1linesDnColor, h2linesUpColor, h2linesDnColor, h3linesUpColor, h3linesDnColor, h1LineUpWidth, h1LineDnWidth, h2LineUpWidth, h2LineDnWidth, h3LineUpWidth, h3LineDnWidth, h1UpOpacity, h1DnOpacity, h2UpOpacity, h2DnOpacity, h3UpOpacity, h3DnOpacity);
		}

		/// <summary>
		/// Same long positional list as the overload above, with the caller's series in place of
		/// Input. Both lists have to be changed together.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.LANVEMEX.LANVEMEX_Oddsmaker LANVEMEX_Oddsmaker(ISeries<double> input, double lineWhiteSpace, nsLANVEMEX.eChartsType chartType, nsLANVEMEX.eScalingLineAnchorType scalingLineAnchor, System.Windows.Media.Brush indicatorUpColor, System.Windows.Media.Brush indicatorDnColor, bool matchDataSeries, nsLANVEMEX.eColorBarsType colorBars, System.Windows.Media.Brush bullColor, System.Windows.Media.Brush bearColor, System.Windows.Media.Brush h1linesUpColor, System.Windows.Media.Brush h1linesDnColor, System.Windows.Media.Brush h2linesUpColor, System.Windows.Media.Brush h2linesDnColor, System.Windows.Media.Brush h3linesUpColor, System.Windows.Media.Brush h3linesDnColor, int h1LineUpWidth, int h1LineDnWidth, int h2LineUpWidth, int h2LineDnWidth, int h3LineUpWidth, int h3LineDnWidth, int h1UpOpacity, int h1DnOpacity, int h2UpOpacity, int h2DnOpacity, int h3UpOpacity, int h3DnOpacity)
		{
			return indicator.LANVEMEX_Oddsmaker(input, lineWhiteSpace, chartType, scalingLineAnchor, indicatorUpColor, indicatorDnColor, matchDataSeries, colorBars, bullColor, bearColor, h1linesUpColor, h1linesDnColor, h2linesUpColor, h2linesDnColor, h3linesUpColor, h3linesDnColor, h1LineUpWidth, h1LineDnWidth, h2LineUpWidth, h2LineDnWidth, h3LineUpWidth, h3LineDnWidth, h1UpOpacity, h1DnOpacity, h2UpOpacity, h2DnOpacity, h3UpOpacity, h3DnOpacity);
		}

		/// <summary>
		/// The horizontal and vertical line settings are passed in pairs (widths, then colors, then
		/// styles), in the same order as the parameters.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.LANVEMEX.LANVEMEX_Open LANVEMEX_Open(int hLineWidth, int vLineWidth, System.Windows.Media.Brush hLineColor, System.Windows.Media.Brush vLineColor, NinjaTrader.Gui.DashStyleHelper hLineStyle, NinjaTrader.Gui.DashStyleHelper vLineStyle)
		{
			return indicator.LANVEMEX_Open(Input, hLineWidth, vLineWidth, hLineColor, vLineColor, hLineStyle, vLineStyle);
		}

		public NinjaTrader.NinjaScript.Indicators.LANVEMEX.LANVEMEX_Open LANVEMEX_Open(ISeries<double> input, int hLineWidth, int vLineWidth, System.Windows.Media.Brush hLineColor, System.Windows.Media.Brush vLineColor, NinjaTrader.Gui.DashStyleHelper hLineStyle, NinjaTrader.Gui.DashStyleHelper vLineStyle)
		{
			return indicator.LANVEMEX_Open(input, hLineWidth, vLineWidth, hLineColor, vLineColor, hLineStyle, vLineStyle);
		}

		/// <summary>
		/// The price line's color, width, style and opacity are forwarded unchanged.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.LANVEMEX.LANVEMEX_PriceLine LANVEMEX_PriceLine(System.Windows.Media.Brush priceLineColor, int priceLineWidth, NinjaTrader.Gui.DashStyleHelper priceLineStyle, double priceLineOpacity)
		{
			return indicator.LANVEMEX_PriceLine(Input, priceLineColor, priceLineWidth, priceLineStyle, priceLineOpacity);
		}

		public NinjaTrader.NinjaScript.Indicators.LANVEMEX.LANVEMEX_PriceLine LANVEMEX_PriceLine(ISeries<double> input, System.Windows.Media.Brush priceLineColor, int priceLineWidth, NinjaTrader.Gui.DashStyleHelper priceLineStyle, double priceLineOpacity)
		{
			return indicator.LANVEMEX_PriceLine(input, priceLineColor, priceLineWidth, priceLineStyle, priceLineOpacity);
		}

		/// <summary>
		/// The front and back plot settings are interleaved by kind (widths, plot styles, dash
		/// styles), followed by the averaging period and the region coloring options.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.LANVEMEX.LANVEMEX_Racer LANVEMEX_Racer(nsLANVEMEX.eRacerType racerType, int frontWidth, int backWidth, PlotStyle frontPltStyle, PlotStyle backPltStyle, NinjaTrader.Gui.DashStyleHelper frontDshStyle, NinjaTrader.Gui.DashStyleHelper backDshStyle, int avePeriod, bool colorRegion, int regionUpOpacity, int regionDownOpacity, System.Windows.Media.Brush regionUpColor, System.Windows.Media.Brush regionDownColor)
		{
			return indicator.LANVEMEX_Racer(Input, racerType, frontWidth, backWidth, frontPltStyle, backPltStyle, frontDshStyle, backDshStyle, avePeriod, colorRegion, regionUpOpacity, regionDownOpacity, regionUpColor, regionDownColor);
		}

		public NinjaTrader.NinjaScript.Indicators.LANVEMEX.LANVEMEX_Racer LANVEMEX_Racer(ISeries<double> input, nsLANVEMEX.eRacerType racerType, int frontWidth, int backWidth, PlotStyle frontPltStyle, PlotStyle backPltStyle, NinjaTrader.Gui.DashStyleHelper frontDshStyle, NinjaTrader.Gui.DashStyleHelper backDshStyle, int avePeriod, bool colorRegion, int regionUpOpacity, int regionDownOpacity, System.Windows.Media.Brush regionUpColor, System.Windows.Media.Brush regionDownColor)
		{
			return indicator.LANVEMEX_Racer(input, racerType, frontWidth, backWidth, frontPltStyle, backPltStyle, frontDshStyle, backDshStyle, avePeriod, colorRegion, regionUpOpacity, regionDownOpacity, regionUpColor, regionDownColor);
		}

		/// <summary>
		/// Strength and the high and low opacities are forwarded as given, on the column's Input
		/// series.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.LANVEMEX.LANVEMEX_Roads LANVEMEX_Roads(int strength, int hiOpacity, int loOpacity)
		{
			return indicator.LANVEMEX_Roads(Input, strength, hiOpacity, loOpacity);
		}

		public NinjaTrader.NinjaScript.Indicators.LANVEMEX.LANVEMEX_Roads LANVEMEX_Roads(ISeries<double> input, int strength, int hiOpacity, int loOpacity)
		{
			return indicator.LANVEMEX_Roads(input, strength, hiOpacity, loOpacity);
		}

		/// <summary>
		/// The global:: prefix makes eLeftRight and eAboveBelow resolve from the global namespace
		/// rather than from any namespace in scope here.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.LANVEMEX.LANVEMEX_TargetLine LANVEMEX_TargetLine(float fontSize, global::eLeftRight labelSide, global::eAboveBelow labelArea)
		{
			return indicator.LANVEMEX_TargetLine(Input, fontSize, labelSide, labelArea);
		}

		public NinjaTrader.NinjaScript.Indicators.LANVEMEX.LANVEMEX_TargetLine LANVEMEX_TargetLine(ISeries<double> input, float fontSize, global::eLeftRight labelSide, global::eAboveBelow labelArea)
		{
			return indicator.LANVEMEX_TargetLine(input, fontSize, labelSide, labelArea);
		}
		#endregion

		#region InternalStuff start
		/// <summary>
		/// Linear regression over the given period, computed on the column's Input series.
		/// </summary>
		public LinReg LinReg(int period)
		{
			return indicator.LinReg(Input, period);
		}

		/// <summary>
		/// Explicit-input form of LinReg, for running the regression on any double series.
		/// </summary>
		public LinReg LinReg(ISeries<double> input, int period)
		{
			return indicator.LinReg(input, period);
		}
		#endregion
	}
}
