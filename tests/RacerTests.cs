/*
 * Runs LANVEMEX_Racer on a straight rise and fall, where linear regression matches the closes
 * exactly. It checks the Lin and Ave plots, the trend colours and shaded regions of the default
 * type, the Crawl type's settings, and how IsBrushEqual compares brushes.
 */
using System;
using System.Linq;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators.LANVEMEX;
using Xunit;
using Brushes = System.Windows.Media.Brushes;
using SolidColorBrush = System.Windows.Media.SolidColorBrush;

namespace NinjaTrader.Custom.Tests
{
	public class RacerTests
	{
		/// <summary>Up a straight line for 40 bars, then down one: LinReg follows a line exactly.</summary>
		private static readonly double[] Closes = Enumerable.Range(0, 80).Select(bar => bar < 40 ? 100.0 + bar : 139.0 - (bar - 39)).ToArray();

		[Fact]
		public void FastRacerPlotsLinRegAndItsEmaColouredAndShadedByTrend()
		{
			LANVEMEX_Racer racer = Made.Run(Made.Closes(Closes), new LANVEMEX_Racer());

			Assert.Equal(new[] { ("Lin", 2f, PlotStyle.Dot), ("Ave", 4f, PlotStyle.Dot) }, racer.Plots.Select(plot => (plot.Name, plot.Width, plot.PlotStyle)));
			Assert.Equal((1, -1), (racer.Displacement, racer.ZOrder));
			double[] lin = Enumerable.Range(0, 80).Select(bar => racer.Lin.GetValueAt(bar)).ToArray();
			// Bars 40 to 68 are skipped because their regression window still reaches back across
			// the peak at bar 39; from bar 69 on, it holds only falling bars.
			foreach (int bar in Enumerable.Range(0, 40).Concat(Enumerable.Range(69, 11)))
				Assert.Equal(Closes[bar], lin[bar], 6);
			double[] ave = Made.Ema(lin, nsLANVEMEX.QC.Raptor_Period_EMA7);
			for (int bar = 0; bar < 80; bar++)
				Assert.Equal(ave[bar], racer.Ave.GetValueAt(bar), 9);

			// From MinBarsNeeded (30 + 7) on, each bar takes the colour of the previous bar's trend.
			bool[] upTrend = new bool[80];
			// upTrend[36] stays false, so bar 37 itself is coloured Purple; a tie of Lin and Ave
			// keeps the previous trend.
			for (int bar = 37; bar < 80; bar++)
			{
				upTrend[bar] = lin[bar] > ave[bar] || (lin[bar] == ave[bar] && upTrend[bar - 1]);
				Assert.Equal(upTrend[bar - 1] ? Brushes.LimeGreen : Brushes.Purple, racer.PlotBrushes[0].GetValueAt(bar));
				Assert.Equal(upTrend[bar - 1] ? Brushes.LimeGreen : Brushes.Purple, racer.PlotBrushes[1].GetValueAt(bar));
			}
			Assert.Null(racer.PlotBrushes[0].GetValueAt(36));

			// The up trend starts at bar 37 and flips down once after the turn.
			int flip = Enumerable.Range(38, 42).First(bar => !upTrend[bar]);
			Assert.True(flip > 40 && Enumerable.Range(flip, 80 - flip).All(bar => !upTrend[bar]));
			Assert.Equal(new[] { "Region1", "Region37", "Region" + flip }, racer.DrawObjects.Keys);
			Region up = (Region)racer.DrawObjects["Region37"], down = (Region)racer.DrawObjects["Region" + flip];
			// The up region spans bar 37 to the flip, and the down region spans the flip to the
			// last bar, 79, both filled between Lin and Ave at opacity 40.
			Assert.Equal((37, flip, Brushes.LimeGreen, 40), (up.StartBar, up.EndBar, up.AreaBrush, up.AreaOpacity));
			Assert.Equal((flip, 79, Brushes.Purple, 40), (down.StartBar, down.EndBar, down.AreaBrush, down.AreaOpacity));
			Assert.Same(racer.Lin, down.Series1);
			Assert.Same(racer.Ave, down.Series2);
			Assert.Equal((0.12345).ToString("N4"), racer.FormatPriceMarker(0.12345));
		}

		[Fact]
		public void CrawlRunsToTheLastBarColouringOneBarAhead()
		{
			LANVEMEX_Racer racer = Made.Run(Made.Closes(Closes), new LANVEMEX_Racer { RacerType = nsLANVEMEX.eRacerType.Crawl });

			// An AvePeriod of 1 gives the EMA a weight of 2/(1+1) = 1 on the input, so Ave equals
			// Lin on every bar.
			Assert.Equal((1, -140000), (racer.AvePeriod, racer.ZOrder));
			Assert.Equal(Closes[79], racer.Lin.GetValueAt(79), 6);
			Assert.All(Enumerable.Range(0, 80), bar => Assert.Equal(racer.Lin.GetValueAt(bar), racer.Ave.GetValueAt(bar)));
			// Lin equals Ave, so the trend carries on and the bar after the current one is coloured.
			Assert.Equal(Brushes.Goldenrod, racer.PlotBrushes[0].GetValueAt(80));
			Assert.Null(racer.PlotBrushes[0].GetValueAt(31));
			Assert.Empty(racer.DrawObjects);
		}

		/// <summary>
		/// A brush that is not a SolidColorBrush, for the mixed and unsupported cases below.
		/// </summary>
		private class PatternBrush : System.Windows.Media.Brush
		{
		}

		[Fact]
		public void IsBrushEqualComparesSolidBrushesByColourAndOpacityAndThrowsForOtherTypes()
		{
			SolidColorBrush red = new SolidColorBrush(Brushes.Red.Color), halfRed = new SolidColorBrush(Brushes.Red.Color) { Opacity = 0.5 };

			// A frozen brush and an unfrozen one of the same colour and opacity compare equal, so
			// the frozen state plays no part.
			Assert.True(LANVEMEX_Racer.IsBrushEqual(Brushes.Red, red));
			Assert.False(LANVEMEX_Racer.IsBrushEqual(red, halfRed));
			Assert.False(LANVEMEX_Racer.IsBrushEqual(red, Brushes.Purple));
			Assert.False(LANVEMEX_Racer.IsBrushEqual(red, new PatternBrush()));
			Assert.Throws<NotImplementedException>(() => LANVEMEX_Racer.IsBrushEqual(new PatternBrush(), new PatternBrush()));
		}
	}
}
