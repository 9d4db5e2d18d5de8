/*
 * Runs Oddsmaker on bars whose typical price equals the close and checks its PM plots against a
 * reference built from three Made.Ema passes. It also checks plot and bar colours, the level lines
 * drawn for the default chart type, and the symmetric vertical scale that ScalingLineAnchor picks.
 */
using System;
using System.Linq;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators.LANVEMEX;
using Xunit;
using Brushes = System.Windows.Media.Brushes;

namespace NinjaTrader.Custom.Tests
{
	public class OddsmakerTests
	{
		/// <summary>Bars whose typical price (H+L+C)/3 is the close.</summary>
		private static LANVEMEX_Oddsmaker Run(double[] closes, LANVEMEX_Oddsmaker oddsmaker)
		{
			return Made.Run(Made.Bars(Made.Start, closes.Select(close => (close, close + 1, close - 1, close)).ToArray()), oddsmaker);
		}

		/// <summary>EMA(Smooth) of EMA(Fast) minus EMA(Slow), 0 on the first bar.</summary>
		private static double[] Pm(double[] closes)
		{
			double[] fast = Made.Ema(closes, nsLANVEMEX.QC.Yoda_Period_Fast);
			double[] slow = Made.Ema(closes, nsLANVEMEX.QC.Yoda_Period_Slow);
			// Both EMAs seed with closes[0], so their difference, and the EMA of it, start at 0.
			return Made.Ema(closes.Select((close, bar) => fast[bar] - slow[bar]).ToArray(), nsLANVEMEX.QC.Yoda_Period_Smooth);
		}

		[Fact]
		public void OddsmakerPlotsPmWithItsColoursDotsBarColoursAndLevelLines()
		{
			// Closes climb 0.5 a bar to 119.5 at bar 39, then step to 120 at bar 40 and fall 1 a
			// bar to 101 at bar 59.
			double[] closes = Enumerable.Range(0, 60).Select(bar => bar < 40 ? 100 + bar * 0.5 : 120 - (bar - 40)).ToArray();
			LANVEMEX_Oddsmaker oddsmaker = Run(closes, new LANVEMEX_Oddsmaker());
			LANVEMEX_Oddsmaker indicatorColoured = Run(closes, new LANVEMEX_Oddsmaker { ColorBars = nsLANVEMEX.eColorBarsType.Indicator });

			double[] pm = Pm(closes);
			for (int bar = 0; bar < closes.Length; bar++)
			{
				Assert.Equal(pm[bar], oddsmaker.Yoda.GetValueAt(bar), 9);
				Assert.Equal(pm[bar], oddsmaker.YodaEnvelope.GetValueAt(bar), 9);
				if (bar == 0)
					continue;
				// A tie counts as rising for the PM colours, while Natural bar colours need a
				// strictly higher close, so an unchanged close gets IndianRed.
				bool rising = pm[bar] >= pm[bar - 1];
				Assert.Equal(rising ? Brushes.CornflowerBlue : Brushes.Red, oddsmaker.PlotBrushes[0].GetValueAt(bar));
				Assert.Equal(rising ? Brushes.CornflowerBlue : Brushes.Red, oddsmaker.PlotBrushes[2].GetValueAt(bar));
				// Natural (the default) colours bars by close against the previous close, Indicator by PM.
				Assert.Equal(closes[bar] > closes[bar - 1] ? Brushes.White : Brushes.IndianRed, oddsmaker.BarBrushes.GetValueAt(bar));
				Assert.Equal(rising ? Brushes.White : Brushes.IndianRed, indicatorColoured.BarBrushes.GetValueAt(bar));
			}

			// The Gaussian filter of the typical price rises with the ramp and falls after the turn.
			Assert.Null(oddsmaker.PlotBrushes[1].GetValueAt(20));
			Assert.All(Enumerable.Range(21, 19), bar => Assert.Equal(Brushes.White, oddsmaker.PlotBrushes[1].GetValueAt(bar)));
			Assert.Equal(Brushes.Firebrick, oddsmaker.PlotBrushes[1].GetValueAt(59));

			// ChartType c4: the base level is 0.7.
			(string Tag, double Y, object Brush)[] levels = { ("L1p", 0.7, Brushes.LimeGreen), ("L1m", -0.7, Brushes.LimeGreen), ("L2p", 1.4, Brushes.Orange),
				("L2m", -1.4, Brushes.Orange), ("L3p", 2.1, Brushes.Red), ("L3m", -2.1, Brushes.Red) };
			// The keys must come in this order: each pair sits at plus and minus 1, 2 and 3 times
			// the base level.
			Assert.Equal(levels.Select(level => level.Tag), oddsmaker.DrawObjects.Keys);
			foreach ((string tag, double y, object brush) in levels)
			{
				HorizontalLine line = (HorizontalLine)oddsmaker.DrawObjects[tag];
				Assert.Equal(y, line.Y, 9);
				Assert.Equal((brush, DashStyleHelper.DashDot, 1f, 100), (line.Stroke.Brush, line.Stroke.DashStyleHelper, line.Stroke.Width, line.Stroke.Opacity));
			}
			// Formatting the expected text with N4 in the same culture keeps the check independent
			// of the culture's separators.
			Assert.Equal((0.12345).ToString("N4"), oddsmaker.FormatPriceMarker(0.12345));
		}

		[Fact]
		public void TheScaleTakesTheLargerOfThePmInViewAndTheAnchorLevel()
		{
			// On a steady ramp PM grows to its largest at the last bar, below the Level2 line (1.4).
			double[] closes = Enumerable.Range(0, 30).Select(bar => 100 + bar * 0.05).ToArray();
			double largestPm = Math.Abs(Pm(closes).Last());

			LANVEMEX_Oddsmaker level2 = Run(closes, new LANVEMEX_Oddsmaker { ScalingLineAnchor = nsLANVEMEX.eScalingLineAnchorType.Level2 });
			// Level2 sets the scale at 1.4 plus a 5% margin, 1.47, because PM stays below that
			// line; MinValue mirrors it.
			Assert.Equal(1.4 * 1.05, level2.MaxValue, 9);
			Assert.Equal(-level2.MaxValue, level2.MinValue);

			LANVEMEX_Oddsmaker none = Run(closes, new LANVEMEX_Oddsmaker { ScalingLineAnchor = nsLANVEMEX.eScalingLineAnchorType.None });
			// With no anchor, the scale is the largest absolute PM in view plus the same 5%.
			Assert.Equal(largestPm * 1.05, none.MaxValue, 9);
			Assert.Equal(-none.MaxValue, none.MinValue);
		}
	}
}
