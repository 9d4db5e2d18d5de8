/*
 * Runs Marshal, Energizer and PriceLine on close-only made bars through Made.Run. It checks their
 * plotted values against Made.Ema, their plot colours and settings, the opacity applied to the
 * price-line brush, and a brush rebuilt from its serializable twin property.
 */
using System;
using System.Linq;
using System.Reflection;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators.LANVEMEX;
using Xunit;
using Brushes = System.Windows.Media.Brushes;
using SolidColorBrush = System.Windows.Media.SolidColorBrush;

namespace NinjaTrader.Custom.Tests
{
	public class MarshalEnergizerPriceLineTests
	{
		[Fact]
		public void MarshalPlotsTheEmaColouredBySlope()
		{
			// Bar 1 repeats the seed close 10, so the EMA stays at 10 and the slope is flat; 20 to
			// 40 push it up and the zeros pull it down.
			double[] closes = { 10, 10, 20, 30, 40, 0, 0 };
			LANVEMEX_Marshal marshal = Made.Run(Made.Closes(closes), new LANVEMEX_Marshal());

			double[] expected = Made.Ema(closes, nsLANVEMEX.QC.Trinity_Period);
			for (int bar = 0; bar < closes.Length; bar++)
				Assert.Equal(expected[bar], marshal.Value.GetValueAt(bar), 9);
			// The first bar and a flat bar keep the plot's own colour.
			Assert.Equal(new[] { null, null, Brushes.RoyalBlue, Brushes.RoyalBlue, Brushes.RoyalBlue, Brushes.Red, Brushes.Red },
				Enumerable.Range(0, 7).Select(bar => marshal.PlotBrushes[0].GetValueAt(bar)));
			Assert.Equal((2f, PlotStyle.Dot, DashStyleHelper.Solid, -1), (marshal.Plots[0].Width, marshal.Plots[0].PlotStyle, marshal.Plots[0].DashStyleHelper, marshal.ZOrder));
		}

		[Fact]
		public void MarshalTypeSetsThePlotInConfigureAndCustomKeepsTheUsersValues()
		{
			LANVEMEX_Marshal referee = Made.Run(Made.Closes(1, 2), new LANVEMEX_Marshal { MarshalType = nsLANVEMEX.eMarshalType.Referee, Width = 7 });
			// Referee replaces the user's Width of 7 with 2, while Custom below keeps it.
			Assert.Equal((2f, PlotStyle.PriceBox, DashStyleHelper.Dash, -130000), (referee.Plots[0].Width, referee.Plots[0].PlotStyle, referee.Plots[0].DashStyleHelper, referee.ZOrder));

			LANVEMEX_Marshal custom = Made.Run(Made.Closes(1, 2), new LANVEMEX_Marshal { MarshalType = nsLANVEMEX.eMarshalType.Custom, Width = 7, PltStyle = PlotStyle.Line });
			Assert.Equal((7f, PlotStyle.Line), (custom.Plots[0].Width, custom.Plots[0].PlotStyle));
		}

		[Fact]
		public void EnergizerPlotsFastMinusSlowEmaAndItsAverageOverAZeroLine()
		{
			// Closes rise 0.5 a bar to 110 at bar 20, then fall 1.5 a bar (0.5 up and 2 down).
			double[] closes = Enumerable.Range(0, 30).Select(bar => 100 + bar * 0.5 - (bar > 20 ? (bar - 20) * 2 : 0)).ToArray();
			LANVEMEX_Energizer energizer = Made.Run(Made.Closes(closes), new LANVEMEX_Energizer { Color0 = Brushes.Red, Width0 = 3, DshStyle0 = DashStyleHelper.Dash });

			double[] fast = Made.Ema(closes, nsLANVEMEX.QC.Energizer_Period_E), slow = Made.Ema(closes, nsLANVEMEX.QC.Energizer_Period_A);
			double[] difference = closes.Select((close, bar) => fast[bar] - slow[bar]).ToArray();
			double[] average = Made.Ema(difference, nsLANVEMEX.QC.Energizer_Period_D);
			for (int bar = 0; bar < closes.Length; bar++)
			{
				Assert.Equal(difference[bar], energizer.Default.GetValueAt(bar), 9);
				Assert.Equal(average[bar], energizer.Avg.GetValueAt(bar), 9);
			}
			Assert.Equal(new[] { "Energizer", "Base" }, energizer.Plots.Select(plot => plot.Name));
			Line zero = Assert.Single(energizer.Lines);
			Assert.Equal((0.0, Brushes.Red, 3f, DashStyleHelper.Dash), (zero.Value, zero.Brush, zero.Width, zero.DashStyleHelper));
		}

		[Fact]
		public void PriceLineBrushTakesTheColourAtItsOpacityWithoutChangingTheFrozenOriginal()
		{
			LANVEMEX_PriceLine priceLine = Made.Run(Made.Closes(1, 2), new LANVEMEX_PriceLine { PriceLineOpacity = 40 });

			// PriceLineBrush is a non-public instance field, so the test reads it by reflection.
			LANVEMEX_PriceLine.DXMediaBrush brush = (LANVEMEX_PriceLine.DXMediaBrush)typeof(LANVEMEX_PriceLine)
				.GetField("PriceLineBrush", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(priceLine);
			// PriceLineOpacity 40 becomes Opacity 0.4 on the brush, while the colour's own alpha
			// stays 255, so opacity is kept apart from the colour.
			Assert.Equal(0.4, brush.MediaBrush.Opacity, 9);
			Assert.True(brush.MediaBrush.IsFrozen);
			Assert.Equal((255, 192, 192, 192), (brush.GetAlpha(), brush.GetRed(), brush.GetGreen(), brush.GetBlue()));
			// The shared Silver brush is frozen, so setting its Opacity would throw, and it still
			// has 1, so the 0.4 went onto a separate copy.
			Assert.Equal(1, Brushes.Silver.Opacity);
		}

		[Fact]
		public void ABrushComesBackFromItsSerializableTwin()
		{
			SolidColorBrush saved = new SolidColorBrush(System.Windows.Media.Color.FromArgb(200, 10, 20, 30)) { Opacity = 0.25 };
			// A first Marshal turns the brush into UpColorSerializable and a second one rebuilds
			// UpColor from it; the colour's alpha of 200 and the Opacity of 0.25 must both
			// survive.
			LANVEMEX_Marshal restored = new LANVEMEX_Marshal { UpColorSerializable = new LANVEMEX_Marshal { UpColor = saved }.UpColorSerializable };

			SolidColorBrush upColor = Assert.IsType<SolidColorBrush>(restored.UpColor);
			Assert.Equal((saved.Color, saved.Opacity), (upColor.Color, upColor.Opacity));
		}
	}
}
