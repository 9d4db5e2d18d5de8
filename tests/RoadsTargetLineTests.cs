/*
 * Runs the roads and target-line indicators over small hand-built bar sets through Made.Run and
 * Made.Bars. It then checks the plotted series values and the drawing objects each indicator keeps
 * in DrawObjects under string tags.
 */
using System.Linq;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators.LANVEMEX;
using Xunit;
using Brushes = System.Windows.Media.Brushes;

namespace NinjaTrader.Custom.Tests
{
	public class RoadsTargetLineTests
	{
		[Fact]
		public void RoadsFollowTheLatestSwingsAndStretchTheirRegions()
		{
			// A swing high at bar 2 (14), confirmed at bar 4; a swing low at bar 4 (7), confirmed at
			// bar 6; a swing high at bar 6 (13), confirmed at bar 8.
			double[] highs = { 10, 11, 14, 12, 11, 12, 13, 12, 11.5 };
			double[] lows = { 8, 9, 12, 10, 7, 9, 10, 9.5, 9 };
			// Each bar's tuple reuses the high in its first, second and fourth fields, with the
			// low in the third. With Strength 2, each swing is confirmed two bars after its
			// extreme.
			LANVEMEX_Roads roads = Made.Run(Made.Bars(Made.Start, highs.Select((high, bar) => (high, high, lows[bar], high)).ToArray()),
				new LANVEMEX_Roads { Strength = 2 });

			// Before the first confirmation, the road just tracks each bar's high. From bar 4
			// through bar 7 it holds 14, then drops to 13 at bar 8, when the bar-6 swing is
			// confirmed.
			Assert.Equal(new double[] { 10, 11, 14, 12, 14, 14, 14, 14, 13 }, Enumerable.Range(0, 9).Select(bar => roads.HiRoad.GetValueAt(bar)));
			Assert.Equal(new double[] { 8, 9, 12, 10, 7, 9, 7, 7, 7 }, Enumerable.Range(0, 9).Select(bar => roads.LoRoad.GetValueAt(bar)));
			// Each tag is the road name plus its confirmation bar, listed in confirmation order.
			Assert.Equal(new[] { "HiRoad4", "LoRoad6", "HiRoad8" }, roads.DrawObjects.Keys);

			Region firstHigh = (Region)roads.DrawObjects["HiRoad4"];
			// The first high region runs from its confirmation at bar 4 to bar 7, one bar before
			// the next high is confirmed at bar 8.
			Assert.Equal((4, 7), (firstHigh.StartBar, firstHigh.EndBar));
			Assert.Same(roads.HiRoad, firstHigh.Series1);
			Assert.Same(roads.High, firstHigh.Series2);
			Assert.Equal((Brushes.Red, 40), (firstHigh.AreaBrush, firstHigh.AreaOpacity));
			Region low = (Region)roads.DrawObjects["LoRoad6"];
			// No later low is confirmed, so this region runs to the last bar, 8.
			Assert.Equal((6, 8), (low.StartBar, low.EndBar));
			Assert.Same(roads.LoRoad, low.Series1);
			Assert.Same(roads.Low, low.Series2);
			Assert.Equal((Brushes.LimeGreen, 40), (low.AreaBrush, low.AreaOpacity));
		}

		[Fact]
		public void TargetLinePutsTargetAndStopByTheBarsDirectionAndPlacesTheLabels()
		{
			// BrickSize b4: stop 11 ticks, target 25 ticks, of 0.25.
			LANVEMEX_TargetLine upLast = Made.Run(Made.Bars(Made.Start, (101, 101, 100, 100), (100, 101, 100, 101)),
				new LANVEMEX_TargetLine { LabelSide = eLeftRight.Right, LabelArea = eAboveBelow.Above });
			// The last bar rises to 101, so the target is 101 + 25 × 0.25 = 107.25 and the stop is
			// 101 − 11 × 0.25 = 98.25. With Right and Above, the labels sit on bar 1, 12 pixels
			// up.
			AssertLines(upLast, 107.25, 98.25, "PT 107.25", "SL 98.25", barIndex: 1, offset: 12);

			LANVEMEX_TargetLine downLast = Made.Run(Made.Bars(Made.Start, (100, 101, 100, 101), (101, 101, 100, 100)),
				new LANVEMEX_TargetLine { LabelSide = eLeftRight.Left, LabelArea = eAboveBelow.Below });
			// The last bar falls to 100, giving 100 − 6.25 = 93.75 and 100 + 2.75 = 102.75. With
			// Left and Below, the labels sit on bar 0, 12 pixels down.
			AssertLines(downLast, 93.75, 102.75, "PT 93.75", "SL 102.75", barIndex: 0, offset: -12);
		}

		private static void AssertLines(LANVEMEX_TargetLine targetLine, double target, double stop, string targetText, string stopText, int barIndex, int offset)
		{
			HorizontalLine targetLineDrawn = (HorizontalLine)targetLine.DrawObjects["Target"];
			HorizontalLine stopLineDrawn = (HorizontalLine)targetLine.DrawObjects["Stop"];
			Assert.Equal((target, Brushes.LimeGreen), (targetLineDrawn.Y, targetLineDrawn.Stroke.Brush));
			Assert.Equal((stop, Brushes.Red), (stopLineDrawn.Y, stopLineDrawn.Stroke.Brush));
			Assert.Equal((NinjaTrader.Gui.DashStyleHelper.Dash, 1f), (stopLineDrawn.Stroke.DashStyleHelper, stopLineDrawn.Stroke.Width));

			Text targetLabel = (Text)targetLine.DrawObjects["TargetLabel"];
			Text stopLabel = (Text)targetLine.DrawObjects["StopLabel"];
			Assert.Equal((targetText, target, barIndex, offset), (targetLabel.DisplayText, targetLabel.Y, targetLabel.BarIndex, targetLabel.YPixelOffset));
			Assert.Equal((stopText, stop, barIndex, offset), (stopLabel.DisplayText, stopLabel.Y, stopLabel.BarIndex, stopLabel.YPixelOffset));
			Assert.Equal(("Arial", 12.0), (stopLabel.Font.Family, stopLabel.Font.Size));
		}
	}
}
