/*
 * Computes a momentum oscillator for its own panel. A fast and a slow exponential average of the
 * input are subtracted, and the difference is smoothed by a third exponential average; the result
 * is plotted as PM, with an identical Envelope copy. A three-pole Gaussian filter of the typical
 * price (high+low+close)/3 runs alongside and sets the color of a row of dots at zero (RM).
 * OnStateChange fills the EMA weights, filter coefficients and level values in SetDefaults,
 * Configure and DataLoaded, and OnBarUpdate depends on all of them. Three pairs of lines at plus
 * and minus multiples of one base level are drawn once, and OnCalculateMinMax scales the panel
 * symmetrically around zero so the chosen level stays in view. The generated code at the end gives
 * indicators and strategies a cached factory keyed on all 27 NinjaScriptProperty values and the
 * input series.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript.DrawingTools;

namespace NinjaTrader.NinjaScript.Indicators.LANVEMEX
{
	/// <summary>
	/// Keeps its working state in the fields below. Weights and coefficients are set once per run
	/// in OnStateChange, and the per-bar series are read back at earlier indices in OnBarUpdate.
	/// </summary>
	public class LANVEMEX_Oddsmaker : Indicator
	{
		#region Initialize variables

        /// <summary>
        /// Pole count of the Gaussian filter. It also sets how many seed bars OnBarUpdate writes
        /// before the recursion starts, because the three-pole formula reads GaussMA back three
        /// bars.
        /// </summary>
        private const int   GaussPolesPBF   = 3;
        private const double Pi             = Math.PI;
        /// <summary>
        /// Indices into Values, Plots and PlotBrushes. They must match the order of the AddPlot
        /// calls in Configure: PM first, RM second, Envelope third.
        /// </summary>
        private const int PM_NDX = 0;
        private const int RM_NDX = 1;
        private const int EN_NDX = 2;

        /// <summary>
        /// These are plain fields, not properties. SetDefaults fills them from nsLANVEMEX.QC, and
        /// they appear neither in the property grid nor in the factory signature.
        /// </summary>
        private int Fast;
        private int Slow;
        private int Smooth;
        /// <summary>
        /// Fixed filter period. It sets the cutoff through _w and also the bar count before any
        /// dots are plotted.
        /// </summary>
        private int gaussperiod = 21;
        private int gausspoles = GaussPolesPBF;

        /// <summary>
        /// Filter output per bar. Its past values at indices 1 to gausspoles feed the next bar's
        /// recursion.
        /// </summary>
        private Series<double> GaussMA;
        /// <summary>
        /// Raised to the power 2/gausspoles in the _b formula, which gives 2^(1/gausspoles).
        /// </summary>
        private double Sqrt2 = Math.Sqrt(2);
        /// <summary>
        /// _w is the cutoff in radians per bar and _aa is the filter alpha. _a2 to _a4 are powers
        /// of alpha that scale the new price, and _c1 to _c4 are powers of (1 - alpha) that weight
        /// past outputs. DataLoaded computes them all once.
        /// </summary>
        private double _w, _aa, _a2, _a3, _a4, _c1, _c2, _c3, _c4, _b;
        /// <summary>
        /// r is the part of the filter that comes from earlier GaussMA values and y is the part
        /// from the current price. As fields, they let r survive between ticks of the same bar.
        /// </summary>
        private double r, y;

        /// <summary>
        /// Each bar's EMA values are stored so the next bar can continue the recursion from index
        /// 1.
        /// </summary>
        private Series<double> fastEma, slowEma;
        /// <summary>
        /// Odd-numbered constants weight the new value and even-numbered ones carry the previous
        /// average, and each pair sums to 1. For example, a period of 12 gives 2/13, about 0.1538,
        /// and 0.8462.
        /// </summary>
        private double constant1, constant2, constant3, constant4, constant5, constant6;

        /// <summary>
        /// Handles kept from Draw.HorizontalLine so each line's Stroke opacity can be set right
        /// after drawing.
        /// </summary>
        HorizontalLine HoriLine_L1p;
        HorizontalLine HoriLine_L1m;
        HorizontalLine HoriLine_L2p;
        HorizontalLine HoriLine_L2m;
        HorizontalLine HoriLine_L3p;
        HorizontalLine HoriLine_L3m;
        HorizontalLine HoriLine_L0;

        /// <summary>
        /// ActLevel1 is looked up by ChartType, and the other two are its double and triple. They
        /// place the level lines and serve as scaling anchors.
        /// </summary>
        private double ActLevel1;
        private double ActLevel2;
        private double ActLevel3;

        #endregion


        /// <summary>
        /// Calls VendorLicense with identifiers from nsLANVEMEX.SecRec. This runs for every
        /// instance, including those the factory methods create with new.
        /// </summary>
        public LANVEMEX_Oddsmaker()
        {
            VendorLicense(nsLANVEMEX.SecRec.vName, nsLANVEMEX.SecRec.prodModule, nsLANVEMEX.SecRec.URL, nsLANVEMEX.SecRec.eMail, null);
        }


        #region OnStateChange

        /// <summary>
        /// SetDefaults fills the user-visible defaults, Configure adds the plots and EMA weights,
        /// and DataLoaded creates the series and filter coefficients. OnBarUpdate needs all three
        /// to have run.
        /// </summary>
        protected override void OnStateChange()
		{
			// Defaults set here are what the property grid shows before the user edits them.
			if (State == State.SetDefaults)
			{
				Description	    = @"";
				Name                                = "LANVEMEX_Oddsmaker";
				IsAutoScale                         = true;
				PaintPriceMarkers                   = false;
                // Fast, Slow and Smooth are read here on every SetDefaults pass, so nothing
                // outside this block changes them.
                Fast                                = nsLANVEMEX.QC.Yoda_Period_Fast;
                IsSuspendedWhileInactive            = true;
                Slow                                = nsLANVEMEX.QC.Yoda_Period_Slow;
                Smooth                              = nsLANVEMEX.QC.Yoda_Period_Smooth;
                // Nothing plots until the longest of the three periods has passed. For example,
                // periods of 12, 26 and 9 give 26 bars.
                BarsRequiredToPlot                  = Math.Max(Math.Max(Fast, Slow), Smooth);

	            // A value of 5 means 5% headroom above the largest scaled value in
	            // OnCalculateMinMax.
	            LineWhiteSpace			        = 5;
				// Level2 makes the scale always include twice the base level.
				ScalingLineAnchor		        = nsLANVEMEX.eScalingLineAnchorType.Level2;

                // Line colors
                IndicatorUpColor                        =   Brushes.CornflowerBlue;
                // PM and Envelope take IndicatorUpColor while the oscillator is rising or flat and
                // this brush while it is falling.
                IndicatorDnColor                        =   Brushes.Red;
                // The three H colors, widths, opacities and dash styles are applied once, when the
                // lines are drawn on bar 0.
                H1linesUpColor                          = Brushes.LimeGreen;
                H1linesDnColor                          = Brushes.LimeGreen;
                H2linesUpColor                          = Brushes.Orange;
                H2linesDnColor                          = Brushes.Orange;
                H3linesUpColor                          = Brushes.Red;
                H3linesDnColor                          = Brushes.Red;

                H1LineUpWidth                           = 1;
                H1LineDnWidth                           = 1;
                H2LineUpWidth                           = 1;
                H2LineDnWidth                           = 1;
                H3LineUpWidth                           = 1;
                H3LineDnWidth                           = 1;

                H1UpOpacity                             = 100;
                H1DnOpacity                             = 100;
                H2UpOpacity                             = 100;
                H2DnOpacity                             = 100;
                H3UpOpacity                             = 100;
                H3DnOpacity                             = 100;

                H1UpDashStyle                       = DashStyleHelper.DashDot;
                H1DnDashStyle                       = DashStyleHelper.DashDot;
                H2UpDashStyle                       = DashStyleHelper.DashDot;
                H2DnDashStyle                       = DashStyleHelper.DashDot;
                H3UpDashStyle                       = DashStyleHelper.DashDot;
                H3DnDashStyle                       = DashStyleHelper.DashDot;

                // Cast to int in DataLoaded to index nsLANVEMEX.QC.Line1LevelVec.
                ChartType                           = nsLANVEMEX.eChartsType.c4;

                // Natural colors bars by close against the previous close, and Indicator colors
                // them by the oscillator's direction.
                ColorBars                           = nsLANVEMEX.eColorBarsType.Natural;
                BullColor		                    = Brushes.White;
                BearColor		                    = Brushes.IndianRed;   


                // Dot colors for a rising and a falling Gaussian filter.
                PBFBullishDotBrush = Brushes.White;
                PBFBearishDotBrush = Brushes.Firebrick;
			}
			else if (State == State.Configure)
			{
                // Must stay the first AddPlot so that Values[PM_NDX] is this plot.
                AddPlot(new Stroke(Brushes.LawnGreen, 2), PlotStyle.Line, "PM");
                // AutoWidth for PM and Envelope follows MatchDataSeries as it stands at Configure
                // time.
                Plots[PM_NDX].AutoWidth = MatchDataSeries;

                // Base stroke for the dots. Once dots start, OnBarUpdate overrides it on each bar
                // through PlotBrushes.
                AddPlot(new Stroke(PBFBearishDotBrush, 2), PlotStyle.Dot, "RM");

                AddPlot(new Stroke(Brushes.LawnGreen, 1), PlotStyle.TriangleUp, "Envelope");
                Plots[EN_NDX].DashStyleHelper = DashStyleHelper.Solid;
                Plots[EN_NDX].AutoWidth = MatchDataSeries;

                // Weights are derived here, after SetDefaults has set the periods. With Fast 12,
                // each new value gets 0.1538 of its weight and the old average 0.8462.
                constant1 = 2.0 / (1 + Fast);
                constant2 = 1.0 - 2.0 / (1 + Fast);
                constant3 = 2.0 / (1 + Slow);
                constant4 = 1.0 - 2.0 / (1 + Slow);
                constant5 = 2.0 / (1 + Smooth);
                constant6 = 1.0 - 2.0 / (1 + Smooth);
            }
            else if (State == State.DataLoaded)
            {
                // The series are created after data loads, so index 0 always refers to the bar
                // being processed.
                fastEma = new Series<double>(this);
                slowEma = new Series<double>(this);
                GaussMA = new Series<double>(this);


                // (int)ChartType must be a valid index into Line1LevelVec. For example, a base of
                // 0.5 gives levels of 0.5, 1.0 and 1.5.
                ActLevel1 = nsLANVEMEX.QC.Line1LevelVec[(int)ChartType];
                ActLevel2 = ActLevel1 * 2.0;
                ActLevel3 = ActLevel1 * 3.0;

                // One full cycle per gaussperiod bars.
                _w = 2.0 * Pi / gaussperiod;
                // Pole-count root of two sets the -3 dB point: with a period of 21 and 3 poles, _w
                // is about 0.2992, 1 - cos(_w) is about 0.0444 and 2^(1/3) - 1 is about 0.2599, so
                // _b is about 0.171.
                _b = (1.0 - Math.Cos(_w)) / (Math.Pow(Sqrt2, 2.0 / gausspoles) - 1.0);

                // With _aa at 1, every _c power is 0, so r becomes 0 and y is the whole typical
                // price.
                if (gaussperiod == 1)
                {
                    _aa = 1.0;
                }
                else
                {
                    // Positive root of the alpha quadratic. For _b of about 0.171 this gives _aa
                    // of about -0.171 + sqrt(0.371), which is about 0.438. A period of 1 skips the
                    // root and passes price straight through.
                    _aa = -_b + Math.Sqrt(_b * (_b + 2.0));
                }

                // Binomial weights for past outputs. With _aa about 0.438, _c1 is about 0.562, _c2
                // about 0.316 and _c3 about 0.178.
                _c1 = (1.0 - _aa);
                _c2 = _c1 * _c1;
                _c3 = _c2 * _c1;
                _c4 = _c3 * _c1;

                // Weights for the current price. With _aa about 0.438, _a2 is about 0.192 and _a3
                // about 0.084.
                _a2 = _aa * _aa;
                _a3 = _a2 * _aa;
                _a4 = _a3 * _aa;
            }
		}
        #endregion


        #region FormatPriceMarker
        /// <summary>
        /// "N4" gives four decimals with the current culture's group separators. For example,
        /// 1234.5 becomes "1,234.5000" under en-US.
        /// </summary>
        public override string FormatPriceMarker(double price)
		{
			return price.ToString("N4");
		}
		#endregion


        #region OnCalculateMinMax
        /// <summary>
        /// Scans PM across the visible bars and makes the scale symmetric around zero. Its
        /// half-height is the larger of the biggest absolute PM value and the anchor level, plus
        /// LineWhiteSpace percent.
        /// </summary>
        public override void OnCalculateMinMax()
        {
            double minValueValue = double.MaxValue;
            double maxValueValue = double.MinValue;
            double absvalue = 0;

            // With fewer than 2 visible bars the method returns before assigning anything, so
            // MaxValue and MinValue keep their earlier values.
            int VisibleBars = ChartBars.ToIndex - ChartBars.FromIndex + 1;
            if (VisibleBars < 2) return;

            for (int idx = ChartBars.FromIndex; idx <= ChartBars.ToIndex; idx++)
            {
                // Only PM is scanned. Envelope equals PM and the dots sit at zero, so neither can
                // widen the range.
                if ((Values[PM_NDX].GetValueAt(idx)) > maxValueValue) maxValueValue = Values[PM_NDX].GetValueAt(idx);
                if ((Values[PM_NDX].GetValueAt(idx)) < minValueValue) minValueValue = Values[PM_NDX].GetValueAt(idx);
            }
            // Taking absolute values keeps the scale right even when all values have one sign. For
            // example, values from -0.9 to -0.3 give 0.9.
            maxValueValue = Math.Abs(maxValueValue);
            minValueValue = Math.Abs(minValueValue);
            absvalue = Math.Max(maxValueValue, minValueValue);

            double mid = 0;
            // The anchor chooses which level must stay visible. An anchor value not listed here
            // leaves mid at 0, so only the data sets the scale.
            switch (ScalingLineAnchor)
            {
                case nsLANVEMEX.eScalingLineAnchorType.Level1:
                    mid = ActLevel1;
                    break;

                case nsLANVEMEX.eScalingLineAnchorType.Level2:
                    mid = ActLevel2;
                    break;

                case nsLANVEMEX.eScalingLineAnchorType.Level3:
                    mid = ActLevel3;
                    break;

            }
            // LineWhiteSpace is a double, so /100 keeps the fraction: 5 gives a factor of 1.05.
            // For example, a peak of 1.2 with an anchor of 1.0 gives ±1.26, and a peak of 0.4 with
            // the same anchor gives ±1.05.
            MaxValue = Math.Max(absvalue, mid) * (1 + LineWhiteSpace / 100);
            MinValue = -MaxValue;
        }
        #endregion


        #region OnBarUpdate

        /// <summary>
        /// Runs the Gaussian filter, then the oscillator and coloring, then the dots. The first two
        /// run from bar 0, and the dots start at gaussperiod.
        /// </summary>
        protected override void OnBarUpdate()
        {
            #region Gaussian
            // Bars 0 to 2 are seeded with the typical price, so GaussMA[1] to GaussMA[3] all exist
            // when the recursion starts on bar 3.
            if (CurrentBar < gausspoles)
            {

                GaussMA[0] = ((Close[0] + High[0] + Low[0]) / 3.0);

            }
            else
            {
                // r uses only completed bars, whose values do not change within a bar, so it is
                // computed once on the first tick. y below follows the forming bar on every tick.
                if (IsFirstTickOfBar)
                {
                    // This is the binomial expansion of (1 - alpha) to the pole count. For 3
                    // poles, the weights with _aa about 0.438 are 1.686, -0.947 and 0.178, and
                    // adding _a3 of 0.084 gives a total of 1, so a flat price gives a flat output.
                    switch (gausspoles)
                    {
                        case 1:
                            r = _c1 * GaussMA[1];
                            break;
                        case 2:
                            r = 2.0 * _c1 * GaussMA[1] - _c2 * GaussMA[2];
                            break;
                        case 3:
                            r = 3.0 * _c1 * GaussMA[1] - 3.0 * _c2 * GaussMA[2] + _c3 * GaussMA[3];
                            break;
                        case 4:
                            r = 4.0 * _c1 * GaussMA[1] - 6.0 * _c2 * GaussMA[2] + 4.0 * _c3 * GaussMA[3] - _c4 * GaussMA[4];
                            break;

                    }

                }
                // The current typical price is scaled by alpha to the pole count, about 0.084 for
                // three poles.
                switch (gausspoles)
                {
                    case 1:
                        y = _aa * ((Close[0] + High[0] + Low[0]) / 3.0);
                        break;
                    case 2:
                        y = _a2 * ((Close[0] + High[0] + Low[0]) / 3.0);
                        break;
                    case 3:
                        y = _a3 * ((Close[0] + High[0] + Low[0]) / 3.0);
                        break;
                    case 4:
                        y = _a4 * ((Close[0] + High[0] + Low[0]) / 3.0);
                        break;
                }

                // On later ticks of the same bar this overwrites GaussMA[0] with a fresh y plus
                // the unchanged r.
                GaussMA[0] = y + r;

            }
            #endregion Gaussian

            #region Yoda

            // The oscillator reads Input, which the factory methods set to the chosen series. The
            // Gaussian filter above always uses Close, High and Low.
            double tVal = Input[0];
            // On bar 0 both EMAs start at the first value, so their difference and PM begin at 0.
            // The level lines are drawn only here.
            if (CurrentBar == 0)
            {
                fastEma[0] = tVal;
                slowEma[0] = tVal;

                Yoda[0] = 0;
                YodaEnvelope[0] = Yoda[0];

                // Each level is drawn at plus and minus its value under a fixed tag, so the six
                // lines are single objects.
                HoriLine_L1p = Draw.HorizontalLine(this, "L1p", ActLevel1, H1linesUpColor, H1UpDashStyle, H1LineUpWidth, false);
                HoriLine_L1m = Draw.HorizontalLine(this, "L1m", -ActLevel1, H1linesDnColor, H1DnDashStyle, H1LineDnWidth, false);

                HoriLine_L2p = Draw.HorizontalLine(this, "L2p", ActLevel2, H2linesUpColor, H2UpDashStyle, H2LineUpWidth, false);
                HoriLine_L2m = Draw.HorizontalLine(this, "L2m", -ActLevel2, H2linesDnColor, H2DnDashStyle, H2LineDnWidth, false);

                HoriLine_L3p = Draw.HorizontalLine(this, "L3p", ActLevel3, H3linesUpColor, H3UpDashStyle, H3LineUpWidth, false);
                HoriLine_L3m = Draw.HorizontalLine(this, "L3m", -ActLevel3, H3linesDnColor, H3DnDashStyle, H3LineDnWidth, false);

                // Opacity:
                HoriLine_L1p.Stroke.Opacity = H1UpOpacity;
                HoriLine_L1m.Stroke.Opacity = H1DnOpacity;

                HoriLine_L2p.Stroke.Opacity = H2UpOpacity;
                HoriLine_L2m.Stroke.Opacity = H2DnOpacity;

                HoriLine_L3p.Stroke.Opacity = H3UpOpacity;
                HoriLine_L3m.Stroke.Opacity = H3DnOpacity;

            }
            else
            {
                // Standard EMA step from the previous bar's stored value. For example, with a
                // weight of 0.1538, a previous 100 and an input of 101, the result is 100.1538.
                double tFastemaCurr = constant1 * tVal + constant2 * (fastEma[1]);
                double tSlowemaCurr = constant3 * tVal + constant4 * (slowEma[1]);
                double tDiff        = (tFastemaCurr - tSlowemaCurr);
                // Smooths the EMA difference. On bar 1, Yoda[1] is the 0 seeded on bar 0.
                double tSmooth      = constant5 * tDiff + constant6 * (Yoda[1]);

                // Stored so that the next bar's [1] reads these values.
                fastEma[0]  = tFastemaCurr;
                slowEma[0]  = tSlowemaCurr;
                Yoda[0]     = tSmooth;

                YodaEnvelope[0] = Yoda[0]; // Match it to the plot

                // In Natural mode, equal closes count as bearish. For any ColorBars value other
                // than Natural or Indicator, BarBrush is never assigned.
                if (ColorBars == nsLANVEMEX.eColorBarsType.Natural)
                {
                    if (Close[0] > Close[1]) BarBrush = BullColor;
                    else BarBrush = BearColor;
                }
                // A flat oscillator counts as rising. PM and Envelope are colored per bar, and in
                // Indicator mode the price bar follows.
                if (Yoda[0] >= Yoda[1])
                {
                    PlotBrushes[PM_NDX][0]      = IndicatorUpColor;
                    PlotBrushes[EN_NDX][0]      = IndicatorUpColor;
                    if (ColorBars == nsLANVEMEX.eColorBarsType.Indicator) BarBrush = BullColor;
                }
                else
                {
                    PlotBrushes[PM_NDX][0]      = IndicatorDnColor;
                    PlotBrushes[EN_NDX][0]      = IndicatorDnColor;
                    if (ColorBars == nsLANVEMEX.eColorBarsType.Indicator) BarBrush = BearColor;

                }
            }
            #endregion

            // The dots need GaussMA[1] and gaussperiod bars of history. Before bar 21, RM is left
            // unset.
            if (CurrentBar < gaussperiod) return;

            // Dots always sit at zero, and only their color carries the filter's direction.
            SqueezeDots[0] = 0.0;

            // Only a strictly rising filter gets the bullish brush. Flat or falling bars get the
            // bearish one.
            if (GaussMA[0] > GaussMA[1]) PlotBrushes[RM_NDX][0] = PBFBullishDotBrush;
            else
                PlotBrushes[RM_NDX][0] = PBFBearishDotBrush;
        }  
        #endregion


        #region Properties
        /// <summary>
        /// Exposes the PM plot so other scripts can read the oscillator. It is hidden from the grid
        /// and from XML.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> Yoda
        {
            get { return Values[PM_NDX]; }
        }

        /// <summary>
        /// The RM plot: zero on each bar from gaussperiod on, colored by the Gaussian filter's
        /// direction.
        /// </summary>
        [XmlIgnore()]
        [Browsable(false)]
        public Series<double> SqueezeDots
        { get { return Values[RM_NDX]; } }

        /// <summary>
        /// The Envelope plot, which holds the same values as Yoda.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> YodaEnvelope
        {
            get { return Values[EN_NDX]; }
        }

        /// <summary>
        /// Headroom percent used by OnCalculateMinMax. It may not be negative.
        /// </summary>
        [NinjaScriptProperty]
        [Range(0.0, double.MaxValue)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Line White Space  % of Max", GroupName = "Level", Order = 1)]
        public double LineWhiteSpace
        { get; set; } 

        /// <summary>
        /// Selects the base level. It is read once in DataLoaded.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "Chart Type", GroupName = "Level", Order = 2)]
        public nsLANVEMEX.eChartsType ChartType
        { get; set; } 

        /// <summary>
        /// Selects which of the three levels OnCalculateMinMax keeps inside the scale.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "Scaling Line Anchor", GroupName = "Level", Order = 3)]
        public nsLANVEMEX.eScalingLineAnchorType ScalingLineAnchor
        { get; set; }

        #region ColorPickers
        /// <summary>
        /// Brushes are excluded from XML, and the string property that follows saves them as text
        /// instead.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "Indicator Up Color", GroupName = "Colors",	Order = 0)]
        [XmlIgnore()]
        public Brush IndicatorUpColor
		{ get; set; }

		/// <summary>
		/// Converts the brush to and from text with Serialize so workspaces and templates can store
		/// it.
		/// </summary>
		[Browsable(false)]
		public string IndicatorUpColorSerializable
		{
            get { return Serialize.BrushToString(IndicatorUpColor); }
			set { IndicatorUpColor = Serialize.StringToBrush(value); }
		}

        [NinjaScriptProperty]
		[Display(Name = "Indicator Down Color", GroupName = "Colors", Order = 1)]
        [XmlIgnore()]
        public Brush IndicatorDnColor
		{ get; set; }

		[Browsable(false)]
		public string IndicatorDnColorSerializable
		{
            get { return Serialize.BrushToString(IndicatorDnColor); }
			set { IndicatorDnColor = Serialize.StringToBrush(value); }
		}

        /// <summary>
        /// The two dot brushes have no NinjaScriptProperty, so they are in neither the factory
        /// signature nor the cache comparison.
        /// </summary>
        [Display(Name = "SQ Up Color", Description = "Colors", GroupName = "Colors", Order = 2)]
        [XmlIgnore()]
        public Brush PBFBullishDotBrush
        {get; set;}

        [Browsable(false)]
        public string PBFBullishDotBrushSerializable
        {
            get { return Serialize.BrushToString(PBFBullishDotBrush); }
            set { PBFBullishDotBrush = Serialize.StringToBrush(value); }
        }

        [Display(Name = "SQ Down Color", Description = "Colors", GroupName = "Colors", Order = 3)]
        [XmlIgnore()]
        public Brush PBFBearishDotBrush
        {
            get; set;
        }

        [Browsable(false)]
        public string PBFBearishDotBrushSerializable
        {
            get { return Serialize.BrushToString(PBFBearishDotBrush); }
            set { PBFBearishDotBrush = Serialize.StringToBrush(value); }
        }

        /// <summary>
        /// Sets AutoWidth on PM and Envelope in Configure.
        /// </summary>
        [NinjaScriptProperty]
		[Display(Name = "Match Data Width", GroupName = "Bars", Order = 2)]
		[XmlIgnore]
		public bool MatchDataSeries
		{ get; set; }

        /// <summary>
        /// Chooses whether bars are colored by close against close or by oscillator direction.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "Color Bars", GroupName = "Bars", Order = 0)]
        public nsLANVEMEX.eColorBarsType ColorBars
        { get; set; }

        /// <summary>
        /// Brush for up bars in both ColorBars modes.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "Bull Color", GroupName = "Bars", Order = 1)]
        [XmlIgnore()]
        public Brush BullColor
        { get; set; }

        [Browsable(false)]
        public string BullColorSerializable
        {
            get { return Serialize.BrushToString(BullColor); }
            set { BullColor = Serialize.StringToBrush(value); }
        }

        /// <summary>
        /// Brush for down bars, including bars whose close equals the previous close in Natural
        /// mode.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "Bear Color", GroupName = "Bars", Order = 2)]
        [XmlIgnore()]
        public Brush BearColor
        { get; set; }

        [Browsable(false)]
		public string BearColorSerializable
		{
            get { return Serialize.BrushToString(BearColor); }
			set { BearColor = Serialize.StringToBrush(value); }
		}

        /// <summary>
        /// The six H colors go to the ± lines at levels 1 to 3 when they are drawn on bar 0.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "H1 line UpColor", GroupName = "Level Colors", Order = 1)]
        [XmlIgnore()]
        public Brush H1linesUpColor
        { get; set; }

        [Browsable(false)]
        public string H1linesUpColorSerializable
        {
            get { return Serialize.BrushToString(H1linesUpColor); }
            set { H1linesUpColor = Serialize.StringToBrush(value); }
        }

        [NinjaScriptProperty]
        [Display(Name = "H1 line DnColor", GroupName = "Level Colors", Order = 2)]
        [XmlIgnore()]
        public Brush H1linesDnColor
        { get; set; }

        [Browsable(false)]
        public string H1linesDnColorSerializable
        {
            get { return Serialize.BrushToString(H1linesDnColor); }
            set { H1linesDnColor = Serialize.StringToBrush(value); }
        }

        [NinjaScriptProperty]
        [Display(Name = "H2 line UpColor", GroupName = "Level Colors", Order = 3)]
        [XmlIgnore()]
        public Brush H2linesUpColor
        { get; set; }

        [Browsable(false)]
        public string H2linesUpColorSerializable
        {
            get { return Serialize.BrushToString(H2linesUpColor); }
            set { H2linesUpColor = Serialize.StringToBrush(value); }
        }

        [NinjaScriptProperty]
        [Display(Name = "H2 line DnColor", GroupName = "Level Colors", Order = 4)]
        [XmlIgnore()]
        public Brush H2linesDnColor
        { get; set; }

        [Browsable(false)]
        public string H2linesDnColorSerializable
        {
            get { return Serialize.BrushToString(H2linesDnColor); }
            set { H2linesDnColor = Serialize.StringToBrush(value); }
        }

        [NinjaScriptProperty]
        [Display(Name = "H3 line UpColor", GroupName = "Level Colors", Order = 5)]
        [XmlIgnore()]
        public Brush H3linesUpColor
        { get; set; }

        [Browsable(false)]
        public string H3linesUpColorSerializable
        {
            get { return Serialize.BrushToString(H3linesUpColor); }
            set { H3linesUpColor = Serialize.StringToBrush(value); }
        }

        [NinjaScriptProperty]
        [Display(Name = "H3 line DnColor", GroupName = "Level Colors", Order = 6)]
        [XmlIgnore()]
        public Brush H3linesDnColor
        { get; set; }

        [Browsable(false)]
        public string H3linesDnColorSerializable
        {
            get { return Serialize.BrushToString(H3linesDnColor); }
            set { H3linesDnColor = Serialize.StringToBrush(value); }
        }
        #endregion

        #region LineWidths

        /// <summary>
        /// Line widths of at least 1, applied only when the lines are drawn on bar 0.
        /// </summary>
        [NinjaScriptProperty]
        [Range(1, int.MaxValue)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "H1 Line UpWidth", GroupName = "Level Width", Order = 0)]
        public int H1LineUpWidth
        { get; set; }

        [NinjaScriptProperty]
        [Range(1, int.MaxValue)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "H1 Line DnWidth", GroupName = "Level Width", Order = 1)]
        public int H1LineDnWidth
        { get; set; }

        [NinjaScriptProperty]
        [Range(1, int.MaxValue)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "H2 Line UpWidth", GroupName = "Level Width", Order = 2)]
        public int H2LineUpWidth
        { get; set; }

        [NinjaScriptProperty]
        [Range(1, int.MaxValue)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "H2 Line DnWidth", GroupName = "Level Width", Order = 3)]
        public int H2LineDnWidth
        { get; set; }

        [NinjaScriptProperty]
        [Range(1, int.MaxValue)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "H3 Line UpWidth", GroupName = "Level Width", Order = 4)]
        public int H3LineUpWidth
        { get; set; }

        [NinjaScriptProperty]
        [Range(1, int.MaxValue)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "H3 Line DnWidth", GroupName = "Level Width", Order = 5)]
        public int H3LineDnWidth
        { get; set; }
        #endregion

        #region LinesOpacity
        /// <summary>
        /// Line opacities between 1 and 100, written to each line's Stroke after drawing.
        /// </summary>
        [NinjaScriptProperty]
        [Range(1, 100)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "H1 Line Up Opacity", GroupName = "Level Opacity", Order = 0)]
        public int H1UpOpacity
        { get; set; }

        [NinjaScriptProperty]
        [Range(1, 100)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "H1 Line Dn Opacity", GroupName = "Level Opacity", Order = 1)]
        public int H1DnOpacity
        { get; set; }

        [NinjaScriptProperty]
        [Range(1, 100)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "H2 Line Up Opacity", GroupName = "Level Opacity", Order = 2)]
        public int H2UpOpacity
        { get; set; }

        [NinjaScriptProperty]
        [Range(1, 100)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "H2 Line Dn Opacity", GroupName = "Level Opacity", Order = 3)]
        public int H2DnOpacity
        { get; set; }

        [NinjaScriptProperty]
        [Range(1, 100)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "H3 Line Up Opacity", GroupName = "Level Opacity", Order = 4)]
        public int H3UpOpacity
        { get; set; }

        [NinjaScriptProperty]
        [Range(1, 100)]
        [Display(ResourceType = typeof(Custom.Resource), Name = "H3 Line Dn Opacity", GroupName = "Level Opacity", Order = 5)]
        public int H3DnOpacity
        { get; set; }
        #endregion


        #region LinesStyle
        /// <summary>
        /// Dash styles have no NinjaScriptProperty, so the factory neither takes them nor compares
        /// them.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "H1 Line Up Style", GroupName = "Level Style", Order = 0)]

        public DashStyleHelper H1UpDashStyle
        { get; set; }
        [Display(ResourceType = typeof(Custom.Resource), Name = "H1 Line Dn Style", GroupName = "Level Style", Order = 1)]

        public DashStyleHelper H1DnDashStyle
        { get; set; }
        [Display(ResourceType = typeof(Custom.Resource), Name = "H2 Line Up Style", GroupName = "Level Style", Order = 2)]

        public DashStyleHelper H2UpDashStyle
        { get; set; }
        [Display(ResourceType = typeof(Custom.Resource), Name = "H2 Line Dn Style", GroupName = "Level Style", Order = 3)]

        public DashStyleHelper H2DnDashStyle
        { get; set; }
        [Display(ResourceType = typeof(Custom.Resource), Name = "H3 Line Up Style", GroupName = "Level Style", Order = 4)]

        public DashStyleHelper H3UpDashStyle
        { get; set; }
        [Display(ResourceType = typeof(Custom.Resource), Name = "H3 Line Dn Style", GroupName = "Level Style", Order = 5)]

        public DashStyleHelper H3DnDashStyle
        { get; set; }
        #endregion LinesStyle

        #endregion
    }
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		/// <summary>
		/// Instances made through the factory below, searched before any new one is created.
		/// </summary>
		private LANVEMEX.LANVEMEX_Oddsmaker[] cacheLANVEMEX_Oddsmaker;
		/// <summary>
		/// Overload that uses the calling script's own Input as the data series.
		/// </summary>
		public LANVEMEX.LANVEMEX_Oddsmaker LANVEMEX_Oddsmaker(double lineWhiteSpace, nsLANVEMEX.eChartsType chartType, nsLANVEMEX.eScalingLineAnchorType scalingLineAnchor, System.Windows.Media.Brush indicatorUpColor, System.Windows.Media.Brush indicatorDnColor, bool matchDataSeries, nsLANVEMEX.eColorBarsType colorBars, System.Windows.Media.Brush bullColor, System.Windows.Media.Brush bearColor, System.Windows.Media.Brush h1linesUpColor, System.Windows.Media.Brush h1linesDnColor, System.Windows.Media.Brush h2linesUpColor, System.Windows.Media.Brush h2linesDnColor, System.Windows.Media.Brush h3linesUpColor, System.Windows.Media.Brush h3linesDnColor, int h1LineUpWidth, int h1LineDnWidth, int h2LineUpWidth, int h2LineDnWidth, int h3LineUpWidth, int h3LineDnWidth, int h1UpOpacity, int h1DnOpacity, int h2UpOpacity, int h2DnOpacity, int h3UpOpacity, int h3DnOpacity)
		{
			return LANVEMEX_Oddsmaker(Input, lineWhiteSpace, chartType, scalingLineAnchor, indicatorUpColor, indicatorDnColor, matchDataSeries, colorBars, bullColor, bearColor, h1linesUpColor, h1linesDnColor, h2linesUpColor, h2linesDnColor, h3linesUpColor, h3linesDnColor, h1LineUpWidth, h1LineDnWidth, h2LineUpWidth, h2LineDnWidth, h3LineUpWidth, h3LineDnWidth, h1UpOpacity, h1DnOpacity, h2UpOpacity, h2DnOpacity, h3UpOpacity, h3DnOpacity);
		}

		/// <summary>
		/// Does a linear search for an instance whose 27 settings and input all match. Brushes are
		/// compared with ==, which for Brush compares references, so a new brush of the same color
		/// does not match.
		/// </summary>
		public LANVEMEX.LANVEMEX_Oddsmaker LANVEMEX_Oddsmaker(ISeries<double> input, double lineWhiteSpace, nsLANVEMEX.eChartsType chartType, nsLANVEMEX.eScalingLineAnchorType scalingLineAnchor, System.Windows.Media.Brush indicatorUpColor, System.Windows.Media.Brush indicatorDnColor, bool matchDataSeries, nsLANVEMEX.eColorBarsType colorBars, System.Windows.Media.Brush bullColor, System.Windows.Media.Brush bearColor, System.Windows.Media.Brush h1linesUpColor, System.Windows.Media.Brush h1linesDnColor, System.Windows.Media.Brush h2linesUpColor, System.Windows.Media.Brush h2linesDnColor, System.Windows.Media.Brush h3linesUpColor, System.Windows.Media.Brush h3linesDnColor, int h1LineUpWidth, int h1LineDnWidth, int h2LineUpWidth, int h2LineDnWidth, int h3LineUpWidth, int h3LineDnWidth, int h1UpOpacity, int h1DnOpacity, int h2UpOpacity, int h2DnOpacity, int h3UpOpacity, int h3DnOpacity)
		{
			if (cacheLANVEMEX_Oddsmaker != null)
				for (int idx = 0; idx < cacheLANVEMEX_Oddsmaker.Length; idx++)
					if (cacheLANVEMEX_Oddsmaker[idx] != null && cacheLANVEMEX_Oddsmaker[idx].LineWhiteSpace == lineWhiteSpace && cacheLANVEMEX_Oddsmaker[idx].ChartType == chartType && cacheLANVEMEX_Oddsmaker[idx].ScalingLineAnchor == scalingLineAnchor && cacheLANVEMEX_Oddsmaker[idx].IndicatorUpColor == indicatorUpColor && cacheLANVEMEX_Oddsmaker[idx].IndicatorDnColor == indicatorDnColor && cacheLANVEMEX_Oddsmaker[idx].MatchDataSeries == matchDataSeries && cacheLANVEMEX_Oddsmaker[idx].ColorBars == colorBars && cacheLANVEMEX_Oddsmaker[idx].BullColor == bullColor && cacheLANVEMEX_Oddsmaker[idx].BearColor == bearColor && cacheLANVEMEX_Oddsmaker[idx].H1linesUpColor == h1linesUpColor && cacheLANVEMEX_Oddsmaker[idx].H1linesDnColor == h1linesDnColor && cacheLANVEMEX_Oddsmaker[idx].H2linesUpColor == h2linesUpColor && cacheLANVEMEX_Oddsmaker[idx].H2linesDnColor == h2linesDnColor && cacheLANVEMEX_Oddsmaker[idx].H3linesUpColor == h3linesUpColor && cacheLANVEMEX_Oddsmaker[idx].H3linesDnColor == h3linesDnColor && cacheLANVEMEX_Oddsmaker[idx].H1LineUpWidth == h1LineUpWidth && cacheLANVEMEX_Oddsmaker[idx].H1LineDnWidth == h1LineDnWidth && cacheLANVEMEX_Oddsmaker[idx].H2LineUpWidth == h2LineUpWidth && cacheLANVEMEX_Oddsmaker[idx].H2LineDnWidth == h2LineDnWidth && cacheLANVEMEX_Oddsmaker[idx].H3LineUpWidth == h3LineUpWidth && cacheLANVEMEX_Oddsmaker[idx].H3LineDnWidth == h3LineDnWidth && cacheLANVEMEX_Oddsmaker[idx].H1UpOpacity == h1UpOpacity && cacheLANVEMEX_Oddsmaker[idx].H1DnOpacity == h1DnOpacity && cacheLANVEMEX_Oddsmaker[idx].H2UpOpacity == h2UpOpacity && cacheLANVEMEX_Oddsmaker[idx].H2DnOpacity == h2DnOpacity && cacheLANVEMEX_Oddsmaker[idx].H3UpOpacity == h3UpOpacity && cacheLANVEMEX_Oddsmaker[idx].H3DnOpacity == h3DnOpacity && cacheLANVEMEX_Oddsmaker[idx].EqualsInput(input))
						return cacheLANVEMEX_Oddsmaker[idx];
			// With no match, a new instance is built with the given settings, so its constructor
			// and VendorLicense call run, and CacheIndicator adds it to the array.
			return CacheIndicator<LANVEMEX.LANVEMEX_Oddsmaker>(new LANVEMEX.LANVEMEX_Oddsmaker(){ LineWhiteSpace = lineWhiteSpace, ChartType = chartType, ScalingLineAnchor = scalingLineAnchor, IndicatorUpColor = indicatorUpColor, IndicatorDnColor = indicatorDnColor, MatchDataSeries = matchDataSeries, ColorBars = colorBars, BullColor = bullColor, BearColor = bearColor, H1linesUpColor = h1linesUpColor, H1linesDnColor = h1linesDnColor, H2linesUpColor = h2linesUpColor, H2linesDnColor = h2linesDnColor, H3linesUpColor = h3linesUpColor, H3linesDnColor = h3linesDnColor, H1LineUpWidth = h1LineUpWidth, H1LineDnWidth = h1LineDnWidth, H2LineUpWidth = h2LineUpWidth, H2LineDnWidth = h2LineDnWidth, H3LineUpWidth = h3LineUpWidth, H3LineDnWidth = h3LineDnWidth, H1UpOpacity = h1UpOpacity, H1DnOpacity = h1DnOpacity, H2UpOpacity = h2UpOpacity, H2DnOpacity = h2DnOpacity, H3UpOpacity = h3UpOpacity, H3DnOpacity = h3DnOpacity }, input, ref cacheLANVEMEX_Oddsmaker);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		/// <summary>
		/// Strategies forward to the hosting indicator's factory with their own Input.
		/// </summary>
		public Indicators.LANVEMEX.LANVEMEX_Oddsmaker LANVEMEX_Oddsmaker(double lineWhiteSpace, nsLANVEMEX.eChartsType chartType, nsLANVEMEX.eScalingLineAnchorType scalingLineAnchor, System.Windows.Media.Brush indicatorUpColor, System.Windows.Media.Brush indicatorDnColor, bool matchDataSeries, nsLANVEMEX.eColorBarsType colorBars, System.Windows.Media.Brush bullColor, System.Windows.Media.Brush bearColor, System.Windows.Media.Brush h1linesUpColor, System.Windows.Media.Brush h1linesDnColor, System.Windows.Media.Brush h2linesUpColor, System.Windows.Media.Brush h2linesDnColor, System.Windows.Media.Brush h3linesUpColor, System.Windows.Media.Brush h3linesDnColor, int h1LineUpWidth, int h1LineDnWidth, int h2LineUpWidth, int h2LineDnWidth, int h3LineUpWidth, int h3LineDnWidth, int h1UpOpacity, int h1DnOpacity, int h2UpOpacity, int h2DnOpacity, int h3UpOpacity, int h3DnOpacity)
		{
			return indicator.LANVEMEX_Oddsmaker(Input, lineWhiteSpace, chartType, scalingLineAnchor, indicatorUpColor, indicatorDnColor, matchDataSeries, colorBars, bullColor, bearColor, h1linesUpColor, h1linesDnColor, h2linesUpColor, h2linesDnColor, h3linesUpColor, h3linesDnColor, h1LineUpWidth, h1LineDnWidth, h2LineUpWidth, h2LineDnWidth, h3LineUpWidth, h3LineDnWidth, h1UpOpacity, h1DnOpacity, h2UpOpacity, h2DnOpacity, h3UpOpacity, h3DnOpacity);
		}

		/// <summary>
		/// Same forwarding, with an explicit input series.
		/// </summary>
		public Indicators.LANVEMEX.LANVEMEX_Oddsmaker LANVEMEX_Oddsmaker(ISeries<double> input , double lineWhiteSpace, nsLANVEMEX.eChartsType chartType, nsLANVEMEX.eScalingLineAnchorType scalingLineAnchor, System.Windows.Media.Brush indicatorUpColor, System.Windows.Media.Brush indicatorDnColor, bool matchDataSeries, nsLANVEMEX.eColorBarsType colorBars, System.Windows.Media.Brush bullColor, System.Windows.Media.Brush bearColor, System.Windows.Media.Brush h1linesUpColor, System.Windows.Media.Brush h1linesDnColor, System.Windows.Media.Brush h2linesUpColor, System.Windows.Media.Brush h2linesDnColor, System.Windows.Media.Brush h3linesUpColor, System.Windows.Media.Brush h3linesDnColor, int h1LineUpWidth, int h1LineDnWidth, int h2LineUpWidth, int h2LineDnWidth, int h3LineUpWidth, int h3LineDnWidth, int h1UpOpacity, int h1DnOpacity, int h2UpOpacity, int h2DnOpacity, int h3UpOpacity, int h3DnOpacity)
		{
			return indicator.LANVEMEX_Oddsmaker(input, lineWhiteSpace, chartType, scalingLineAnchor, indicatorUpColor, indicatorDnColor, matchDataSeries, colorBars, bullColor, bearColor, h1linesUpColor, h1linesDnColor, h2linesUpColor, h2linesDnColor, h3linesUpColor, h3linesDnColor, h1LineUpWidth, h1LineDnWidth, h2LineUpWidth, h2LineDnWidth, h3LineUpWidth, h3LineDnWidth, h1UpOpacity, h1DnOpacity, h2UpOpacity, h2DnOpacity, h3UpOpacity, h3DnOpacity);
		}
	}
}

#endregion
