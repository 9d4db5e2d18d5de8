/*
 * Checks the by-name indicator calls available inside a market analyzer column and a strategy.
 * Repeated calls with one period reuse a single cached instance whose parent is the caller, and
 * the values follow the caller's bars. The column's LANVEMEX_Oddsmaker call must put each of its
 * arguments into the matching property.
 */
using System.Collections.Generic;
using System.Linq;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.NinjaScript.Indicators.LANVEMEX;
using NinjaTrader.NinjaScript.MarketAnalyzerColumns;
using NinjaTrader.NinjaScript.Strategies;
using Xunit;
using Brushes = System.Windows.Media.Brushes;

namespace NinjaTrader.Custom.Tests
{
	public class FactoryTests
	{
		private static readonly double[] Closes = { 10, 12, 11, 15, 14 };

		private class EmaColumn : MarketAnalyzerColumn
		{
			internal readonly List<double> Values3 = new List<double>();
			internal readonly HashSet<EMA> Instances = new HashSet<EMA>();

			protected override void OnBarUpdate()
			{
				// Called on every bar; Instances collects each returned object, so a single entry
				// after the run means every call with period 3 got the same EMA.
				Values3.Add(EMA(3)[0]);
				Instances.Add(EMA(3));
				// A different period must give a different instance, so the cache tells calls
				// apart by their period.
				Assert.NotSame(EMA(3), EMA(4));
			}
		}

		private class SumStrategy : Strategy
		{
			internal readonly List<double> Sums = new List<double>();

			protected override void OnBarUpdate()
			{
				Sums.Add(SUM(2)[0]);
			}
		}

		[Fact]
		public void AColumnGetsTheCachedEmaOfItsBars()
		{
			EmaColumn column = new EmaColumn();
			new Chart(Made.Closes(Closes)).Add(column);

			Assert.Equal(Made.Ema(Closes, 3), column.Values3);
			Assert.Single(column.Instances);
			Assert.Same(column, Assert.Single(column.NinjaScripts).Parent);
		}

		[Fact]
		public void AStrategyGetsTheSumOfItsBars()
		{
			SumStrategy strategy = new SumStrategy();
			new Chart(Made.Closes(Closes)).Add(strategy);

			// SUM(2) of 10, 12, 11, 15, 14: bar 0 has only 10, then 10+12 = 22, 12+11 = 23, 11+15
			// = 26 and 15+14 = 29.
			Assert.Equal(new double[] { 10, 22, 23, 26, 29 }, strategy.Sums);
		}

		[Fact]
		public void TheOddsmakerForwarderKeepsEachValueInItsProperty()
		{
			MarketAnalyzerColumn column = new MarketAnalyzerColumn();
			// The 27 arguments are all distinct values, so two arguments stored in each other's
			// properties would make the two arrays below differ.
			LANVEMEX_Oddsmaker oddsmaker = column.LANVEMEX_Oddsmaker(7.5, nsLANVEMEX.eChartsType.c16, nsLANVEMEX.eScalingLineAnchorType.Level3, Brushes.White, Brushes.Red, true,
				nsLANVEMEX.eColorBarsType.None, Brushes.Orange, Brushes.Purple, Brushes.LimeGreen, Brushes.Crimson, Brushes.Silver, Brushes.DimGray, Brushes.Goldenrod, Brushes.SeaGreen,
				1, 2, 3, 4, 5, 6, 11, 12, 13, 14, 15, 16);

			Assert.Equal(
				new object[] { 7.5, nsLANVEMEX.eChartsType.c16, nsLANVEMEX.eScalingLineAnchorType.Level3, Brushes.White, Brushes.Red, true,
					nsLANVEMEX.eColorBarsType.None, Brushes.Orange, Brushes.Purple, Brushes.LimeGreen, Brushes.Crimson, Brushes.Silver, Brushes.DimGray, Brushes.Goldenrod, Brushes.SeaGreen,
					1, 2, 3, 4, 5, 6, 11, 12, 13, 14, 15, 16 },
				new object[] { oddsmaker.LineWhiteSpace, oddsmaker.ChartType, oddsmaker.ScalingLineAnchor, oddsmaker.IndicatorUpColor, oddsmaker.IndicatorDnColor, oddsmaker.MatchDataSeries,
					oddsmaker.ColorBars, oddsmaker.BullColor, oddsmaker.BearColor, oddsmaker.H1linesUpColor, oddsmaker.H1linesDnColor, oddsmaker.H2linesUpColor, oddsmaker.H2linesDnColor,
					oddsmaker.H3linesUpColor, oddsmaker.H3linesDnColor, oddsmaker.H1LineUpWidth, oddsmaker.H1LineDnWidth, oddsmaker.H2LineUpWidth, oddsmaker.H2LineDnWidth,
					oddsmaker.H3LineUpWidth, oddsmaker.H3LineDnWidth, oddsmaker.H1UpOpacity, oddsmaker.H1DnOpacity, oddsmaker.H2UpOpacity, oddsmaker.H2DnOpacity,
					oddsmaker.H3UpOpacity, oddsmaker.H3DnOpacity });
			// The licence refusal keeps it from computing.
			Assert.Equal(State.SetDefaults, oddsmaker.State);
		}
	}
}
